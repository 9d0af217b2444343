/*
 * Wraps access to the project configuration store with constructors and an Instance method and no
 * queries of its own. It gets its connection handling from ProjectCfgBase.
 */
using System.Data.OleDb;

using DBUtility;
using Model.DB.ProjectCfg;
namespace Dal.Base.ProjectCfg
{
    /// <summary>
    /// 数据类型：DalReadRealTask 数据访问基类 
    /// </summary>
    public class DalReadRealTask : ProjectCfgBase
    {
        #region 构造方法
        /// <summary>
        /// Takes ProjectCfgBase's default connection type, ESqlConnType.ProjectCfg.
        /// </summary>
        public DalReadRealTask() 
        {}

        public DalReadRealTask(ESqlConnType eSqlConnType)
            : base(eSqlConnType)
        {}

         /// <summary> 
        /// 返回多态对像 Dal.DalReadRealTask
        /// <summary>
        public static Dal.ProjectCfg.DalReadRealTask Instance() 
        {
            // Returns a new Dal.ProjectCfg.DalReadRealTask built with its parameterless
            // constructor.
            return new Dal.ProjectCfg.DalReadRealTask();
        }
		#endregion  成员方法
    }

}
