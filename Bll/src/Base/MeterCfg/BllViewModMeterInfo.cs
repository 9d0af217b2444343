/*
 * Builds lists of DeviceInfo measuring points by passing project and history-config paths, paging
 * and filter text, and a caller-supplied DataTable to the data layer. Unlike the other wrappers,
 * it takes file paths rather than a connection string.
 */
using System.Collections.Generic;
using System.Data;
using Dal.Base.MeterCfg;
using Model.DB.MeterCfg;
using Model.Meter;
namespace Bll.Base.MeterCfg
{
    /// <summary>
    /// 数据访问类
    /// </summary>
    public abstract class BllViewModMeterInfo : BaseBll
    {
        protected readonly Dal.MeterCfg.DalViewModMeterInfo dal = DalViewModMeterInfo.Instance();

        public BllViewModMeterInfo()
        { }

        public static Bll.MeterCfg.BllViewModMeterInfo Instance()
        {
            return new Bll.MeterCfg.BllViewModMeterInfo();
        }
        /// <summary>
        /// 获取记录列表
        /// </summary>
        public List<DeviceInfo> GetSelectList(string proPath, string HisConfigPath, int top, string col, string where, string orderby, DataTable dt)
        {
            // dt is handed to the data layer as is; how it is read or filled is decided there.
            return dal.GetSelectList(proPath, HisConfigPath, top, col, where, orderby, dt);
        }
        /// <summary>
        /// 获取所有未加组的测点
        /// </summary>
        public List<DeviceInfo> GetAllMeterList(string proPath, string HisConfigPath, int top, string col, string where, string orderby, DataTable dt)
        {

            return dal.GetAllMeterList(proPath, HisConfigPath, top, col, where, orderby, dt);
        }
    }
}
