/*
 * Declares an empty public class that has only a parameterless constructor.
 */
using System.Windows.Forms;
using ProManager;
using Assistant;
using ObdaVik.WinForm;

namespace ObdaVik.WinForm.Class
{
    public class SingleY
    {
        public SingleY()
        {
        }
    }
}
