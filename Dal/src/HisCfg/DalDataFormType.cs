/*
 * Concrete data-access class for DalDataFormType that adds nothing and forwards both constructors
 * to its base class.
 */
using Dal.Base;
using Dal.Base.HisCfg;
using System.Data.OleDb;
using Model.DB;
 
namespace Dal.HisCfg
{
	/// <summary>
	/// 数据访问类:DalDataFormType
	/// </summary>
	public class DalDataFormType:Dal.Base.HisCfg.DalDataFormType 
	{
		public DalDataFormType(Dal.Base.ESqlConnType eSqlConnType):base(eSqlConnType)
        {
        }
		public DalDataFormType()
        {
        }
	}
}
