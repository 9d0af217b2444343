using System;
using Model.DB.MeterCfg;

namespace Bll.MeterCfg
{
    /// <summary>
    /// Holds one shared instance, created on its first request, with no locking between threads.
    /// </summary>
    public class BllMeDataDtl : Bll.Base.MeterCfg.BllMeDataDtl
    {
        private static BllMeDataDtl bllMeDataDtl = null;

        public static BllMeDataDtl Instance()
        {
            if (bllMeDataDtl == null)
            {
                bllMeDataDtl = new BllMeDataDtl();
            }
            return bllMeDataDtl;
        }

        public int GetDataDtlId(string sqlConn, int mDataId)
        {
            return dal.GetDataDtlId(sqlConn, mDataId);
        }

        public string GetTbNameByMeDataMainId(string sqlcon, int meDataMainId)
        {
            return dal.GetTbNameByMeDataMainId(sqlcon, meDataMainId);
        }

        public bool GetDBAbsPathAndTblName(string sqlConn, ViewMeDataMain vDataMain, int meDataMainId)
        {
            return dal.GetDBAbsPathAndTblName(sqlConn, vDataMain, meDataMainId);
        }

        public virtual bool updateEndTimeByMeDataMainId(string sqlConn, int MeDataMainId, DateTime EndTime, int ADState)
        {
            return dal.updateEndTimeByMeDataMainId(sqlConn, MeDataMainId, EndTime, ADState);
        }
    }
}
