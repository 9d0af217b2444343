namespace Bll.HisCfg
{
    /// <summary>
    /// Holds one shared instance, created on its first request, with no locking between threads.
    /// </summary>
    public class BllMulYConfig : Bll.Base.HisCfg.BllMulYConfig
    {
        private static BllMulYConfig bllMulYConfig = null;

        public static BllMulYConfig Instance()
        {
            if (bllMulYConfig == null)
            {
                bllMulYConfig = new BllMulYConfig();
            }
            return bllMulYConfig;
        }
    }
}
