namespace Bll.Base.HisCfg
{
    /// <summary>
    /// Base of BllFileGetType: the data-layer object and the pass-through calls that its callers use.
    /// </summary>
    public abstract class BllFileGetType : BaseBll
    {
        protected readonly Dal.HisCfg.DalFileGetType dal = Dal.Base.HisCfg.DalFileGetType.Instance();
    }
}
