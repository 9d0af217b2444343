namespace Bll.Base.HisCfg
{
    /// <summary>
    /// Base of BllAppPath: the data-layer object and the pass-through calls that its callers use.
    /// </summary>
    public abstract class BllAppPath : BaseBll
    {
        protected readonly Dal.HisCfg.DalAppPath dal = Dal.Base.HisCfg.DalAppPath.Instance();
    }
}
