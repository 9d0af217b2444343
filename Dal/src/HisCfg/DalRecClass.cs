/*
 * Exposes the base record-class data access through two constructors, one taking a connection kind
 * and one taking none.
 */
namespace Dal.HisCfg
{
    public class DalRecClass : Dal.Base.HisCfg.DalRecClass
    {
        public DalRecClass(Base.ESqlConnType eSqlConnType)
            : base(eSqlConnType)
        { }
        public DalRecClass()
            : base()
        { }
    }
}
