/*
 * Keeps one shared business object for application paths, created lazily on first access.
 */
using Dal.HisCfg;
using Model.DB.HisCfg;

namespace Bll.HisCfg
{
    public class BllAppPath : Bll.Base.HisCfg.BllAppPath
    { 
        private static BllAppPath bllBllAppPath = null;
        public BllAppPath()
        {}

        public static BllAppPath Instance()
        {
            // Created on the first call and reused afterwards.
            if (bllBllAppPath == null)
            {
                bllBllAppPath = new BllAppPath();
            }
            return bllBllAppPath;
        }	
    }
}
