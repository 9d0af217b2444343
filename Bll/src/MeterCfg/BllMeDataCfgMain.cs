/*
 * Concrete MeDataCfgMain business class that exposes a lazily cached instance and a maximum-id
 * query.
 */
using DBLink.SqlSugar;
using Model.DB.MeterCfg;

namespace Bll.MeterCfg
{
    /// <summary>
    /// 设备配置表数据访问类
    /// </summary>
    public class BllMeDataCfgMain : Bll.Base.MeterCfg.BllMeDataCfgMain
    {
        private static BllMeDataCfgMain bllMeDataCfgMain = null;

        public BllMeDataCfgMain()
        {
        }

        public static BllMeDataCfgMain Instance()
        {
            if (bllMeDataCfgMain == null)
            {
                bllMeDataCfgMain = new BllMeDataCfgMain();
            }
            return bllMeDataCfgMain;
        }

        /// <summary>
        /// Virtual, so a subclass may change it; returns the data layer's value as is.
        /// </summary>
        public virtual int GetMaxID(string sqlConn)
        {
            return dal.GetMaxID(sqlConn);
        }
    }
}
