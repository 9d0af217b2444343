/*
 * Concrete class that inherits every Language table operation unchanged and forwards both
 * constructors to the abstract base, which Instance returns.
 */
using System.Data.OleDb;
using Assistant;
using Model.DB.HisCfg;

namespace Dal.HisCfg
{
    public class DalLanguage : Base.HisCfg.DalLanguage
    {
        /// <summary>
        /// 指定数据库
        /// </summary>
        /// <param name="eSqlConnType">连接类型</param>
        public DalLanguage(Base.ESqlConnType eSqlConnType)
            : base(eSqlConnType)
        { }

        /// <summary>
        /// 默认连接本地数据库
        /// </summary>
        public DalLanguage()
            : base()
        { }
    }
}
