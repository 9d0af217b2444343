/*
 * Holds the ParaForm data-access object that the derived business class uses.
 */
using DBLink.SqlSugar;

namespace Bll.Base.ProjectCfg
{
    public abstract class BllParaForm : BaseBll
    {
         protected readonly Dal.ProjectCfg.DalParaForm dal = Dal.Base.ProjectCfg.DalParaForm.Instance();
    }
}
