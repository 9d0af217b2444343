/*
 * Base data-access class for meter-information views; it only passes the connection type through
 * to MeterCfgBase.
 */
using System.Data.OleDb;
namespace Dal.Base.MeterCfg
{
	/// <summary>
	/// MeterCfgInfo 数据访问类。
	/// </summary>
    public class DalViewModMeterInfo : MeterCfgBase
    {
		#region Constructor
		
        public DalViewModMeterInfo()
		{
			
		}

        public DalViewModMeterInfo(ESqlConnType eSqlConnType)
            :
            base(eSqlConnType)
        {

        }
		#endregion

    }
}
