/*
 * Writes and lists operation-log rows of the OPerationMeterDB table, holding a time string and an
 * info text. Add and AddNoReturn run the same two-column insert through ExecuteScalar or
 * ExecuteNonQuery with DB.ReadAndWrite. GetSelectList builds a select from caller-supplied parts
 * and returns the first result table. The class is abstract, and Instance hands out a new
 * Dal.MeterCfg.DalOPerationMeterDB each time.
 */
using System.Data.OleDb;
using System.Data;
using Model.DB.Meter;

namespace Dal.Base.MeterCfg
{
    /// <summary>
	/// DalOPerationMeterDB
	/// </summary>
	public abstract class DalOPerationMeterDB : MeterCfgBase
	{
        /// <summary>
        /// The parameterless constructor keeps base defaults; the overload forwards an ESqlConnType
        /// to MeterCfgBase.
        /// </summary>
        public DalOPerationMeterDB() { }
        public DalOPerationMeterDB(ESqlConnType eSqlConnType) : base(eSqlConnType) { }
		public static Dal.MeterCfg.DalOPerationMeterDB Instance()
		{
			return new Dal.MeterCfg.DalOPerationMeterDB();
		}
        #region  BasicMethod

        /// <summary>
		/// 增加一条数据
		/// </summary>
        public virtual int Add(string sqlConn,ModOperationInfo model)
		{
            // Unlike the other Add methods, this statement has no SCOPE_IDENTITY select.
            string strSql = "insert into OPerationMeterDB ([Time],[Info])values(@Time,@Info)";

			OleDbParameter[] paras ={
					new OleDbParameter("@Time",OleDbType.VarChar,100),
					new OleDbParameter("@Info",OleDbType.VarChar)
			};
            paras[0].Value = model.operationTime;
            paras[1].Value = model.operationInfo;
           

            // A null result maps to 0; any other result is parsed as an int through its text form.
            object obj = ExecuteScalar(sqlConn, strSql, DB.ReadAndWrite, paras);
            if (obj == null)
            {
                return 0;
            }
            else
            {
                return int.Parse(obj.ToString());
            }
		}

		/// <summary>
		/// 增加一条数据，不返回ID
		/// </summary>
        public virtual bool AddNoReturn(string sqlConn, ModOperationInfo model)
		{
            string strSql = "insert into OPerationMeterDB ([Time],[Info])values(@Time,@Info)";

			OleDbParameter[] paras ={
					new OleDbParameter("@Time",OleDbType.VarChar,100),
					new OleDbParameter("@Info",OleDbType.VarChar)
			};
            paras[0].Value = model.operationTime;
            paras[1].Value = model.operationInfo;
            // True when the insert affects at least one row.
            if (ExecuteNonQuery(sqlConn, strSql, DB.ReadAndWrite, paras) > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

        /// <summary>
        /// 获得选择列表
        /// </summary>
        public DataTable GetSelectList(string sqlConn, int top, string col, string where, string orderby)
        {
            string strTop = "";
            // A negative top becomes 0, and 0 omits the TOP clause; an empty col selects every
            // column.
            if (top < 0)
            {
                top = 0;
            }
            if (top > 0)
            {
                strTop = " top " + top;
            }

            if (string.IsNullOrEmpty(col))
            {
                col = "*";
            }

            if (!string.IsNullOrEmpty(where))
                where = " where " + where;

            if (!string.IsNullOrEmpty(orderby))
                orderby = " order by " + orderby;

            // {3} places the TOP text first. For example, top 20 and orderby "Time desc" give
            // "select  top 20 * from OPerationMeterDB   order by Time desc".
            string strSql = string.Format("select {3} {0} from OPerationMeterDB {1} {2}", col, where, orderby, strTop);
            DataTable dt = ExecuteDataset(sqlConn, strSql).Tables[0];
            return dt;
        }
        #endregion
    }
}
