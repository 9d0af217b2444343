/*
 * Concrete ReadRealTask business class with a cached instance, plus a getter and an updater for an
 * integer interval, both forwarded to the data layer.
 */
using DBLink.SqlSugar;

namespace Bll.ProjectCfg
{
    public class BllReadRealTask : Bll.Base.ProjectCfg.BllReadRealTask
    {
        private static BllReadRealTask bllReadRealTask = null;

        public BllReadRealTask()
        {
        }
        public static BllReadRealTask Instance()
        {
            if (bllReadRealTask == null)
            {
                bllReadRealTask = new BllReadRealTask();
            }
            return bllReadRealTask;
        }

        public int GetReadRealInter(string sqlcon)
        {
            return dal.GetReadRealInter(sqlcon);
        }

        /// <summary>
        /// interval is passed unchanged, and the bool result comes straight from the data layer.
        /// </summary>
        public bool updateReadInter(string sqlConn,int interval)
        {
            return dal.updateReadInter(sqlConn, interval);
        }
    }
}
