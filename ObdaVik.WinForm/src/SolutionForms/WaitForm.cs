using System.Drawing;
using System.Windows.Forms;

namespace ObdaVik.WinForm.SolutionForms
{
    /// <summary>
    /// Small window with a message, shown while a long job runs on the UI thread. It is painted at
    /// once, since no message loop may run until the job ends.
    /// </summary>
    public class WaitForm : Form
    {
        private readonly Label lbMessage = new Label();

        public WaitForm()
        {
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(360, 80);
            Text = "请稍候";
            lbMessage.Dock = DockStyle.Fill;
            lbMessage.TextAlign = ContentAlignment.MiddleCenter;
            lbMessage.Text = "正在处理，请稍候...";
            Controls.Add(lbMessage);
        }

        /// <summary>Shows the window with the given message.</summary>
        public void Show(string message)
        {
            lbMessage.Text = message;
            Show();
        }

        public new void Show()
        {
            base.Show();
            Refresh();
        }
    }
}
