using System;
using System.Data;
using System.Windows.Forms;
using Model.DB;

namespace ObdaVik.WinForm.SolutionForms
{
    /// <summary>
    /// Events read from a meter (power downs, alarms, operation log), from the meter's
    /// information database: FrmEventInfo picks the kind and time range, the result is listed here.
    /// </summary>
    public class FrmInfo : FrmInfoList
    {
        /// <summary>Kind of the events listed.</summary>
        public EventInfo eve = EventInfo.掉电;

        public FrmInfo(MainForm main, string shmPath, string meterName)
            : base(shmPath, meterName, "事件信息")
        {
        }

        protected override Form QueryForm(bool export)
        {
            return new FrmEventInfo(this, m_ShmPath, m_MeterName, export);
        }

        /// <summary>
        /// The events of one kind that meet the condition, in time order, and lists them:
        /// power down (Id, time, power-up time), alarm (Id, time, cancel kind, cancel time, tag,
        /// state), log (Id, time, text).
        /// </summary>
        public DataTable GetList(EventInfo kind, string where)
        {
            string table, columns;
            switch (kind)
            {
                case EventInfo.报警:
                    table = HIS_DB.ALARM_METER_DB_CODE;
                    columns = "Id,[Time],[CancelAlarmType],[CancelTime],[Tag]";
                    break;
                case EventInfo.日志:
                    table = HIS_DB.OPERATION_METER_DB_CODE;
                    columns = "Id,[Time],[Info]";
                    break;
                default:
                    table = HIS_DB.POWERDOWN_METER_DB_CODE;
                    columns = "Id,[Time],[UpTime]";
                    break;
            }
            DataTable dt = Bll.MeterCfg.BllPubOperate.Instance().GetSelectList(InfoDBConn, 0, columns, where, "CDate([Time])", table);
            if (kind == EventInfo.报警)
            {
                dt.Columns.Add("State", typeof(string));
                foreach (DataRow dr in dt.Rows)
                {
                    dr["State"] = string.IsNullOrEmpty(dr["CancelTime"].ToString()) ? "报警中" : "已消警";
                }
            }
            eve = kind;
            m_List = dt;
            return dt;
        }
    }
}
