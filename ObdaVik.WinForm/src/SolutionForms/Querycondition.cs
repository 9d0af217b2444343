using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Model.DB;
using Model.DB.MeterCfg;
using WeifenLuo.WinFormsUI.Docking;

namespace ObdaVik.WinForm.SolutionForms
{
    /// <summary>
    /// The search conditions saved in the group (QueryCondition of ProjectConfig.mdb): one is
    /// opened again in the file list of the mode it was saved in, or deleted.
    /// </summary>
    public class Querycondition : Form
    {
        private readonly MainForm m_Main;
        private readonly string m_Conn;
        private readonly ListView listQuery = new ListView();

        public Querycondition(MainForm main, string shmPath, string cfgPath)
        {
            m_Main = main;
            m_Conn = HIS_DB.ACCESS_DB_DEFCONN + cfgPath;
            Text = "搜索条件";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(520, 300);
            listQuery.SetBounds(12, 12, 496, 240);
            listQuery.View = View.Details;
            listQuery.FullRowSelect = true;
            listQuery.MultiSelect = false;
            listQuery.Columns.Add("名称", 120);
            listQuery.Columns.Add("保存时间", 140);
            listQuery.Columns.Add("仪表名称", 130);
            listQuery.Columns.Add("模式", 90);
            listQuery.DoubleClick += (s, e) => OpenQuery();
            Button btnOpen = new Button { Text = "打开", Location = new Point(271, 264) };
            Button btnDel = new Button { Text = "删除", Location = new Point(352, 264) };
            Button btnClose = new Button { Text = "关闭", Location = new Point(433, 264), DialogResult = DialogResult.Cancel };
            btnOpen.Click += (s, e) => OpenQuery();
            btnDel.Click += (s, e) => DeleteQuery();
            Controls.AddRange(new Control[] { listQuery, btnOpen, btnDel, btnClose });
            CancelButton = btnClose;
            FillList();
        }

        private void FillList()
        {
            listQuery.Items.Clear();
            DataTable dt = Bll.Base.MeterCfg.BllQueryCondition.Instance().GetSelectList(m_Conn, 0, "", "", "Id");
            foreach (DataRow dr in dt.Rows)
            {
                ListViewItem item = new ListViewItem(new[] { dr["SaveName"].ToString(), dr["SaveTime"].ToString(), dr["CurrentRect"].ToString(),
                    dr["CurrentForms"].ToString() == "1" ? "多文件模式" : "单文件模式" });
                item.Tag = Convert.ToInt32(dr["Id"]);
                listQuery.Items.Add(item);
            }
        }

        /// <summary>The selected condition reopens its file list, in the mode it was saved in.</summary>
        private void OpenQuery()
        {
            if (listQuery.SelectedItems.Count == 0)
            {
                MessageBox.Show("请选择搜索条件！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            ModQueryCondition query = Bll.Base.MeterCfg.BllQueryCondition.Instance().GetModel(m_Conn, (int)listQuery.SelectedItems[0].Tag);
            if (query == null)
            {
                return;
            }
            if (query.CurrentForms != Globle._ShowModel)
            {
                MessageBox.Show(query.CurrentForms == 1 ? "该搜索条件属于多文件模式，请先切换模式！" : "该搜索条件属于单文件模式，请先切换模式！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            DockContent list = query.CurrentForms == 1 ? (DockContent)new FrmFileInfoMange(query, this) : new FrmSingleFileInfoMange(m_Main, query, this);
            list.Show(m_Main.DockPanelMain, DockState.Document);
            Close();
        }

        private void DeleteQuery()
        {
            if (listQuery.SelectedItems.Count == 0)
            {
                MessageBox.Show("请选择要删除的搜索条件！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (MessageBox.Show("确定要删除选中的搜索条件吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Bll.Base.MeterCfg.BllQueryCondition.Instance().Delete(m_Conn, (int)listQuery.SelectedItems[0].Tag);
                FillList();
            }
        }
    }
}
