/*
 * Concrete ZKFile business class with a cached Instance; isCheckZKFileExist passes the connection
 * argument and path to the data layer and returns its bool.
 */
using DBLink.SqlSugar;
using Model.DB.HisCfg;

namespace Bll.HisCfg
{
    public class BllZKFile : Bll.Base.HisCfg.BllZKFile
    {
        private static BllZKFile bllZKFile = null;

        public BllZKFile()
        { }
        public static BllZKFile Instance()
        {
            if (bllZKFile == null)
            {
                bllZKFile = new BllZKFile();
            }
            return bllZKFile;
        }

        public bool isCheckZKFileExist(string sqlcon,string Filepath)
        {
            return dal.isCheckZKFileExist(sqlcon,Filepath);
        }
    }
}
