/*
 * Reads the earliest or latest Time value from PowerDownMeterDB, skipping rows that hold the
 * 0001/01/01 00:00:00 literal, and falls back to the current time when none is found.
 */
using System;

using System.Data.OleDb;
using Assistant;
using Model.DB.MeterCfg;
using Model.Meter.MeterCfg;


namespace Dal.MeterCfg
{
    public class DalPowerDownMeterDB : Dal.Base.MeterCfg.DalPowerDownMeterDB
    {
        #region 构造函数

        public DalPowerDownMeterDB(Base.ESqlConnType eSqlConnType)
            : base(eSqlConnType)
        { }
        public DalPowerDownMeterDB()
            : base()
        { }

        #endregion

        public string GetDateTime(string sqlConn, bool isFirstRecord)
        {
            string date = "'0001/01/01 00:00:00'";
            string sqlCmd = "select top 1 [Time] from PowerDownMeterDB where [time]<>" + date;
            if (isFirstRecord)
            {
                // CDate converts the Time column so that ordering follows date values rather than
                // text; ascending gives the first record and descending the last.
                sqlCmd += " order by CDate([Time]) asc ";
            }
            else
            {
                sqlCmd += " order by CDate([Time]) desc";
            }
            // The query runs a second time to fetch the value. A null result is replaced by the
            // current time formatted as yyyy-MM-dd HH:mm:ss.
            if (ExecuteScalar(sqlConn, sqlCmd) != null)
                return (string)ExecuteScalar(sqlConn, sqlCmd);
            else
                return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }
    }
}
