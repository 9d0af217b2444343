namespace Bll.MeterCfg
{
    /// <summary>
    /// Holds one shared instance, created on its first request, with no locking between threads.
    /// </summary>
    public class BllMeGroupMain : Bll.Base.MeterCfg.BllMeGroupMain
    {
        private static BllMeGroupMain bllMeGroupMain = null;

        public static BllMeGroupMain Instance()
        {
            if (bllMeGroupMain == null)
            {
                bllMeGroupMain = new BllMeGroupMain();
            }
            return bllMeGroupMain;
        }
    }
}
