/*
 * Concrete base that only holds the ReadRealTask data-access object for its subclass.
 */
using DBLink.SqlSugar;
using Model.DB.Meter;

namespace Bll.Base.ProjectCfg
{
    public class BllReadRealTask : BaseBll
    {
        protected readonly Dal.ProjectCfg.DalReadRealTask dal = Dal.Base.ProjectCfg.DalReadRealTask.Instance();
    }
}
