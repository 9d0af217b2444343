using System.Windows.Forms;

namespace Velmeto_RT
{
    /// <summary>
    /// The channel list: a ListView whose rows are rewritten on every timer tick, so it paints
    /// through a back buffer to keep those updates from flickering.
    /// </summary>
    public class ListViewUser : ListView
    {
        public ListViewUser()
        {
            this.DoubleBuffered = true;
        }
    }
}
