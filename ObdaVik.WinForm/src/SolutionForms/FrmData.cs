using System;
using System.Data;
using System.Windows.Forms;
using Assistant;
using Model.DB.MeterCfg;
using UIManage;
using WeifenLuo.WinFormsUI.Docking;

namespace ObdaVik.WinForm.SolutionForms
{
    /// <summary>
    /// The data table of the viewed file, beside its curves: one row per record (ID, Time and the
    /// shown channels, in the channels' units and decimals), with search, statistics, export and
    /// print.
    /// </summary>
    public class FrmData : DockContent
    {
        private readonly MainForm m_Main;
        private readonly SingleRectManage Manage;
        private readonly DataGridView dataGrid = new DataGridView();
        private readonly ToolStrip toolStrip = new ToolStrip();
        /// <summary>The records shown (ID, Time, Data1..DataN).</summary>
        private DataTable m_Table;

        public FrmData(MainForm main, SingleRectManage manage, DataTable table)
        {
            m_Main = main;
            Manage = manage;
            Name = "FrmData";
            Text = TabText = "数据";
            dataGrid.Dock = DockStyle.Fill;
            dataGrid.ReadOnly = true;
            dataGrid.AllowUserToAddRows = false;
            dataGrid.AllowUserToDeleteRows = false;
            dataGrid.RowHeadersVisible = false;
            dataGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGrid.DataBindingComplete += dataGrid_DataBindingComplete;
            toolStrip.Items.Add("搜索", null, (s, e) => new FrmSerchData(Manage, this).ShowDialog());
            toolStrip.Items.Add("统计", null, (s, e) => new FrmTotal(Manage, AsDataSet()).ShowDialog());
            toolStrip.Items.Add("导出", null, (s, e) => new FrmExcel(Manage).ShowDialog());
            toolStrip.Items.Add("打印", null, (s, e) => new FrmPrintSet(AsDataSet(), Manage, dataGrid).ShowDialog());
            Controls.Add(dataGrid);
            Controls.Add(toolStrip);
            HideOnClose = true;
            DockHandler.AllowEndUserDocking = false;
            DockAreas = DockAreas.Document;
            BindData(table);
        }

        private DataSet AsDataSet()
        {
            DataSet ds = new DataSet();
            ds.Tables.Add(m_Table.Copy());
            return ds;
        }

        /// <summary>The name of a channel's column, as the view's ShowModel asks (tag, unit, description, user text).</summary>
        public static string ColumnCaption(RectInfo cfg, int showModel)
        {
            switch (showModel)
            {
                case 1: return "通道" + cfg.HisChlNum + "(" + cfg.Unit + ")";
                case 2: return cfg.ChlDesc;
                case 3: return cfg.ChlUserInfo;
                default: return cfg.Tag;
            }
        }

        /// <summary>
        /// Shows the records of the table: channel column DataN belongs to the N-th channel; only
        /// the shown channels get a column, a break (no reading) shows "--".
        /// </summary>
        public void BindData(DataTable table)
        {
            m_Table = table ?? new DataTable();
            DataTable view = new DataTable();
            view.Columns.Add("ID");
            view.Columns.Add("时间");
            var list = Manage.ListRect[0].mRectInfoList;
            foreach (RectInfo cfg in list)
            {
                if (cfg.Checked)
                {
                    view.Columns.Add("Data" + (cfg.Index + 1), typeof(string)).Caption = ColumnCaption(cfg, Manage.ListRect[0].meDataMain.ShowModel);
                }
            }
            foreach (DataRow dr in m_Table.Rows)
            {
                DataRow row = view.NewRow();
                row[0] = dr["ID"];
                row[1] = dr["Time"];
                int c = 2;
                for (int i = 0; i < list.Count; i++)
                {
                    if (!list[i].Checked)
                    {
                        continue;
                    }
                    string column = "Data" + (i + 1);
                    double value;
                    row[c++] = m_Table.Columns.Contains(column) && double.TryParse(dr[column].ToString(), out value) && value != StaticMember.BREAK
                        ? value.ToString("F" + list[i].Decimals) : "--";
                }
                view.Rows.Add(row);
            }
            dataGrid.DataSource = view;
        }

        /// <summary>The grid makes its columns when it binds (under Mono, once shown): they take the captions then.</summary>
        private void dataGrid_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            DataTable view = (DataTable)dataGrid.DataSource;
            foreach (DataGridViewColumn column in dataGrid.Columns)
            {
                column.HeaderText = view.Columns[column.DataPropertyName].Caption;
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            dataGrid.Columns[1].Width = 160;
        }
    }
}
