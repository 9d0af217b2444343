using System.Drawing;
using System.Windows.Forms;

namespace ObdaVik.WinForm.SolutionForms
{
    /// <summary>Asks for the title printed above the compare curves; OK puts it on the chart.</summary>
    public class FrmSetCurveT : Form
    {
        public FrmSetCurveT(FrmMulCurve curve)
        {
            Text = "打印标题";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(330, 90);
            TextBox title = new TextBox { Text = curve.DefaultPrintT };
            title.SetBounds(60, 15, 255, 21);
            Button ok = new Button { Text = "确定", Location = new Point(159, 52), DialogResult = DialogResult.OK };
            Button cancel = new Button { Text = "取消", Location = new Point(240, 52), DialogResult = DialogResult.Cancel };
            ok.Click += (s, e) =>
            {
                curve.DefaultPrintT = title.Text;
                curve.zedGraphSingelY.GraphPane.Title.Text = title.Text;
                curve.zedGraphSingelY.GraphPane.Title.IsVisible = true;
            };
            Controls.AddRange(new Control[] { new Label { Text = "标题", Location = new Point(12, 18), AutoSize = true }, title, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }
}
