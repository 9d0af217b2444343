/*
 * Extends the MeDataCfgMain data access class with GetMaxID, which reads the largest Id in the
 * table through the inherited ExecuteScalar overload that takes no parameters. It returns 0 when
 * the table has no rows.
 */
namespace Dal.MeterCfg
{
    /// <summary>
    ///   Summary description for DalMeDataCfgMain.
    /// </summary>
    public class DalMeDataCfgMain: Base.MeterCfg.DalMeDataCfgMain
    {
        /// <summary>
        /// 
        /// </summary>
        /// <param name="eSqlConnType"></param>
        public DalMeDataCfgMain(Base.ESqlConnType eSqlConnType)
            : base(eSqlConnType)
        {
        }

        /// <summary>
        /// 
        /// </summary>
        public DalMeDataCfgMain()
        {
        }

        /// <summary>
        /// 20131123 重载获取最大ID的方法
        /// 获取表中数据的最大Id
        /// </summary>
        /// <param name="sqlConn"></param>
        /// <returns></returns>
        public virtual int GetMaxID(string sqlConn)
        {
            string strSql = "select Max(Id) from MeDataCfgMain";
            object obj = ExecuteScalar(sqlConn, strSql);
            // Max over an empty table yields DBNull rather than null, so both are checked and both
            // map to 0. Otherwise the value is parsed as an int.
            if (obj == null || obj == System.DBNull.Value)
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
