namespace Bll.Base.HisCfg
{
    /// <summary>
    /// Base of BllRecVersion: the data-layer object and the pass-through calls that its callers use.
    /// </summary>
    public abstract class BllRecVersion : BaseBll
    {
        protected readonly Dal.HisCfg.DalRecVersion dal = Dal.Base.HisCfg.DalRecVersion.Instance();
    }
}
