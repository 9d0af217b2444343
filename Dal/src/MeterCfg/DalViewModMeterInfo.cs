/*
 * Concrete meter-view data-access class that only forwards both constructors to
 * Base.MeterCfg.DalViewModMeterInfo.
 */
using System.Data.OleDb;

namespace Dal.MeterCfg
{
    /// <summary>
    ///ModMeterInfo 数据访问类。
    /// </summary>
    public class DalViewModMeterInfo : Base.MeterCfg.DalViewModMeterInfo
    {
        public DalViewModMeterInfo(Base.ESqlConnType eSqlConnType)
            :
            base(eSqlConnType)
        {

        }
        public DalViewModMeterInfo()
        {

        }
    }
}
