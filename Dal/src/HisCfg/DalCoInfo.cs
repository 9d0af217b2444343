/*
 * Concrete, creatable form of Dal.Base.HisCfg.DalCoInfo; both constructors only forward to the
 * base.
 */
using System.Data.OleDb;
using Model.DB.HisCfg;


namespace Dal.HisCfg
{
	/// <summary>
	/// 数据访问类:DalCoInfo
	/// </summary>
    public class DalCoInfo : Dal.Base.HisCfg.DalCoInfo
	{
        public DalCoInfo(Dal.Base.ESqlConnType eSqlConnType):base(eSqlConnType)
        { }

        public DalCoInfo() : base() { }

	}
}
