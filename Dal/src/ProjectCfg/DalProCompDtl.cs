/*
 * Concrete form of the abstract ProCompDtl data-access base, built by its Instance() method; both
 * constructors only forward to the base.
 */
using System.Data.OleDb;
using Model.DB.ProjectCfg;
namespace Dal.ProjectCfg
{
	/// <summary>
	/// 数据访问类:DalProCompDtl
	/// </summary>
	public class DalProCompDtl:Dal.Base.ProjectCfg.DalProCompDtl
	{
        public DalProCompDtl(Dal.Base.ESqlConnType eSqlConnType)
            : base(eSqlConnType)
        { }

        public DalProCompDtl():base()
        { }

	}
}
