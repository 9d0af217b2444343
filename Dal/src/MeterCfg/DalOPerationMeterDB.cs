/*
 * Reads the earliest or latest Time value from the OPerationMeterDB table, skipping a minimum-time
 * placeholder, and falls back to the current local time when nothing is found.
 */
using System;
using System.Data.Common;
using System.Data.OleDb;
using Dal.Base.MeterCfg;
using Dal.Base;
using Model.DB.MeterCfg;
namespace Dal.MeterCfg
{
    /// <summary>
    /// 数据访问.
    /// </summary>
    public class DalOPerationMeterDB : Dal.Base.MeterCfg.DalOPerationMeterDB
    {
        public DalOPerationMeterDB(Dal.Base.ESqlConnType eSqlConnType)
            : base(eSqlConnType)
        {

        }

        public DalOPerationMeterDB()
        {
            
        }

        /// <summary>
        /// 获取正定时量近值电表时间
        /// </summary>
        public string GetDateTime(string sqlConn, bool isFirstRecord)
        {
            // Rows whose Time equals this minimum value are filtered out, so they never count as
            // the first or last record.
            const string minTime = "'0001/01/01 00:00:00'";
            string strSql = "select top 1 [Time] from OPerationMeterDB where [time]<>" + minTime;
            if(isFirstRecord)
            {
                // CDate turns the text column into a date so rows sort by time rather than
                // alphabetically; ascending picks the earliest.
                strSql += " order by CDate([Time]) asc";
            }
            else
            {
                strSql += " order by CDate([Time]) desc";
            }
            // The query runs once to test for a row and again to fetch it; with no matching rows
            // the current time, formatted yyyy-MM-dd HH:mm:ss, is returned.
            if (ExecuteScalar(sqlConn, strSql, Dal.Base.DB.ReadAndWrite, null) != null)
                return (string)ExecuteScalar(sqlConn, strSql, Dal.Base.DB.ReadAndWrite, null);
            else
                return System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }
    }
}
