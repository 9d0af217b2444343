/*
 * Abstract base with no members of its own. Both constructors only defer to MeterCfgBase, and one
 * forwards the connection type.
 */
namespace Dal.Base.MeterCfg
{
    using Model.DB.MeterCfg;
    using System.Data.OleDb;

    public abstract class DalMeGroupDtl : MeterCfgBase
    {
        public DalMeGroupDtl()
        {
        }

        public DalMeGroupDtl(ESqlConnType eSqlConnType) : base(eSqlConnType)
        {
        }
    }
}
