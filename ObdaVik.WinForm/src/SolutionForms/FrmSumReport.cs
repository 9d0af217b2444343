using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using Model.DB;
using Model.DB.Meter;

namespace ObdaVik.WinForm.SolutionForms
{
    /// <summary>
    /// Cumulation reports read from a meter (hour, day, month, year, total): FrmQueryEvent picks
    /// the kind and time range, the result is listed here.
    /// </summary>
    public class FrmSumReport : FrmInfoList
    {
        /// <summary>Kind of the report listed.</summary>
        public ReportType rt = ReportType.HOUR;

        public FrmSumReport(MainForm main, string shmPath, string meterName)
            : base(shmPath, meterName, "累积报表")
        {
        }

        protected override Form QueryForm(bool export)
        {
            return new FrmQueryEvent(this, m_ShmPath, m_MeterName, export);
        }

        /// <summary>
        /// The report rows of one kind (Id, time, channel, value, type) that meet the condition,
        /// which ends with "AND", in time order, and lists them.
        /// </summary>
        public DataTable GetList(ReportType kind, string where)
        {
            string sql = "select Id,[Time],[ChanNo],[ReportValue],[ReportType] from " + HIS_DB.CUMULATION_METER_DB_CODE
                + " where " + where + " [ReportKind]=? order by CDate([Time])";
            string[] columns = { "Id", "Time", "ChanNo", "ReportValue", "ReportType" };
            DataTable dt = new DataTable();
            foreach (string column in columns)
            {
                dt.Columns.Add(column);
            }
            using (OleDbConnection connection = new OleDbConnection(InfoDBConn))
            {
                OleDbCommand command = new OleDbCommand { CommandText = sql, Connection = connection };
                command.Parameters.AddWithValue("@ReportKind", ((ModCumulateReport.Report_Kind)(int)kind).ToString());
                connection.Open();
                using (OleDbDataReader reader = command.ExecuteReader(CommandBehavior.Default))
                {
                    while (reader.Read())
                    {
                        dt.Rows.Add(Array.ConvertAll(columns, c => reader[c]));
                    }
                }
            }
            rt = kind;
            m_List = dt;
            return dt;
        }
    }
}
