using System.Collections.Generic;
using System.Data;
using Model.DB.ProjectCfg;

namespace Bll.ProjectCfg
{
    /// <summary>
    /// Holds one shared instance, created on its first request, with no locking between threads.
    /// </summary>
    public class BllReadHis : Bll.Base.ProjectCfg.BllReadHis
    {
        private static BllReadHis bllReadHis = null;

        public static BllReadHis Instance()
        {
            if (bllReadHis == null)
            {
                bllReadHis = new BllReadHis();
            }
            return bllReadHis;
        }

        public List<ModReadHis> ListReadInfo(string Constrtemp, DataTable dtRec)
        {
            return dal.ListReadInfo(Constrtemp, dtRec);
        }

        public bool IsExsitRecord(string sqlConn, int id)
        {
            return dal.IsExsitRecord(sqlConn, id);
        }
    }
}
