using System;
using System.Drawing;
using System.Windows.Forms;

namespace ObdaVik.WinForm.SolutionForms
{
    /// <summary>
    /// Start time of a file in the compare view: a time within the file's record range, from
    /// which the file's channels join the compare list.
    /// </summary>
    public class StartTimeSetting : Form
    {
        private readonly FrmFileInfoMange m_Manage;
        private readonly DateTimePicker dtStart = new DateTimePicker();
        private readonly DateTime m_Begin;
        private readonly DateTime m_End;

        public StartTimeSetting(FrmFileInfoMange manage, DateTime start, string startInfo, string endInfo)
        {
            m_Manage = manage;
            m_Begin = Convert.ToDateTime(startInfo);
            m_End = Convert.ToDateTime(endInfo);
            Text = "起始时间设置";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(340, 120);
            dtStart.Format = DateTimePickerFormat.Custom;
            dtStart.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            dtStart.SetBounds(80, 42, 170, 21);
            dtStart.Value = start;
            Button ok = new Button { Text = "确定", Location = new Point(169, 82) };
            Button cancel = new Button { Text = "取消", Location = new Point(250, 82), DialogResult = DialogResult.Cancel };
            ok.Click += btnOK_Click;
            Controls.AddRange(new Control[] { new Label { Text = "记录时间：" + startInfo + " -- " + endInfo, Location = new Point(12, 14), AutoSize = true },
                new Label { Text = "起始时间", Location = new Point(12, 46), AutoSize = true }, dtStart, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DateTime start = dtStart.Value;
            if (start < m_Begin || start > m_End)
            {
                MessageBox.Show("起始时间不在文件记录时间范围内！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            m_Manage.InitCompareList(start);
            DialogResult = DialogResult.OK;
        }
    }
}
