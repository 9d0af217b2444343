using System.Drawing;
using System.Windows.Forms;

namespace ObdaVik.WinForm
{
    /// <summary>Start window with the program's name, company and copyright from the OEM settings.</summary>
    public class Splash : Form
    {
        public Splash()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(420, 200);
            BackColor = Color.White;
            General.XMLConfig config = General.XMLConfig.newInstance;
            Label name = new Label { Text = config.OEM.softName, Font = new Font(Font.FontFamily, 20f, FontStyle.Bold), Dock = DockStyle.Top, Height = 110, TextAlign = ContentAlignment.BottomCenter };
            Label company = new Label { Text = config.OEM.CompaneName + "\n" + config.OEM.CopyRight, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
            Controls.Add(company);
            Controls.Add(name);
        }
    }
}
