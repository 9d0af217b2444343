/*
 * Concrete class for file get types that adds nothing of its own and passes both constructor forms
 * straight to Base.HisCfg.DalFileGetType.
 */
using System.Data.OleDb;
using Assistant;
using Model.DB.HisCfg;

namespace Dal.HisCfg
{
    public class DalFileGetType : Base.HisCfg.DalFileGetType
    {
        /// <summary>
        /// 指定数据库
        /// </summary>
        /// <param name="eSqlConnType">连接类型</param>
        public DalFileGetType(Base.ESqlConnType eSqlConnType)
            : base(eSqlConnType)
        { }

        /// <summary>
        /// 默认连接本地数据库
        /// </summary>
        public DalFileGetType()
            : base()
        { }
    }
}
