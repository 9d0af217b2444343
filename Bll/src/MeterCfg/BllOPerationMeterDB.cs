/*
 * Concrete OPerationMeterDB business class with a lazily cached instance and a date-time query.
 */
using DBLink.SqlSugar;
using System.Data;
using Model.DB.Meter;

namespace Bll.MeterCfg
{
    /// <summary>
    /// 设备表数据访问类
    /// </summary>
    public class BllOPerationMeterDB : Bll.Base.Meter.BllOPerationMeterDB
    {
        private static BllOPerationMeterDB bllDBKey = null;

        public BllOPerationMeterDB()
        {
        }
        public static BllOPerationMeterDB Instance()
        {
            if (bllDBKey == null)
            {
                bllDBKey = new BllOPerationMeterDB();
            }
            return bllDBKey;
        }

        /// <summary>
        /// isFirstRecord goes to the data layer unchanged, and its string result is returned as is.
        /// </summary>
        public string GetDateTime(string sqlConn, bool isFirstRecord)
        {
            return dal.GetDateTime(sqlConn, isFirstRecord);
        }
    }
}
