/*
 * Shared concrete instance of the power-down record wrapper; its GetDateTime hides the inherited
 * one, which has the same forwarding body.
 */
using System;
using System.Data;
using Dal.MeterCfg;
using Model.DB.Meter;
namespace Bll.MeterCfg
{
    /// <summary>
    /// 断记录数据库
    /// </summary>
    public class BllPowerDownMeterDB : Bll.Base.Meter.BllPowerDownMeterDB
    {
        private static BllPowerDownMeterDB bllDBKey = null;
        public BllPowerDownMeterDB()
        { }
        public static BllPowerDownMeterDB Instance()
        {
            // Created on the first call and kept in a static field for reuse.
            if (bllDBKey == null)
            {
                bllDBKey = new BllPowerDownMeterDB();
            }
            return bllDBKey;
        }

        #region  成员方法     
        /// <summary>
        /// 获取第一条信息 或者最后一条信息
        /// </summary>
        /// <returns></returns>
        public String GetDateTime(string sqlConn, bool isFirstRecord)
        {
            // When called through a base-class reference, the base version runs instead; both
            // forward the same arguments to dal.
            return dal.GetDateTime(sqlConn, isFirstRecord);
        }
        #endregion  成员方法
    }
}
