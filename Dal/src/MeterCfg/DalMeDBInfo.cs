/*
 * Adds two MeDBInfo queries to the base DalMeDBInfo data class. GetDbNameByID returns the
 * DBDiscPath text of one row by Id, and GetMaxID returns the largest Id or 0 when none exists.
 */
using System;
using System.Data.OleDb;
using Model.DB.MeterCfg;

namespace Dal.MeterCfg
{
	/// <summary>
	/// DalMeDBInfo物理表数据访问类。
	/// </summary>
	public class DalMeDBInfo : Dal.Base.MeterCfg.DalMeDBInfo
	{
		public DalMeDBInfo(Dal.Base.ESqlConnType eSqlConnType):base(eSqlConnType){}
        public DalMeDBInfo() { }

        /// <summary>
        /// Despite the name, this returns the DBDiscPath column; the int Id can only add digits to
        /// the SQL text.
        /// </summary>
        public string GetDbNameByID(string sqlcon,int Id)
        {
            string strSql = "Select DBDiscPath from MeDBInfo where ID=" + Id;
            return (string)ExecuteScalar(sqlcon, strSql,Dal.Base.DB.ReadAndWrite, null);
        }

        /// <summary>
        /// 获取最大的ID
        /// </summary>
        /// <param name="sqlConn"></param>
        /// <returns></returns>
        public virtual int GetMaxID(string sqlConn)
        {
            string strSql = "select Max(Id) from MeDBInfo";

            object obj = ExecuteScalar(sqlConn, strSql, Dal.Base.DB.ReadAndWrite,null);
            // Max over an empty table yields NULL, so both null and DBNull give 0; otherwise a
            // value such as 42 is parsed to 42.
            if (obj == null || obj == DBNull.Value)
            {
                return 0;
            }
            else
            {
                return int.Parse(obj.ToString());
            }
        }
	}
}
