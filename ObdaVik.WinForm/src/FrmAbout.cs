using System.Drawing;
using System.Windows.Forms;
using Model.DB;

namespace ObdaVik.WinForm
{
    /// <summary>About box: program name, edition, company and copyright.</summary>
    public class FrmAbout : Form
    {
        public FrmAbout()
        {
            General.XMLConfig config = General.XMLConfig.newInstance;
            Text = "关于 " + config.OEM.softName;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(380, 190);
            Label info = new Label
            {
                Text = config.OEM.softName + "\n版本：" + ConfigAppCode.EDITION + "\n\n" + config.OEM.CompaneName + "\n" + config.OEM.CompanyInfo + "\n" + config.OEM.CopyRight,
                Location = new Point(20, 15),
                Size = new Size(340, 120)
            };
            Button ok = new Button { Text = "确定", DialogResult = DialogResult.OK, Location = new Point(285, 150) };
            Controls.Add(info);
            Controls.Add(ok);
            AcceptButton = ok;
        }
    }
}
