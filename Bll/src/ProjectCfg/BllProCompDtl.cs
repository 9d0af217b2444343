using DBLink.SqlSugar;

namespace Bll.ProjectCfg
{
    /// <summary>
    /// Project company details. Behaviour is all in the base class.
    /// </summary>
    public class BllProCompDtl : Bll.Base.ProjectCfg.BllProCompDtl
    {
        public BllProCompDtl()
        {
        }

    }
}
