/*
 * Adds CheckTblIsExist to the QueryCondition data access class. It counts the rows whose SaveName
 * equals a given table name to decide whether saved search conditions exist for that table. The
 * count query goes through the inherited ExecuteScalar with a bound parameter.
 */
using System;
using System.Data.OleDb;
using Dal.Base;


namespace Dal.MeterCfg
{
    /// <summary>
    /// 数据表 QueryCondition 的数据访问层.<br />
    /// 
    /// </summary>
    [Serializable]
    public class DalQuerycondition : Base.MeterCfg.DalQueryCondition
    {
        /// <summary>
        /// 
        /// </summary>
        /// <param name="eSqlConnType"></param>
        public DalQuerycondition(Base.ESqlConnType eSqlConnType)
            : base(eSqlConnType)
        {
        }

        /// <summary>
        /// 
        /// </summary>
        public DalQuerycondition()
        {
        }
        /// <summary>
        /// 判断检索条件表中是否存在存储指定表需要构建的检索条件
        /// </summary>
        /// <param name="sqlConn"></param>
        /// <param name="tblName"></param>
        /// <returns></returns>
        public bool CheckTblIsExist(string sqlConn,string tblName)
        {
            string strSql = "select count(*) from QueryCondition where [SaveName]=@SaveName ";
            OleDbParameter[] parms = new OleDbParameter[1];
            parms[0] = new OleDbParameter("@SaveName", OleDbType.VarChar);
            // A null name is bound as an empty string, so the lookup then counts rows with an
            // empty SaveName instead of passing a null value.
            parms[0].Value = tblName ?? "";
            // The scalar is unboxed directly with an (int) cast, so the provider must return
            // COUNT(*) as an Int32. Any count above zero means at least one saved condition exists
            // for the name.
            if (((int)ExecuteScalar(sqlConn, strSql, DB.ReadAndWrite, parms))>0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
	
	
    }
}
