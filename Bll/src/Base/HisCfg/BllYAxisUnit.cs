/*
 * Offers only a list query for Y-axis unit rows and delegates it, with its paging, column, filter
 * and order arguments, to the data-access object.
 */
using System.Data;
using Dal.Base.HisCfg;
using Model.DB.HisCfg;

namespace Bll.Base.HisCfg
{
	/// <summary>
    /// 数据访问类:Y轴单位
	/// </summary>
	public class BllYAxisUnit: BaseBll
	{
		protected readonly Dal.HisCfg.DalYAxisUnit dal = DalYAxisUnit.Instance();
		public BllYAxisUnit()
		{}
		
		/// <summary>
		/// Returns a new object per call.
		/// </summary>
		public static Bll.HisCfg.BllYAxisUnit Instance()
		{
			return new Bll.HisCfg.BllYAxisUnit();
		}

		/// <summary>
		/// 获取记录列表
		/// </summary>
		public DataTable GetSelectList(string sqlConn,int top, string col, string where, string orderby)
		{
			return dal.GetSelectList(sqlConn, top, col, where, orderby);
		}
	}
}
