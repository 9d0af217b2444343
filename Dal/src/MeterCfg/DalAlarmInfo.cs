/*
 * Concrete alarm-record data access that inherits the AlarmMeterDB operations and adds a lookup of
 * the earliest or latest recorded alarm time.
 */
using System;
using Dal.Base;

namespace Dal.MeterCfg
{
    public class DalAlarmInfo:Dal.Base.MeterCfg.DalAlarmInfo
    {
        #region 构造
        public DalAlarmInfo(ESqlConnType eSqlConnType)
            : base(eSqlConnType)
        {
        }
        public DalAlarmInfo()
        {
        }
        #endregion

        /// <summary>
        /// 获取历史记录时间
        /// </summary>
        /// <param name="isFirstRecord">获取第一条记录时为true，最后一条记录时为false</param>
        public string GetDateTime(string sqlConn,bool isFirstRecord)
        {
            string dotNetMinTime = "'0001/01/01 00:00:00'";
            // Rows whose Time equals the text of the .NET minimum date are left out of the search.
            string strSql = "select top 1 [Time] from AlarmMeterDB where [time]<>" + dotNetMinTime;
            if (isFirstRecord)
            {
                // CDate converts Time to a date, so the sort is chronological even when the value
                // is held as text.
                strSql += " order by CDate([Time]) asc";
            }
            else
            {
                strSql += " order by CDate([Time]) desc";
            }
            // When no row qualifies, the current local time is returned in yyyy-MM-dd HH:mm:ss
            // form instead.
            if (ExecuteScalar(sqlConn,strSql, DB.ReadAndWrite, null) != null)
            {
                return ExecuteScalar(sqlConn,strSql, DB.ReadAndWrite, null).ToString();
            }
            else
                return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }
    }
}
