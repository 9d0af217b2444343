/*
 * Concrete DalMeGroupMain that takes all data access from its MeterCfg base class and only
 * forwards the connection type through its constructors.
 */
using System.Data.OleDb;
using System.Data.SqlClient;
using Dal.Base;
using Dal.Base.MeterCfg;
using Model.DB.MeterCfg;
namespace Dal.MeterCfg
{
	/// <summary>
	/// 数据访问.
	/// </summary>
	public class DalMeGroupMain : Dal.Base.MeterCfg.DalMeGroupMain
	{
        public DalMeGroupMain(Dal.Base.ESqlConnType eSqlConnType)
            : base(eSqlConnType)
        {

        }

        public DalMeGroupMain()
        {
            
        }
    }
}
