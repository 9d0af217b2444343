/*
 * Concrete DalRecType that adds no members and only passes the connection type to its base.
 */
using Dal.Base.HisCfg;

namespace Dal.HisCfg
{
    public class DalRecType : Dal.Base.HisCfg.DalRecType
    {
        public DalRecType(Dal.Base.ESqlConnType eSqlConnType) : base(eSqlConnType)
        {

        }

        public DalRecType()
        {
            
        }
    }
}
