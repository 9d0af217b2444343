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
            }
            if (bar != null && ShowPrinterSettingsButton)
            {
                bar.Items.Add("打印机设置", null, (s, a) => new PrintDialog { Document = Document, UseEXDialog = true }.ShowDialog(this));
            }
            if (bar != null && ShowPageSettingsButton)
            {
                bar.Items.Add("页面设置", null, (s, a) => { if (new PageSetupDialog { Document = Document }.ShowDialog(this) == DialogResult.OK) PrintPreviewControl.InvalidatePreview(); });
            }
            Document.BeginPrint += Document_BeginPrint;
        }

        protected override void OnClosed(EventArgs e)
        {
            Document.BeginPrint -= Document_BeginPrint;
            base.OnClosed(e);
        }

        /// <summary>A print to the printer (not the preview pages) first shows the printer dialog.</summary>
        private void Document_BeginPrint(object sender, PrintEventArgs e)
        {
            if (ShowPrinterSettingsBeforePrint && e.PrintAction == PrintAction.PrintToPrinter)
            {
                e.Cancel = new PrintDialog { Document = Document, UseEXDialog = true }.ShowDialog(this) != DialogResult.OK;
            }
        }
    }
}
