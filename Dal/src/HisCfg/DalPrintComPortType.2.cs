/*
 * Concrete data-access class for DalPrintComPortType whose two constructors only forward to the
 * Dal.Base.HisCfg class of the same name.
 */
using Dal.Base;
using Dal.Base.HisCfg;
using System.Data.OleDb;
using Model.DB;

 
namespace Dal.HisCfg
{
	/// <summary>
	/// 数据访问类:DalPrintComPortType
	/// </summary>
	public class DalPrintComPortType:Dal.Base.HisCfg.DalPrintComPortType 
	{
		public DalPrintComPortType(Dal.Base.ESqlConnType eSqlConnType):base(eSqlConnType)
        {
        }
		public DalPrintComPortType()
        {
        }
	}
}
