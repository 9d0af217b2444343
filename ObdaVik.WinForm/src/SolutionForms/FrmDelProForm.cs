using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Model.DB;

namespace ObdaVik.WinForm.SolutionForms
{
    /// <summary>
    /// Deletes a group: its row leaves the group list (ProjectMain of HisConfig.mdb) and, when
    /// asked, its folder with all its files is deleted too. The group list is then refreshed.
    /// </summary>
    public class FrmDelProForm : Form
    {
        private readonly MainForm m_Main;
        private readonly int m_Id;
        private readonly string m_ProPath;
        private readonly CheckBox chbDelFiles = new CheckBox();

        public FrmDelProForm(MainForm main, int id, string proPath)
        {
            m_Main = main;
            m_Id = id;
            m_ProPath = proPath;
            Text = "删除仪表组";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(400, 120);
            chbDelFiles.Text = "同时删除仪表组文件夹及其中的所有文件";
            chbDelFiles.SetBounds(15, 45, 370, 22);
            Button ok = new Button { Text = "删除", Location = new Point(229, 84) };
            Button cancel = new Button { Text = "取消", Location = new Point(310, 84), DialogResult = DialogResult.Cancel };
            ok.Click += btnDel_Click;
            Controls.AddRange(new Control[] { new Label { Text = "确定要删除仪表组 " + proPath + " 吗？", Location = new Point(15, 15), AutoSize = true }, chbDelFiles, ok, cancel });
            CancelButton = cancel;
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                // The views of the group's data go first, so no file of the folder stays open.
                m_Main._FirstForm.m_instru?.DisposeResource();
                if (!Bll.ProjectCfg.BllProjectMain.Instance().Delete(m_Main.g_AppPara.HisConfigSqlConn, m_Id))
                {
                    MessageBox.Show("删除仪表组失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (chbDelFiles.Checked && Directory.Exists(m_ProPath))
                {
                    Directory.Delete(m_ProPath, true);
                }
            }
            catch (IOException ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (UnauthorizedAccessException ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            m_Main._FirstForm.RefurbishListView();
            DialogResult = DialogResult.OK;
        }
    }
}
