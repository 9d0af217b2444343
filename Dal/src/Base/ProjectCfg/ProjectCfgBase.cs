/*
 * Base for project-configuration data access; the parameterless constructor always selects
 * ESqlConnType.ProjectCfg.
 */
using DBUtility;
namespace Dal.Base.ProjectCfg
{
    /// <summary>
    /// 数据库the app DB 数据访问基类
    /// </summary>
    public class ProjectCfgBase : BaseDal
    {
        #region 构造方法
        public ProjectCfgBase()
            : base(ESqlConnType.ProjectCfg) {
        }

        /// <summary>
        /// Lets a subclass choose another connection type for BaseDal.
        /// </summary>
        public ProjectCfgBase(ESqlConnType eSqlConnType)
            : base(eSqlConnType) {
        }
        #endregion
    }
}
