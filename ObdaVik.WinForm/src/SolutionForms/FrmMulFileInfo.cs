/*
 * Edits the display settings of the multi-file curve view: the Y-axis division value, the
 * background and grid colours, and whether the grid is shown. The constructor loads captions, then
 * InitForm fetches a ModMulYConfig from the SingleRectManage and copies it into the controls. The
 * picture boxes act as colour swatches that open the shared ColorDialog. OK copies the controls
 * back into the same config object and saves it through BllMulYConfig; on success it asks the
 * FrmMulCurve to reinitialise its curve and closes. Defaults only refill the controls, and nothing
 * is saved until OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Model.DB.MeterCfg;
using Bll.HisCfg;
using Model.DB;
using Model.DB.HisCfg;
using UIManage;
using System.Resources;

namespace ObdaVik.WinForm.SolutionForms
{
    public partial class FrmMulFileInfo : Form
    {
        private SingleRectManage m_rManage = null;
        private List<ModMeGroupDtl> listCfg = null;
        /// <summary>
        /// This curve form is reinitialised after a successful save.
        /// </summary>
        public FrmMulCurve cr = null;
        /// <summary>
        /// Loaded in InitForm and updated in place by OK. When it is null, the controls keep their
        /// designer values and OK does nothing.
        /// </summary>
        public ModMulYConfig mod = null;
        private ResourceManager m_R = null;
       
        public FrmMulFileInfo(FrmMulCurve cur ,SingleRectManage mr)
        {
            InitializeComponent();
            m_R = new ResourceManager(typeof(FrmMulFileInfo));
            LoadResource();
            // InitForm must come after this assignment because it reads through m_rManage.
            m_rManage = mr;
            cr = cur;
            listCfg = m_rManage.GetMulFilecfgFileInfo();
            InitForm();
            
        }
        public void LoadResource()
        {
            this.Text = m_R.GetString("MulFileInfo");
            this.GroupYsetting.Text = m_R.GetString("GroupYsetting");
            this.lbYGridNumber.Text = m_R.GetString("lbYGridNumber");
            this.GroupCurveSetting.Text = m_R.GetString("GroupCurveSetting");
            this.lbCurveBackColor.Text = m_R.GetString("lbCurveBackColor");
            this.lbGridColor.Text = m_R.GetString("lbGridColor");
            this.isYsingleShowGrid.Text = m_R.GetString("isYsingleShowGrid");
            this.btnOk.Text = m_R.GetString("btnOk");
            this.btnCancel.Text = m_R.GetString("btnCancel");
            this.btnDefault.Text = m_R.GetString("btnDefault");
        }
        public void InitForm()
        {
            mod = m_rManage.GetMulFileConfig();
            if (mod != null)
            {
                tbYSingleRecord.Text = mod.YGrid.ToString();
                // Colours are stored as packed ARGB ints, converted with FromArgb here and with
                // ToArgb in btnOk_Click.
                GridYsingleColor.BackColor = Color.FromArgb(mod.GridColor);
                GraphYsingleBackColor.BackColor = Color.FromArgb(mod.BackColor);
                // ShowGrid uses 0 for shown and any other value for hidden; btnOk_Click writes
                // back 0 or 1 in the same sense.
                if (mod.ShowGrid == 0)
                {
                     isYsingleShowGrid.Checked = true;
                }
                else
                {
                    isYsingleShowGrid.Checked = false;
                }

            }
         }
       
        private void GraphYsingleBackColor_Click(object sender, EventArgs e)
        {
            // Only an OK from the dialog changes the swatch, and the chosen colour is saved only
            // when the form's OK button is pressed.
            if (this.colorDlgBackColor.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                GraphYsingleBackColor.BackColor = this.colorDlgBackColor.Color;
            }
        }      

        private void GridYsingleColor_Click(object sender, EventArgs e)
        {
            if (this.colorDlgBackColor.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                GridYsingleColor.BackColor = this.colorDlgBackColor.Color;

            }
        }

        private void button5_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Without a loaded config there is nothing to update, so the form stays open.
            if (mod == null)
            {
                return;
            }
            mod.GridColor = (GridYsingleColor.BackColor.ToArgb());
            mod.YGrid = int.Parse(tbYSingleRecord.Text);
            mod.ShowGrid = isYsingleShowGrid.Checked ? 0 : 1;
            mod.BackColor = (GraphYsingleBackColor.BackColor.ToArgb());
            // If Update returns false, the form stays open with the edits still in the controls.
            bool ret = BllMulYConfig.Instance().Update(HIS_DB.GetHisSqlConn(), mod);
            if (ret)
            {
                cr.InitCurve();
                this.Close();
                
            }
        }

        private void btnDefault_Click(object sender, EventArgs e)
        {
            // Refills the controls from the default constants and unticks the grid, which OK would
            // then store as ShowGrid 1.
            tbYSingleRecord.Text = Assistant.DEF_MULCURVE_PARA_SETTING.YGRID.ToString();
            GridYsingleColor.BackColor = Color.FromArgb(Assistant.DEF_MULCURVE_PARA_SETTING.GRID_COLOR);
            GraphYsingleBackColor.BackColor = Color.FromArgb(Assistant.DEF_MULCURVE_PARA_SETTING.BACK_COLOR);
            isYsingleShowGrid.Checked = false;

        }

        private void isYsingleShowGrid_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void tbYSingleRecord_KeyPress(object sender, KeyPressEventArgs e)
        {
            HISCurrFun.CheckNumber(sender, e);
        }

        private void tbYSingleRecord_Leave(object sender, EventArgs e)
        {
            try
            {
                // Accepts 1.0 to 100.0 inclusive. For example, 0.5 or 150 shows MsgYErro and
                // resets the box to 10. Empty or non-numeric text throws in double.Parse and takes
                // the same path in the catch.
                if (double.Parse(tbYSingleRecord.Text.Trim()) < 1.0 || double.Parse(tbYSingleRecord.Text.Trim()) > 100.0)
                {
                    MessageBox.Show(m_R.GetString("MsgYErro"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    tbYSingleRecord.Text = "10";
                }
            }
            catch
            {
                MessageBox.Show(m_R.GetString("MsgYErro"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                tbYSingleRecord.Text = "10";
            }
        }


    }
}
