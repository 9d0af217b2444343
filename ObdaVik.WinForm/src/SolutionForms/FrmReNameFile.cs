using System.Drawing;
using System.Windows.Forms;

namespace ObdaVik.WinForm.SolutionForms
{
    /// <summary>Asks for a new name (a file's or a channel's user text); OK only with a valid, non-empty name.</summary>
    public class FrmReNameFile : Form
    {
        public TextBox txtFileName = new TextBox();

        public FrmReNameFile(string name)
        {
            Text = "重命名";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(330, 90);
            txtFileName.SetBounds(60, 15, 255, 21);
            txtFileName.Text = name;
            txtFileName.MaxLength = 30;
            Button ok = new Button { Text = "确定", Location = new Point(159, 52) };
            Button cancel = new Button { Text = "取消", Location = new Point(240, 52), DialogResult = DialogResult.Cancel };
            ok.Click += (s, e) =>
            {
                if (txtFileName.Text.Trim().Length == 0)
                {
                    MessageBox.Show("名称不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (!HISCurrFun.IsNumAndEnCh(txtFileName.Text.Trim()))
                {
                    MessageBox.Show("名称只能包含数字、字母和汉字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    DialogResult = DialogResult.OK;
                }
            };
            Controls.AddRange(new Control[] { new Label { Text = "名称", Location = new Point(12, 18), AutoSize = true }, txtFileName, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }
}
