/*
 * Single shared business object for data-group detail rows. It adds file-name and VAC updates and
 * a configuration count to the inherited base operations.
 */
using Dal.MeterCfg;
using Model.DB.MeterCfg;

namespace Bll.MeterCfg
{
    public class BllMeDataCfgDtl : Base.MeterCfg.BllMeDataCfgDtl
    {
        private static BllMeDataCfgDtl bllMeDataCfgDtl = null;
        public BllMeDataCfgDtl()
        {}

        public static BllMeDataCfgDtl Instance()
        {
            // Lazily created on the first call; later calls return the same object.
            if (bllMeDataCfgDtl == null)
            {
                bllMeDataCfgDtl = new BllMeDataCfgDtl();
            }
            return bllMeDataCfgDtl;
        }
        public virtual bool UpdateFileName(string sqlConn, int id, int meDataId, string UserDef)
        {
            return dal.UpdateFileName(sqlConn, id, meDataId, UserDef);
        }

        /// <summary>
        /// Unlike the other methods, it takes no connection string, only the view model.
        /// </summary>
        public virtual int GetCfgNumber(ViewMeDataMain viewMod)
        {
            return dal.GetCfgNumber(viewMod);
        }
        public virtual bool UpdateVacId(string sqlcon, int id, int meDataId, int vacID, string vacpath, bool isShowVac)
        {
            return dal.UpdateVacId(sqlcon, id, meDataId, vacID, vacpath, isShowVac);
        }
	}
}
