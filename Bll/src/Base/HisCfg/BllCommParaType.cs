/*
 * Forwards insert, update, delete, load and list requests for ModCommParaType records to the
 * data-access object in dal and adds no checks of its own. Every call takes the connection string
 * first, so one object can work against any database the caller names.
 */
using System.Data;
using Dal.Base.HisCfg;
using Model.DB.HisCfg;

namespace Bll.Base.HisCfg
{
	/// <summary>
	/// 数据访问类:通讯口
	/// </summary>
	public abstract class BllCommParaType: BaseBll
	{
        protected readonly Dal.HisCfg.DalCommParaType dal = DalCommParaType.Instance();
		public BllCommParaType()
		{}
		/// <summary>
		/// Builds a new instance on each call, unlike the cached Instance methods of the concrete
		/// business classes such as BllAppPath.
		/// </summary>
		public static Bll.HisCfg.BllCommParaType Instance()
		{
			return new Bll.HisCfg.BllCommParaType();
		}
        public virtual int Add(string sqlConn, ModCommParaType model)
       {
           return dal.Add(sqlConn, model);
       }
			

		public virtual bool AddNoReturn(string sqlConn, ModCommParaType model)
		{
			return dal.AddNoReturn(sqlConn, model);
		}
		public virtual bool Update(string sqlConn, ModCommParaType model)
		{
			return dal.Update(sqlConn, model);
		}
		public virtual bool Delete(string sqlConn, int id)
		{
			return dal.Delete(sqlConn, id);
		}
		public virtual ModCommParaType GetModel(string sqlConn, int id)
		{
			return dal.GetModel(sqlConn, id);
		}
        /// <summary>
        /// 获取记录列表
        /// </summary>
        public DataTable GetSelectList(string sqlConn, int top, string col, string where, string orderby)
        {
            // top, col, where and orderby reach the data layer untouched, so any filtering rules
            // live there.
            return dal.GetSelectList(sqlConn, top, col, where, orderby);
        }
	}
}
