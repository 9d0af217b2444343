/*
 * Dialog that edits the display settings of a SingleRectManage. The constructor copies
 * MulInfo.ViewModel and MulInfo.ShowModel into the radio buttons, and OK writes the checked
 * buttons back into that same MulInfo object and sets DialogResult to OK. The records-per-page
 * value is kept in Properties.Settings.Default.PageCount rather than in MulInfo: Load shows it,
 * leaving the text box range-checks it, and OK parses and saves it. Cancel only closes with
 * DialogResult.Cancel, but any reset made when the text box lost focus has already been saved.
 */
using System;
using System.Windows.Forms;
using Assistant;
using UIManage;
using Manager;
using Model.DB;

namespace ObdaVik.WinForm.SolutionForms
{
    public partial class FrmMulSet : Form
    {

        /// <summary>
        /// 单矩形面板对象
        /// </summary>
        public UIManage.SingleRectManage m_RManger = null;

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="manage"></param>
        public FrmMulSet(UIManage.SingleRectManage manage)
        {
            InitializeComponent();
            // The manager must be stored before InitForms, which reads its MulInfo; a null manager
            // makes InitForms throw.
            m_RManger = manage;
            InitForms();
            this.btnOK.Focus();
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        public void InitForms()
        {
            // ViewModel 0 selects paged view, and any other value selects the one-screen button,
            // which the designer hides along with its group box.
            if (m_RManger.MulInfo.ViewModel == 0)
            {
                this.rdoMulPage.Checked = true;
            }
            else
            {
                this.rdoOnePage.Checked = true;
            }

            // These three checks are independent; if ShowModel matches none of them, the designer
            // default rdoTag stays checked. Checking one button in groupBox3 unchecks the others.
            if (m_RManger.MulInfo.ShowModel == ShowModel.DefineShow)
            {
                this.rdoDef.Checked = true;
            }

            if (m_RManger.MulInfo.ShowModel == ShowModel.DescriptShow)
            {
                this.rdoDesc.Checked = true;
            }

            if (m_RManger.MulInfo.ShowModel == ShowModel.TaggeShow)
            {
                this.rdoTag.Checked = true;
            }

        }


        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Every non-paged choice is stored as 1, so a ViewModel of, say, 2 read by InitForms
            // is written back as 1.
            if (this.rdoOnePage.Checked)
            {
                m_RManger.MulInfo.ViewModel = 1;
            }
            else
            {
                m_RManger.MulInfo.ViewModel = 0;
            }
            // Only one button in groupBox3 can be checked at a time, so at most one of these
            // assignments runs.
            if (this.rdoDef.Checked)
            {
                m_RManger.MulInfo.ShowModel = ShowModel.DefineShow;
            }
            if (this.rdoDesc.Checked)
            {
                m_RManger.MulInfo.ShowModel = ShowModel.DescriptShow;
            }
            if (this.rdoTag.Checked)
            {
                m_RManger.MulInfo.ShowModel = ShowModel.TaggeShow;
            }
            // int.Parse does no range check; the 360–3600 rule is applied only in
            // txtPageCount_Leave. Text that is not an integer throws here.
            Properties.Settings.Default.PageCount = int.Parse(this.txtPageCount.Text.ToString());
            Properties.Settings.Default.Save();
            // Setting DialogResult on a form shown with ShowDialog closes it, so no Close call is
            // needed.
            this.DialogResult = DialogResult.OK;
        }

        private void FrmMulSet_Activated(object sender, EventArgs e)
        {
            // Focus returns to OK on every activation, not only when the form is constructed.
            this.btnOK.Focus();
        }

        private void txtPageCount_Leave(object sender, EventArgs e)
        {
            try
            {
                // The accepted range is 360 to 3600 inclusive. "3600" returns at once, "359" takes
                // the else branch, and "abc" makes int.Parse throw and reaches the catch.
                if (int.Parse(this.txtPageCount.Text.Trim()) >= 360 && int.Parse(this.txtPageCount.Text.Trim()) <= 3600)
                {
                    return;
                }
                else
                {
                    MessageBox.Show("曲线每页显示记录数为360～3600之间整数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.txtPageCount.Clear();
                    this.txtPageCount.Text = "1800";
                    // The fallback value 1800 is saved to settings immediately, so it persists
                    // even if the dialog is then cancelled.
                    Properties.Settings.Default.PageCount = 1800;
                    Properties.Settings.Default.Save();
                    this.txtPageCount.Focus();
                    return;
                }
            }
            catch
            {
                MessageBox.Show("曲线每页显示记录数为360～3600之间的整数，请重新输入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtPageCount.Clear();
                this.txtPageCount.Text = "1800";
                Properties.Settings.Default.PageCount = 1800;
                Properties.Settings.Default.Save();
                this.txtPageCount.Focus();
            }
        }

        private void FrmMulSet_Load(object sender, EventArgs e)
        {
            // Load runs after the constructor, so the saved value replaces the designer default of
            // 3600.
            this.txtPageCount.Text = Properties.Settings.Default.PageCount.ToString();
        }

    }

}
