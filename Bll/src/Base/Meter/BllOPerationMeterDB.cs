namespace Bll.Base.Meter
{
    /// <summary>
    /// Base of BllOPerationMeterDB: the data-layer object and the pass-through calls that its callers use.
    /// </summary>
    public abstract class BllOPerationMeterDB : BaseBll
    {
        protected readonly Dal.MeterCfg.DalOPerationMeterDB dal = Dal.Base.MeterCfg.DalOPerationMeterDB.Instance();
    }
}
