// Stand-in for a DockPanelSuite theme package (none is served): a theme made of the parts of the
// library's internal default theme, taken by reflection. DockPanel shows no content until its
// Theme is set; the main form sets this one.
using System;
using System.Reflection;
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
