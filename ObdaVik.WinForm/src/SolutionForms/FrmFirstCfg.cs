/*
 * Creates the borderless first-run notice form; the constructor only applies the designer layout.
 */
using System.Windows.Forms;

namespace ObdaVik.WinForm.SolutionForms
{
    public partial class FrmFirstCfg : Form
    {
        public FrmFirstCfg()
        {
            InitializeComponent();
            
        }
    }
}
