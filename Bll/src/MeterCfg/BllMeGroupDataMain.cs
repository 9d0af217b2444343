/*
 * Concrete class that the base Instance factory creates fresh on every call.
 */
using DBLink.SqlSugar;
using Model.DB.Meter;

namespace Bll.MeterCfg
{
    /// <summary>
    /// 任务组数据配置表数据访问类
    /// </summary>
    public class BllMeGroupDataMain : Bll.Base.Meter.BllMeGroupDataMain
    {
        public BllMeGroupDataMain()
        {
        }
    }
}
