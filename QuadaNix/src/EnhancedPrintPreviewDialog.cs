using System;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace QuadaNix
{
    /// <summary>
    /// Print preview whose Print button can ask for the printer first; the two settings buttons
    /// are added to the tool bar when asked for.
    /// </summary>
    public class EnhancedPrintPreviewDialog : PrintPreviewDialog
    {
        public bool ShowPrinterSettingsButton { get; set; }
        public bool ShowPageSettingsButton { get; set; }
        public bool ShowPrinterSettingsBeforePrint { get; set; }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            ToolStrip bar = null;
            foreach (Control c in Controls)
            {
                bar = bar ?? c as ToolStrip;
                if (c is ToolBar)
                {
                    ((ToolBar)c).ButtonClick += Bar_ButtonClick;
                }
            }
            if (bar != null && ShowPrinterSettingsButton)
            {
                bar.Items.Add("打印机设置", null, (s, a) => new PrintDialog { Document = Document, UseEXDialog = true }.ShowDialog(this));
            }
            if (bar != null && ShowPageSettingsButton)
            {
                bar.Items.Add("页面设置", null, (s, a) => { if (new PageSetupDialog { Document = Document }.ShowDialog(this) == DialogResult.OK) PrintPreviewControl.InvalidatePreview(); });
            }
        }

        /// <summary>The Print button (the tool bar's first; Mono's own prints nothing) prints the document, asking for the printer first when set to.</summary>
        private void Bar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            if (e.Button == ((ToolBar)sender).Buttons[0] && (!ShowPrinterSettingsBeforePrint || new PrintDialog { Document = Document, UseEXDialog = true }.ShowDialog(this) == DialogResult.OK))
            {
                // The preview left its own controller on the document.
                Document.PrintController = new PagePrintController();
                Document.Print();
            }
        }
    }

    /// <summary>
    /// The standard controller whose pages are drawn in hundredths of an inch under Mono too: its print
    /// graphics (a PostScript page in points) turn the lines' hundredths of an inch into points but
    /// draw text at the same numbers taken as points; in points scaled by 72/100 both come out right.
    /// </summary>
    public class PagePrintController : StandardPrintController
    {
        public override System.Drawing.Graphics OnStartPage(PrintDocument document, PrintPageEventArgs e)
        {
            System.Drawing.Graphics g = base.OnStartPage(document, e);
            if (Type.GetType("Mono.Runtime") != null)
            {
                g.PageUnit = System.Drawing.GraphicsUnit.Point;
                g.Transform = new System.Drawing.Drawing2D.Matrix(.72f, 0, 0, .72f, 0, 0);
            }
            return g;
        }
    }
}
