using Model.DB.MeterCfg;

namespace Bll.MeterCfg
{
    /// <summary>
    /// Holds one shared instance, created on its first request, with no locking between threads.
    /// </summary>
    public class BllMeDBInfo : Bll.Base.MeterCfg.BllMeDBInfo
    {
        private static BllMeDBInfo bllMeDBInfo = null;

        public static BllMeDBInfo Instance()
        {
            if (bllMeDBInfo == null)
            {
                bllMeDBInfo = new BllMeDBInfo();
            }
            return bllMeDBInfo;
        }

        public string GetDbNameByID(string sqlcon, int Id)
        {
            return dal.GetDbNameByID(sqlcon, Id);
        }

        public virtual int GetMaxID(string sqlConn)
        {
            return dal.GetMaxID(sqlConn);
        }
    }
}
