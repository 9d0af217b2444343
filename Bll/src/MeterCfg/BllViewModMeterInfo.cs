/*
 * Concrete class that only makes the ViewModMeterInfo base instantiable through a public
 * constructor.
 */
using DBLink.SqlSugar;
using Model.DB.MeterCfg;

namespace Bll.MeterCfg
{
    /// <summary>
    /// 设备和规约关联表数据访问类
    /// </summary>
    public class BllViewModMeterInfo : Bll.Base.MeterCfg.BllViewModMeterInfo
    {
        public BllViewModMeterInfo()
        {
        }
    }
}
