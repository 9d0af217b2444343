using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Model.DB;
using Model.DB.ProjectCfg;

namespace ObdaVik.WinForm.SolutionForms
{
    /// <summary>
    /// Second step of the import into a group: the groups and their meters; the user picks the
    /// meter that takes the file (a new group or meter can be made here), and the import form
    /// goes on with that group and meter.
    /// </summary>
    public class FrmDropForms2 : FrmDropProBasic
    {
        /// <summary>Hands the chosen group folder and meter folder to the import form.</summary>
        private readonly Action<string, string> m_Choose;
        private readonly TreeView treePro = new TreeView();
        private readonly List<ModProjectMain> m_Projects = new List<ModProjectMain>();

        public FrmDropForms2(MainForm main, FrmDropForm1 form1)
            : this(main, (pro, meter) => { form1.ProPath = pro; form1.MeterPath = meter; })
        {
            // Back to the import form: ready to import into the chosen meter, or back in temporary mode.
            FormClosed += (s, e) =>
            {
                form1.btnNext.Enabled = isBtnOK;
                if (!isBtnOK)
                {
                    form1.rdbTemp.Checked = true;
                }
                form1.Visible = true;
            };
        }

        protected FrmDropForms2(MainForm main, Action<string, string> choose)
        {
            m_main = main;
            m_Choose = choose;
            Text = "数据转存向导 - 选择仪表";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(420, 360);
            treePro.SetBounds(12, 12, 396, 300);
            treePro.HideSelection = false;
            Button btnNewPro = new Button { Text = "新建仪表组", Location = new Point(12, 324), Width = 85 };
            Button btnNewMeter = new Button { Text = "新建仪表", Location = new Point(103, 324), Width = 75 };
            Button btnOK = new Button { Text = "确定", Location = new Point(252, 324) };
            Button btnCancel = new Button { Text = "取消", Location = new Point(333, 324), DialogResult = DialogResult.Cancel };
            btnNewPro.Click += (s, e) => new FrmNewProject(this, m_main).ShowDialog();
            btnNewMeter.Click += btnNewMeter_Click;
            btnOK.Click += btnOK_Click;
            Controls.AddRange(new Control[] { treePro, btnNewPro, btnNewMeter, btnOK, btnCancel });
            GetTreeProjectList();
        }

        /// <summary>Lists the groups of the group list, each with its meters.</summary>
        public override void GetTreeProjectList()
        {
            treePro.Nodes.Clear();
            m_Projects.Clear();
            m_Projects.AddRange(Bll.ProjectCfg.BllProjectMain.Instance().getListByStateBigThanNotEnable(m_main.g_AppPara.HisConfigSqlConn));
            foreach (ModProjectMain project in m_Projects)
            {
                if (project.State == Assistant.STATE.TEMP_PR0 || !System.IO.File.Exists(project.ShmPath + HIS_DB.PROJECT_CONFIG_PATH))
                {
                    continue;
                }
                TreeNode node = treePro.Nodes.Add(project.ProName);
                node.Tag = project;
                GetRectList(project.Id.ToString(), HIS_DB.ACCESS_DB_DEFCONN + project.ShmPath + HIS_DB.PROJECT_CONFIG_PATH, project.ProName);
            }
            treePro.ExpandAll();
        }

        /// <summary>Shows the meters (ProjectDB rows) of the group with that id under its node.</summary>
        public override void GetRectList(string ProId, string Constr, string ProName)
        {
            foreach (TreeNode node in treePro.Nodes)
            {
                if (((ModProjectMain)node.Tag).Id.ToString() != ProId)
                {
                    continue;
                }
                node.Nodes.Clear();
                DataTable meters = Bll.ProjectCfg.BllProjectDB.Instance().GetSelectList(Constr, 0, "", "ProjectMainId=" + ProId, "");
                foreach (DataRow dr in meters.Rows)
                {
                    node.Nodes.Add(dr["DBName"].ToString());
                }
                node.Expand();
            }
        }

        private ModProjectMain SelectedProject()
        {
            TreeNode node = treePro.SelectedNode;
            return node == null ? null : (ModProjectMain)(node.Parent ?? node).Tag;
        }

        private void btnNewMeter_Click(object sender, EventArgs e)
        {
            ModProjectMain project = SelectedProject();
            if (project == null)
            {
                MessageBox.Show("请选择仪表组！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            new FrmAddInstrument(project.Id.ToString(), project.ShmKey, project.ShmPath, this).ShowDialog();
        }

        /// <summary>A meter must be chosen; its group and folder become the import's target.</summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            TreeNode node = treePro.SelectedNode;
            if (node == null || node.Parent == null)
            {
                MessageBox.Show("请选择要导入的仪表！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            ModProjectMain project = (ModProjectMain)node.Parent.Tag;
            m_Pro = project;
            m_Choose(project.ShmPath, project.ShmPath + "\\" + node.Text);
            isBtnOK = true;
            DialogResult = DialogResult.OK;
        }
    }
}
