namespace Bll.Base.ProjectCfg
{
    /// <summary>
    /// Base of BlloemCfgInfo: the data-layer object and the pass-through calls that its callers use.
    /// </summary>
    public abstract class BlloemCfgInfo : BaseBll
    {
        protected readonly Dal.ProjectCfg.DalOemCfgInfo dal = Dal.Base.ProjectCfg.DalOemCfgInfo.Instance();
    }
}
