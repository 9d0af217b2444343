namespace Bll.MeterCfg
{
    /// <summary>
    /// Holds one shared instance, created on its first request, with no locking between threads.
    /// </summary>
    public class BllMeGroupDtl : Bll.Base.MeterCfg.BllMeGroupDtl
    {
        private static BllMeGroupDtl bllMeGroupDtl = null;

        public static BllMeGroupDtl Instance()
        {
            if (bllMeGroupDtl == null)
            {
                bllMeGroupDtl = new BllMeGroupDtl();
            }
            return bllMeGroupDtl;
        }
    }
}
