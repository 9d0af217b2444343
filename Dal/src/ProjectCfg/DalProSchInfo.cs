/*
 * Makes the abstract schedule base instantiable and forwards both constructors unchanged.
 */
namespace Dal.ProjectCfg
{
    public class DalProSchInfo : Base.ProjectCfg.DalProSchInfo
    {
        public DalProSchInfo(Base.ESqlConnType eSqlConnType)
            :
            base(eSqlConnType)
        {

        }

        public DalProSchInfo()
        { }
    }
}
