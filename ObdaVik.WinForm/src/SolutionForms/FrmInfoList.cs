using System.Data;
using System.Windows.Forms;
using Model.DB;
using WeifenLuo.WinFormsUI.Docking;

namespace ObdaVik.WinForm.SolutionForms
{
    /// <summary>
    /// Rows of a meter's information database listed in a grid: the query dialog picks the kind
    /// and time range and fills the list, the export dialog writes them out.
    /// </summary>
    public abstract class FrmInfoList : DockContent
    {
        protected readonly string m_ShmPath;
        protected readonly string m_MeterName;
        private readonly DataGridView dataGrid = new DataGridView();
        /// <summary>The rows last read; the query form names their columns.</summary>
        protected DataTable m_List;

        protected FrmInfoList(string shmPath, string meterName, string title)
        {
            m_ShmPath = shmPath;
            m_MeterName = meterName;
            Text = TabText = meterName + " " + title;
            dataGrid.Dock = DockStyle.Fill;
            dataGrid.ReadOnly = true;
            dataGrid.AllowUserToAddRows = false;
            dataGrid.RowHeadersVisible = false;
            dataGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            ToolStrip tools = new ToolStrip();
            tools.Items.Add("查询", null, (s, e) => { QueryForm(false).ShowDialog(); dataGrid.DataSource = null; dataGrid.DataSource = m_List; });
            tools.Items.Add("导出", null, (s, e) => QueryForm(true).ShowDialog());
            Controls.Add(dataGrid);
            Controls.Add(tools);
            DockAreas = DockAreas.Document;
        }

        /// <summary>The query dialog of the list, or its export dialog.</summary>
        protected abstract Form QueryForm(bool export);

        /// <summary>Connection to the meter's information database.</summary>
        protected string InfoDBConn
        {
            get { return HIS_DB.ACCESS_DB_DEFCONN + m_ShmPath + "\\" + m_MeterName + HIS_DB.INFO_METER_DB_PATH; }
        }
    }
}
