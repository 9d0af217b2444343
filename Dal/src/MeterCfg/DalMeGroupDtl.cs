/*
 * Concrete, instantiable form of the abstract base that adds nothing beyond its two constructors.
 */
namespace Dal.MeterCfg
{
    using Dal.Base;

    public class DalMeGroupDtl : Dal.Base.MeterCfg.DalMeGroupDtl
    {
        public DalMeGroupDtl(ESqlConnType eSqlConnType) : base(eSqlConnType)
        {
        }

        public DalMeGroupDtl()
        {
        }
    }
}
