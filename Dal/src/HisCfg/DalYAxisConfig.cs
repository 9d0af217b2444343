/*
 * Concrete Y-axis configuration data access that only forwards both constructors to its base
 * class.
 */
namespace Dal.HisCfg
{
    public class DalYAxisConfig : Dal.Base.HisCfg.DalYAxisConfig
    {
        #region 构造
        public DalYAxisConfig(Dal.Base.ESqlConnType eSqlConnType)
            : base(eSqlConnType)
        {
        }
        public DalYAxisConfig()
        {
        }
        #endregion
    }
}
