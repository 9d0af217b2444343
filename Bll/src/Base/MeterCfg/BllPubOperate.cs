namespace Bll.Base.MeterCfg
{
    /// <summary>
    /// Base of BllPubOperate: the data-layer object and the pass-through calls that its callers use.
    /// </summary>
    public abstract class BllPubOperate : BaseBll
    {
        protected readonly Dal.MeterCfg.DalPubOperate dal = Dal.Base.MeterCfg.DalPubOperate.Instance();
    }
}
