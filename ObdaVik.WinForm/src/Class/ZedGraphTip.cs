using System.Reflection;
using System.Windows.Forms;
using ZedGraph;

namespace ObdaVik.WinForm.SolutionForms
{
    public static class ZedGraphTip
    {
        /// <summary>The control's tool tip of point values (a private field of ZedGraphControl).</summary>
        public static ToolTip toopTip(this ZedGraphControl control)
        {
            return (ToolTip)typeof(ZedGraphControl).GetField("pointToolTip", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(control);
        }
    }
}
