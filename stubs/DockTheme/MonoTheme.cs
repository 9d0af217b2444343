// Stand-in for a DockPanelSuite theme package (none is served): a theme made of the parts of the
// library's internal default theme, taken by reflection, with a tab strip and a pane caption of its
// own. DockPanel shows no content until its Theme is set; the main form sets this one.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace DockTheme
{
    public class MonoTheme : ThemeBase
    {
        public MonoTheme()
        {
            var d = (ThemeBase)Activator.CreateInstance(typeof(DockPanel).Assembly.GetType("WeifenLuo.WinFormsUI.Docking.DefaultTheme"), true);
            Skin = d.Skin;
            ColorPalette = d.ColorPalette;
            ImageService = d.ImageService;
            PaintingService = d.PaintingService;
            foreach (var p in typeof(DockPanelExtender).GetProperties())
            {
                if (p.CanRead && p.CanWrite && p.GetValue(d.Extender, null) != null)
                {
                    p.SetValue(Extender, p.GetValue(d.Extender, null), null);
                }
            }
            var m = typeof(ThemeBase).GetField("<Measures>k__BackingField", BindingFlags.NonPublic | BindingFlags.Instance);
            m.SetValue(this, m.GetValue(d));
            Extender.AutoHideStripFactory = new BackStripFactory(d.Extender.AutoHideStripFactory);
            Extender.DockPaneStripFactory = new PaneParts();
            Extender.DockPaneCaptionFactory = new PaneParts();
        }

        /// <summary>
        /// The default theme's tab strip and caption are empty placeholders (height 0, no tab
        /// bounds, no hit), on any platform; these draw a tab per content, which a click brings
        /// to front, and the caption with the active content's text.
        /// </summary>
        private class PaneParts : DockPanelExtender.IDockPaneStripFactory, DockPanelExtender.IDockPaneCaptionFactory
        {
            public DockPaneStripBase CreateDockPaneStrip(DockPane pane) { return new Strip(pane); }

            public DockPaneCaptionBase CreateDockPaneCaption(DockPane pane) { return new Caption(pane); }
        }

        private class Strip : DockPaneStripBase
        {
            /// <summary>
            /// Mono leaves a window that was sized 0 (a pane in the closed auto-hide window)
            /// unmapped until its size changes, and a late size message can give the pane its
            /// old size back first; so a pane that shows again is resized once, under Mono only.
            /// </summary>
            public Strip(DockPane pane) : base(pane)
            {
                if (Type.GetType("Mono.Runtime") != null)
                {
                    pane.VisibleChanged += (s, e) =>
                    {
                        if (pane.Visible)
                        {
                            pane.Height++;
                            pane.Height--;
                        }
                    };
                }
            }

            protected override int MeasureHeight() { return Font.Height + 6; }

            protected override void EnsureTabVisible(IDockContent content) { }

            public override GraphicsPath GetOutline(int index) { return new GraphicsPath(); }

            /// <summary>
            /// The library follows focus with Windows hooks, which Mono lacks; its layout bracket
            /// makes the panel take the document that a tab click, Show or Activate brought to
            /// front in the pane as its active document.
            /// </summary>
            protected override void OnRefreshChanges()
            {
                if (DockPane.DockState == DockState.Document && DockPane.ActiveContent != DockPane.DockPanel.ActiveDocument)
                {
                    DockPane.DockPanel.SuspendLayout(true);
                    DockPane.DockPanel.ResumeLayout(true, true);
                }
                Invalidate();
            }

            protected override int HitTest(Point point)
            {
                for (int i = 0; i < Tabs.Count; i++)
                {
                    if (GetTabBounds(Tabs[i]).Contains(point))
                    {
                        return i;
                    }
                }
                return -1;
            }

            protected override Rectangle GetTabBounds(Tab tab)
            {
                int x = 0;
                foreach (Tab t in Tabs)
                {
                    int width = TextRenderer.MeasureText(t.Content.DockHandler.TabText, Font).Width + 12;
                    if (t == tab)
                    {
                        return new Rectangle(x, 0, width, Height);
                    }
                    x += width;
                }
                return Rectangle.Empty;
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                foreach (Tab t in Tabs)
                {
                    Rectangle r = GetTabBounds(t);
                    e.Graphics.FillRectangle(t.Content == DockPane.ActiveContent ? SystemBrushes.Window : SystemBrushes.Control, r);
                    e.Graphics.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
                    TextRenderer.DrawText(e.Graphics, t.Content.DockHandler.TabText, Font, r, SystemColors.ControlText);
                }
            }
        }

        private class Caption : DockPaneCaptionBase
        {
            public Caption(DockPane pane) : base(pane) { }

            protected override int MeasureHeight() { return Font.Height + 6; }

            protected override void OnRefreshChanges() { Invalidate(); }

            protected override void OnPaint(PaintEventArgs e)
            {
                e.Graphics.FillRectangle(DockPane.IsActivated ? SystemBrushes.ActiveCaption : SystemBrushes.InactiveCaption, ClientRectangle);
                TextRenderer.DrawText(e.Graphics, DockPane.CaptionText, Font, ClientRectangle, DockPane.IsActivated ? SystemColors.ActiveCaptionText : SystemColors.InactiveCaptionText, TextFormatFlags.VerticalCenter);
            }
        }

        /// <summary>
        /// The auto-hide strip spans the whole panel; Mono clips no child control to a region, so
        /// the strip is kept at the back, under the side panes, which leave its edges free.
        /// </summary>
        private class BackStripFactory : DockPanelExtender.IAutoHideStripFactory
        {
            private readonly DockPanelExtender.IAutoHideStripFactory inner;

            public BackStripFactory(DockPanelExtender.IAutoHideStripFactory inner)
            {
                this.inner = inner;
            }

            public AutoHideStripBase CreateAutoHideStrip(DockPanel panel)
            {
                AutoHideStripBase strip = inner.CreateAutoHideStrip(panel);
                strip.Layout += (s, e) =>
                {
                    if (strip.Parent != null && strip.Parent.Controls.GetChildIndex(strip) < strip.Parent.Controls.Count - 1)
                    {
                        strip.SendToBack();
                    }
                };
                return strip;
            }
        }
    }
}
