/*
 * Concrete ProjectMain business class with a lazily cached instance and queries keyed by id,
 * shmKey and shmPath, all forwarded unchanged to the data layer.
 */
using System.Collections.Generic;
using DBLink.SqlSugar;


namespace Bll.ProjectCfg
{
    public class BllProjectMain : Bll.Base.ProjectCfg.BllProjectMain
    {
        private static BllProjectMain bllProjectMain = null;

        public BllProjectMain()
        {
        }
        /// <summary>
        /// The first call creates and stores the object; every later call returns the same one.
        /// </summary>
        public static BllProjectMain Instance()
        {
            if (bllProjectMain == null)
            {
                bllProjectMain = new BllProjectMain();
            }
            return bllProjectMain;
        }

        public bool BoolisExitDef(string sqlConn)
        {
            return dal.BoolisExitDef(sqlConn);
        }

        /// <summary>
        /// Takes the same shmKey and shmPath pair as GetProId below, but returns the data layer's
        /// count instead of an id.
        /// </summary>
        public virtual int getCountByShmKeyAndShmPath(string sqlConn,string shmKey,string shmPath)
        {
            return dal.getCountByShmKeyAndShmPath(sqlConn, shmKey, shmPath);
        }

        public bool IsExsitRecord(string sqlConn,string id)
        {
            return dal.IsExsitRecord(sqlConn, id);
        }

        public virtual int AddProMainInfo(string sqlConn, Model.DB.ProjectCfg.ModProjectMain model)
        {
            return dal.AddProMainInfo(sqlConn, model);
        }

        public virtual bool DeleteByShmKey(string sqlConn, string shmKey)
        {
            return dal.DeleteByShmKey(sqlConn, shmKey);
        }

        public virtual List<Model.DB.ProjectCfg.ModProjectMain> getListByStateBigThanNotEnable(string sqlConn)
        {
            return dal.getListByStateBigThanNotEnable(sqlConn);
        }

        /// <summary>
        /// The model is passed by ref, so the data layer can replace the caller's variable; the
        /// bool result is returned as is.
        /// </summary>
        public virtual bool GetTop1Model(string sqlConn, ref Model.DB.ProjectCfg.ModProjectMain model)
        {
            return dal.GetTop1Model(sqlConn,ref model);
        }

        public virtual int GetProId(string sqlConn, string shmKey, string shmPath)
        {
            return dal.GetProId(sqlConn, shmKey, shmPath);
        }

        public virtual int GetMaxId(string sqlConn)
        {
            return dal.GetMaxId(sqlConn);
        }

        /// <summary>
        /// id and state go to the data layer unchanged; no range check on state happens here.
        /// </summary>
        public virtual bool UpdateStateById(string sqlConn, int id, int state)
        {
            return dal.UpdateStateById(sqlConn, id, state);
        }
    }
}
