/*
 * Concrete data-access class for DalMeteReadInfo that only forwards its two constructors to the
 * Dal.Base.MeterCfg class of the same name.
 */
using Dal.Base;
using Dal.Base.MeterCfg;
using System.Data.OleDb;
using Model.DB;
using Model.DB.MeterCfg;
 
namespace Dal.MeterCfg
{
	/// <summary>
	/// 数据访问类:DalMeteReadInfo
	/// </summary>
	public class DalMeteReadInfo:Dal.Base.MeterCfg.DalMeteReadInfo 
	{
		public DalMeteReadInfo(Dal.Base.ESqlConnType eSqlConnType):base(eSqlConnType)
        {
        }
		public DalMeteReadInfo()
        {
        }
	}
}
