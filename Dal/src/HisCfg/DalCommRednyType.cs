/*
 * Concrete form of the abstract CommRednyType data-access base, used by its Instance() factory;
 * both constructors only forward to the base.
 */
using System.Data.OleDb;
using Model.DB.HisCfg;

namespace Dal.HisCfg
{
	/// <summary>
	/// 数据访问类:DalCommRednyType
	/// </summary>
	public   class DalCommRednyType:Dal.Base.HisCfg.DalCommRednyType
	{
        public DalCommRednyType(Dal.Base.ESqlConnType eSqlConnType)
            : base(eSqlConnType)
        { }

        public DalCommRednyType():base()
        { }

	}   
}
