/*
 * Concrete form of the abstract TimeType data-access base, created by its Instance() method; the
 * constructors just forward to the base.
 */
using System.Data.OleDb;
using Model.DB.HisCfg;
namespace Dal.HisCfg
{
	/// <summary>
	/// 数据访问类:DalTimeType
	/// </summary>
    public class DalTimeType : Dal.Base.HisCfg.DalTimeType
	{
        public DalTimeType(Dal.Base.ESqlConnType eSqlConnType)
            : base(eSqlConnType)
        { }

        public DalTimeType() : base() { }

	}
}
