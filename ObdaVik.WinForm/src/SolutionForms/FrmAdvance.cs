/*
 * Edits a meter's communication settings (history and real-time read delays, retry count and
 * default sample interval) in a small dialog. The constructor stores the passed ModMeterInfo and
 * FrmRectInfo, then loads localized captions. On Load the controls are filled from the model,
 * except that MR3000, MR4000 and MR5000 devices show 5 for both delays. Each text box is filtered
 * on KeyPress and range-checked on Leave, which resets bad entries to 2. Confirm parses the four
 * controls back into the ModMeterInfo and closes; Cancel closes without writing anything.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Assistant;
using Manager;
using Model.DB;
using Model.DB.MeterCfg;
using System.Resources;

namespace ObdaVik.WinForm.SolutionForms
{
    public partial class FrmAdvance : Form
    {
        /// <summary>
        /// Replaced by the constructor argument; Confirm writes the edited values into whichever
        /// object this holds.
        /// </summary>
        private ModMeterInfo _modMeterInfo = new ModMeterInfo();
        private ResourceManager m_R = null;
        /// <summary>
        /// Supplies isCreatRect and DevType, which are read only in FrmAdvance_Load.
        /// </summary>
        private FrmRectInfo m_frm = null;

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="modMeterInfo"></param>
        public FrmAdvance(ModMeterInfo modMeterInfo,FrmRectInfo frm)
        {
            // Must run before LoadResource, which assigns captions to controls that
            // InitializeComponent creates.
            InitializeComponent();
            m_frm = frm;
            _modMeterInfo = modMeterInfo;
            
            // Looks up strings in the FrmAdvance resources, both for captions and later for the
            // validation messages.
            m_R = new ResourceManager(typeof(FrmAdvance));
            LoadResource();
        }
        #endregion
        #region 窗体事件
        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmAdvance_Load(object sender, EventArgs e)
        {
            // Item "4" is the starting choice; the Text assignment below replaces it with the
            // model's retry count when that count matches a list item.
            this.cmbReSendTimes.SelectedIndex = 3;
            //显示极致仪延时
            if (m_frm.isCreatRect)
            {
                // Both isCreatRect branches apply the same rule. These device types, compared
                // case-insensitively through ToUpper, show 5 for both delays; any other type shows
                // the model's DelayTime and RealDataDelay.
                if (m_frm.DevType.ToUpper() == "MR3000" || m_frm.DevType.ToUpper() == "MR4000" || m_frm.DevType.ToUpper() == "MR5000")
                {
                    this.tbReadDelay.Text = "5";
                    this.tbReadRealDataDelay.Text = "5"; ;
                }
                else
                {
                    this.tbReadDelay.Text = _modMeterInfo.DelayTime.ToString();
                    this.tbReadRealDataDelay.Text = _modMeterInfo.RealDataDelay.ToString(); ;
                }
            }
            else
            {

                if (m_frm.DevType.ToUpper() == "MR3000" || m_frm.DevType.ToUpper() == "MR4000" || m_frm.DevType.ToUpper() == "MR5000")
                {
                    this.tbReadDelay.Text = "5";
                    this.tbReadRealDataDelay.Text = "5"; ;
                }
                else
                {
                    this.tbReadDelay.Text = _modMeterInfo.DelayTime.ToString();
                    this.tbReadRealDataDelay.Text = _modMeterInfo.RealDataDelay.ToString(); ;
                }
            }

            this.cmbReSendTimes.Text= _modMeterInfo.ReSendTime.ToString();
            this.tbDef.Text = _modMeterInfo.DefSample.ToString();
        }
        /// <summary>
        ///  加载多语言资源
        /// </summary>
        public void LoadResource()
        {
            // Each caption is looked up by the control's name. ResourceManager.GetString returns
            // null for a missing key, which leaves that caption empty.
            this.Text = m_R.GetString("FrmAdvance");
            this.GroupPara.Text = m_R.GetString("GroupPara");
            this.lblRetryTimes.Text = m_R.GetString("lblRetryTimes");
            this.lblReadHis.Text = m_R.GetString("lblReadHis");
            this.lblReadDely.Text = m_R.GetString("lblReadDely");
            this.lblSample.Text = m_R.GetString("lblSample");
            this.btnCancel.Text = m_R.GetString("btnCancel");
            this.btConfirm.Text = m_R.GetString("btConfirm");
        }
        /// <summary>
        /// 确定按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btConfirm_Click(object sender, EventArgs e)
        {
           

            // Convert.ToInt16 throws on non-numeric or out-of-range text. Clicking the button
            // moves focus first, so the focused box's Leave check resets bad text to 2 before this
            // runs.
            _modMeterInfo.DelayTime = System.Convert.ToInt16(this.tbReadDelay.Text.ToString());
            _modMeterInfo.RealDataDelay = System.Convert.ToInt16(this.tbReadRealDataDelay.Text.ToString());
            _modMeterInfo.DefSample = System.Convert.ToInt32(this.tbDef.Text.ToString());
            _modMeterInfo.ReSendTime = System.Convert.ToInt16(this.cmbReSendTimes.Text);

            this.Close();
        }
        /// <summary>
        /// 取消按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // _modMeterInfo is left untouched, so no edit reaches the model.
            this.Close();
            this.Dispose();
        }
        #endregion
        /// <summary>
        /// 采样间隔控制格式为数字，并且为1到20000
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbDef_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keystroke filtering is delegated; the 1 to 20000 range is enforced in tbDef_Leave.
            HISCurrFun.CheckNumber(sender, e);
        }
        /// <summary>
        /// 采样间隔
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbDef_Leave(object sender, EventArgs e)
        {
            try
            {
                // Accepts 1 to 20000 inclusive. For example, 25000 fails the test, shows
                // MsgDefspan and resets the box to 2. Empty or non-numeric text makes int.Parse
                // throw and takes the same path in the catch.
                if (int.Parse(this.tbDef.Text) >= 1 && int.Parse(this.tbDef.Text) <= 20000) { }
                else
                {
                    MessageBox.Show(m_R.GetString("MsgDefspan"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.tbDef.Text = "2";
                }
            }
            catch
            {
                MessageBox.Show(m_R.GetString("MsgDefspan"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.tbDef.Text = "2";
            }
        }
        /// <summary>
        /// 延时控制格式为数字，并且为1到50
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbReadDelay_KeyPress(object sender, KeyPressEventArgs e)
        {
            HISCurrFun.CheckNumber(sender, e);
        }
        /// <summary>
        /// 数值范围1到50
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbReadDelay_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same pattern with the range 1 to 50 and the message MsgDefdelay: typing 60 or
                // leaving the box empty resets it to 2.
                if (int.Parse(this.tbReadDelay.Text) >= 1 && int.Parse(this.tbReadDelay.Text) <= 50) { }
                else
                {
                    MessageBox.Show(m_R.GetString("MsgDefdelay"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.tbReadDelay.Text = "2";
                }
            }
            catch
            {
                MessageBox.Show(m_R.GetString("MsgDefdelay"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.tbReadDelay.Text = "2";
            }
        }
        private void tbReadRealDataDelay_KeyPress(object sender, KeyPressEventArgs e)
        {
            HISCurrFun.CheckNumber(sender, e); 
        }

        private void tbReadRealDataDelay_Leave(object sender, EventArgs e)
        {
            try
            {
                // The real-time delay uses the same 1 to 50 range as the history delay, with its
                // own MsgDefRealdelay message.
                if (int.Parse(this.tbReadRealDataDelay.Text) >= 1 && int.Parse(this.tbReadRealDataDelay.Text) <= 50) { }
                else
                {
                    MessageBox.Show(m_R.GetString("MsgDefRealdelay"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.tbReadRealDataDelay.Text = "2";
                }
            }
            catch
            {
                MessageBox.Show(m_R.GetString("MsgDefRealdelay"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.tbReadRealDataDelay.Text = "2";
            }
        }

        
     
    }
}
