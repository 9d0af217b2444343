using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using Model.DB;
using Model.DB.Meter;
using WeifenLuo.WinFormsUI.Docking;

namespace ObdaVik.WinForm.SolutionForms
{
    /// <summary>
    /// Cumulation reports read from a meter (hour, day, month, year, total): FrmQueryEvent picks
    /// the kind and time range, the result is listed here.
    /// </summary>
    public class FrmSumReport : DockContent
    {
        private readonly string m_ShmPath;
        private readonly string m_MeterName;
        private readonly DataGridView dataGrid = new DataGridView();
        /// <summary>The rows last read; the query form names their columns.</summary>
        private DataTable m_List;
        /// <summary>Kind of the report listed.</summary>
        public ReportType rt = ReportType.HOUR;

        public FrmSumReport(MainForm main, string shmPath, string meterName)
        {
            m_ShmPath = shmPath;
            m_MeterName = meterName;
            Text = TabText = meterName + " 累积报表";
            dataGrid.Dock = DockStyle.Fill;
            dataGrid.ReadOnly = true;
            dataGrid.AllowUserToAddRows = false;
            dataGrid.RowHeadersVisible = false;
            dataGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            ToolStrip tools = new ToolStrip();
            tools.Items.Add("查询", null, (s, e) => { new FrmQueryEvent(this, m_ShmPath, m_MeterName, false).ShowDialog(); dataGrid.DataSource = null; dataGrid.DataSource = m_List; });
            tools.Items.Add("导出", null, (s, e) => new FrmQueryEvent(this, m_ShmPath, m_MeterName, true).ShowDialog());
            Controls.Add(dataGrid);
            Controls.Add(tools);
            DockAreas = DockAreas.Document;
        }

        /// <summary>
        /// The report rows of one kind (Id, time, channel, value, type) that meet the condition,
        /// which ends with "AND", in time order, and lists them.
        /// </summary>
        public DataTable GetList(ReportType kind, string where)
        {
            string conn = HIS_DB.ACCESS_DB_DEFCONN + m_ShmPath + "\\" + m_MeterName + HIS_DB.INFO_METER_DB_PATH;
            string sql = "select Id,[Time],[ChanNo],[ReportValue],[ReportType] from " + HIS_DB.CUMULATION_METER_DB_CODE
                + " where " + where + " [ReportKind]=? order by CDate([Time])";
            string[] columns = { "Id", "Time", "ChanNo", "ReportValue", "ReportType" };
            DataTable dt = new DataTable();
            foreach (string column in columns)
            {
                dt.Columns.Add(column);
            }
            using (OleDbConnection connection = new OleDbConnection(conn))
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
