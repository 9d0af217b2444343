/*
 * Concrete CoInfo business class, created afresh by the base Instance factory on each call.
 */
using DBLink.SqlSugar;
using Model.DB.HisCfg;

namespace Bll.HisCfg
{
    /// <summary>
    /// 公司信息数据访问类
    /// </summary>
    public class BllCoInfo : Bll.Base.HisCfg.BllCoInfo
    {
        public BllCoInfo()
        {
        }
    }
}
