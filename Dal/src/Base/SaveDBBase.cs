/*
 * Base class for data access over BaseDal, defaulting to the ProjectCfg connection type unless one
 * is given.
 */
using DBUtility;
namespace Dal.Base
{
    /// <summary>
    /// 数据库the app DB 数据访问基类
    /// </summary>
    public class SaveDBBase : BaseDal
    {
        #region 构造方法
        public SaveDBBase()
            : base(ESqlConnType.ProjectCfg) {
        }

        /// <summary>
        /// Forwards an explicit connection type to BaseDal.
        /// </summary>
        public SaveDBBase(ESqlConnType eSqlConnType)
            : base(eSqlConnType) {
        }
        #endregion
    }
}
