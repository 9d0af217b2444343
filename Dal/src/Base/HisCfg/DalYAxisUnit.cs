/*
 * Builds and runs an ad hoc SELECT against the YAxisUnit table and returns the first result table.
 * The query text is assembled from optional row limit, column list, filter and sort fragments. It
 * is then handed to the inherited ExecuteDataset with the caller's connection string.
 */
using System;
using System.Data;

namespace Dal.Base.HisCfg
{
	/// <summary>
	///   Summary description for DalYAxisUnit.
	/// </summary>
	[Serializable]
	public class DalYAxisUnit : HisCfgBase
	{
		/// <summary>
		/// 
		/// </summary>
		public DalYAxisUnit()
		{
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="eSqlConnType"></param>
		public DalYAxisUnit(ESqlConnType eSqlConnType)
			: base(eSqlConnType)
		{
		}

		/// <summary>
		/// 实例化数据访问引擎实例
		/// </summary>
		/// <returns></returns>
		public static Dal.HisCfg.DalYAxisUnit Instance()
		{
			// Returns the derived Dal.HisCfg.DalYAxisUnit built with its parameterless
			// constructor, so callers get the concrete subclass rather than this base type.
			return new Dal.HisCfg.DalYAxisUnit();
		}

		#region 和WEB前台业务与数据库的对应关系有关,比如Repeater的Columns属性

		/// <summary>
		/// 获取对应于Repeater列表的DataTable, 但里边不含有列:[Id]
		/// </summary>
		/// <param name="sqlConn"></param>
		/// <param name="top"></param>
		/// <param name="col"></param>
		/// <param name="where"></param>
		/// <param name="orderby"></param>
		/// <returns></returns>
		public DataTable GetSelectList(string sqlConn, int top ,string col , string where, string orderby)
		{
			string selTop = "";

			// A negative limit is clamped to zero, and zero means no TOP clause at all, so every
			// row is returned.
			if(top<0){ top = 0; }
			if (top>0)
			{
				selTop = " top " + top.ToString ();
			}

			if (String.IsNullOrEmpty(col))
			{
				col = "*";
			}

			if (!String.IsNullOrEmpty(where))
			{
				where = " where " + where;
			}

			if (!String.IsNullOrEmpty(orderby))
			{
				orderby =  " order by " + orderby;
			}

			string strSql = "select {3} {0} from YAxisUnit {1} {2}";
			// Placeholder {3} comes first so TOP lands right after SELECT. For example, top=10,
			// col=null, where="A=1" and orderby="Id desc" give "select  top 10 * from YAxisUnit
			// where A=1  order by Id desc".
			strSql = String.Format (strSql, col , where , orderby , selTop);

			// Only the first table of the returned DataSet is used.
			DataTable data = ExecuteDataset(sqlConn,strSql).Tables[0];
			return data;
		}
		#endregion
	}
}
