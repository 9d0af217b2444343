namespace Bll.Base.ProjectCfg
{
    /// <summary>
    /// Base of BllProSchInfo: the data-layer object and the pass-through calls that its callers use.
    /// </summary>
    public abstract class BllProSchInfo : BaseBll
    {
        protected readonly Dal.ProjectCfg.DalProSchInfo dal = Dal.Base.ProjectCfg.DalProSchInfo.Instance();
    }
}
