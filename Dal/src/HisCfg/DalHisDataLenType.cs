/*
 * Concrete HisDataLenType data-access class that adds nothing to its abstract base. Its two
 * constructors forward to the base, which makes the inherited operations usable through Instance.
 */
using System.Data.SqlClient;
using Assistant;
using Model.DB;
using Dal.Base;
using Dal.Base.HisCfg;

namespace Dal.HisCfg
{
    /// <summary>
    /// 数据class:HisDataLenType 的Dal的实现类
    /// <para>说明：数据class:HisDataLenType的数据库访问层</para>
    /// </summary>
    public class DalHisDataLenType : Dal.Base.HisCfg.DalHisDataLenType
    {
        public DalHisDataLenType(ESqlConnType eSqlConnType)
            : base(eSqlConnType)
        {
        }

        public DalHisDataLenType()
            : base()
        {
        }
    }
}
