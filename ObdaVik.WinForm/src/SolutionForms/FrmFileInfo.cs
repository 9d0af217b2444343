/*
 * Dialog that lets the user edit a record file's curve display settings and its per-channel
 * configuration, then write both back through SingleRectManage. The constructor loads the
 * file-level settings into mod and the channel entries into listCfg. Only one channel is on screen
 * at a time: InitCfg copies an entry into the controls, and SetCfg copies the controls back into
 * the same entry. The previous/next buttons save the shown channel before moving, while the
 * channel combo only loads. OK saves the shown channel, writes listCfg and then mod to the config
 * path built from the record path, and closes only when both writes succeed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using UIManage;
using Assistant;
using Model.DB.MeterCfg;
using Model.DB;
using Model;

namespace ObdaVik.WinForm.SolutionForms
{
    public partial class FrmFileInfo : Form
    {
        /// <summary>
        /// The order matters: m_R must exist before LoadResource, m_rManage before InitForm and
        /// GetcfgFileInfo, and listCfg before InitCfg. Both the channel list and ListRect[0] need
        /// at least one entry, or the index 0 lookups throw.
        /// </summary>
        public FrmFileInfo(FrmCurve cur, SingleRectManage mr,bool IsPercent)
        {
            InitializeComponent();

            // Control texts are looked up in resources tied to this form type, so each key below
            // is either a control name or a message key.
            m_R = new System.Resources.ResourceManager(typeof(FrmFileInfo));
            LoadResource();

            m_rManage = mr;
            cr = cur;
            InitForm(IsPercent);
            listCfg = m_rManage.GetcfgFileInfo();
            InitCfg(0);
            BandChlInfo();
            // Setting the index raises SelectedIndexChanged, which loads entry 0 again and sets
            // CurrrentCfgIndex to 0. The combo must already hold the items added by BandChlInfo.
            cmbChlInfo.SelectedIndex = 0;
        }

        SingleRectManage m_rManage = null;
        System.Resources.ResourceManager m_R = null;
        /// <summary>
        /// Replaces the designer texts with resource strings keyed mostly by each control's own
        /// name. A key absent from the resources makes GetString return null for that control.
        /// </summary>
        public void LoadResource()
        {
            //窗体基本信息
            this.Text = m_R.GetString("FileInfo");

            //曲线属性信息
            GroupYShowMode.Text = m_R.GetString("GroupYShowMode");
            GroupXGrid.Text = m_R.GetString("GroupXGrid");
            lbspan.Text = m_R.GetString("lbspan");
            lbCurveBackColor.Text = m_R.GetString("lbCurveBackColor");
            lbGridColor.Text = m_R.GetString("lbGridColor");

            //通道曲线组态信息
            GroupCurveSet.Text = m_R.GetString("GroupCurveSet");
            lbChNO.Text = m_R.GetString("lbChNO");
            lbChName.Text = m_R.GetString("lbChName");
            lbChTag.Text = m_R.GetString("lbChTag");
            lbChDesc.Text = m_R.GetString("lbChDesc");
            lbUnit.Text = m_R.GetString("lbUnit");
            lbColor.Text = m_R.GetString("lbColor");
            lbSample.Text = m_R.GetString("lbSample");
            lbDecimal.Text = m_R.GetString("lbDecimal");
            lbUserDef.Text = m_R.GetString("lbUserDef");
            lbHigh.Text = m_R.GetString("lbHigh");
            lbLow.Text = m_R.GetString("lbLow");
            btnLast.Text = m_R.GetString("btnLast");
            btnNext.Text = m_R.GetString("btnNext");

            //文件信息
            GroupFileInfo.Text = m_R.GetString("GroupFileInfo");
            lbRecPath.Text = m_R.GetString("lbRecPath");
            lbFileName.Text = m_R.GetString("lbFileName");
            lbRtime.Text = m_R.GetString("lbRtime");
            lbspan.Text = m_R.GetString("lbspan");

            btnDefault.Text = m_R.GetString("btnDefault");
            btnOk.Text = m_R.GetString("btnOk");
            btnCancel.Text = m_R.GetString("btnCancel");

        }
        /// <summary>
        /// 初始化窗体
        /// </summary>
        public void InitForm(bool isPercent)
        {
            // When mod is null, none of the curve boxes are filled and the designer defaults stay.
            mod = m_rManage.GetfileConfig();
            // The Y range and Y division boxes can be edited only when the caller passes true.
            if (isPercent)
            {
                GroupYShowMode.Enabled = true;
            }
            else
                GroupYShowMode.Enabled = false;

            if (mod != null)
            {
                //拿到文件记录基本信息
                txtYSingleRecord.Text = mod.YGrid.ToString();
                txtXSingleRecord.Text = mod.XGrid.ToString();
                txtRectPath.Text = mod.RectPath;
                GridYsingleColor.BackColor = Color.FromArgb(mod.GridColor);
                GraphYsingleBackColor.BackColor = Color.FromArgb(mod.BackColor);
                txtFileName.Text = mod.RecordName;
                // The Y range comes from the first record's meDataMain rather than from mod, and
                // btnOk writes it back to the same place.
                txtYMin.Text = m_rManage.ListRect[0].meDataMain.YMin.ToString();//获取基准坐标
                txtYMax.Text = m_rManage.ListRect[0].meDataMain.YMax.ToString();//获取基准坐标
                // Shows the whole span as begin time, then "-->", then end time, in a label inside
                // the hidden file info group.
                lbRecordTime.Text = mod.AllBeginTime + "-->" + mod.AllEndTime;
                if (mod.ShowGrid == (int)ShowGrid.YesGrid)
                {
                    chbYsingleShowGrid.Checked = true;
                }
                else
                {
                    chbYsingleShowGrid.Checked = false;
                }
            }
        }

        /// <summary>
        /// Copies the on-screen channel back into listCfg[index]. All parsing is done before the
        /// first assignment, so a bad number leaves the entry unchanged.
        /// </summary>
        public void SetCfg(int index)
        {
            // Channel number and decimals are parsed as Int16, so they must fit in -32768 to 32767
            // even though they are stored as int.
            int chNo = (int)Int16.Parse(txtChNo.Text);
            int aiSample = int.Parse(txtAISample.Text);
            int decimals = (int)Int16.Parse(txtDecimal.Text);
            // An empty or non-numeric range box throws FormatException here, before anything is
            // assigned.
            double rangeL = Convert.ToDouble(txtLrange.Text.Trim());
            double rangeH = Convert.ToDouble(txtHrange.Text.Trim());
            listCfg[index].HisChlNum = chNo;
            listCfg[index].RlyChlName = txtChName.Text;
            listCfg[index].Tag = txtTag.Text;
            listCfg[index].ChlDesc = txtDesc.Text;
            listCfg[index].Unit = cmbUnit.Text;
            // The colour is stored as the signed ARGB integer in decimal text: opaque red
            // 0xFFFF0000 is saved as "-65536". InitCfg turns it back with int.Parse and
            // Color.FromArgb.
            listCfg[index].ChlColor = picColorChanel.BackColor.ToArgb().ToString();
            listCfg[index].AISample = aiSample;
            listCfg[index].Decimals = decimals;
            listCfg[index].ChlUserInfo = txtUserDef.Text;
            listCfg[index].ChlRangeL = rangeL;
            listCfg[index].ChlRangeH = rangeH; 
        }

        /// <summary>
        /// Saves the channel on screen (SetCfg). On text that is not a number the wait form is
        /// hidden, the error is shown, nothing is saved and false is returned.
        /// </summary>
        private bool SaveShownCfg()
        {
            try
            {
                SetCfg(CurrrentCfgIndex);
                return true;
            }
            catch (FormatException)
            {
                _wait.Hide();
                MessageBox.Show(m_R.GetString("MsgErro"), m_R.GetString("MsgTip"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return false;
            }
        }

        /// <summary>
        /// Copies listCfg[index] into the controls; index must lie within the list.
        /// </summary>
        public void InitCfg(int index)
        {
            txtChNo.Text = listCfg[index].HisChlNum.ToString();
            txtChName.Text = listCfg[index].RlyChlName;
            txtTag.Text = listCfg[index].Tag;
            txtDesc.Text = listCfg[index].ChlDesc;
            cmbUnit.Text = listCfg[index].Unit;
            picColorChanel.BackColor = Color.FromArgb(int.Parse(listCfg[index].ChlColor));
            txtAISample.Text = listCfg[index].AISample.ToString();
            txtDecimal.Text = listCfg[index].Decimals.ToString();
            txtUserDef.Text = listCfg[index].ChlUserInfo;
            // Ranges are shown with as many decimals as the entry's Decimals, so 100 with Decimals
            // 2 gives "100.00".
            txtHrange.Text = listCfg[index].ChlRangeH.ToString("F" + listCfg[index].Decimals.ToString());
            txtLrange.Text = listCfg[index].ChlRangeL.ToString("F" + listCfg[index].Decimals.ToString());

            // Snapshots of the loaded texts, which the Leave handlers of the range and decimals
            // boxes put back after a rejected entry.
            oRangeH = txtHrange.Text;
            oRangeL = txtLrange.Text;
            Decimals = txtDecimal.Text;
        }

        /// <summary>
        /// Fills the combo with channel numbers from the first record's list. The combo index is
        /// used directly as an index into listCfg, so both lists must share order and count.
        /// </summary>
        public void BandChlInfo()
        {

            for (int i = 0; i < m_rManage.ListRect[0].mRectInfoList.Count; i++)
            {
                cmbChlInfo.Items.Add(m_rManage.ListRect[0].mRectInfoList[i].HisChlNum.ToString());
            }
        }

        #region 颜色设置
        /// <summary>
        /// 背景色设置
        /// </summary>
        private void GraphYsingleBackColor_Click(object sender, EventArgs e)
        {
            if (colorDlgBackColor.ShowDialog() == DialogResult.OK)
            {
                GraphYsingleBackColor.BackColor = colorDlgBackColor.Color;
            }
        }

        /// <summary>
        /// 网格色设置
        /// </summary>
        private void GridYsingleColor_Click(object sender, EventArgs e)
        {
            if (colorDlgBackColor.ShowDialog() == DialogResult.OK)
            {
                GridYsingleColor.BackColor = colorDlgBackColor.Color;
            }
        }
        /// <summary>  
        /// 通道颜色设置
        /// </summary>
        private void ColorChanel_Click(object sender, EventArgs e)
        {
            if (colorDlgBackColor.ShowDialog() == DialogResult.OK)
            {
                picColorChanel.BackColor = colorDlgBackColor.Color;
            }
        }
        #endregion

        #region 基本事件
        /// <summary>
        /// Index into listCfg of the channel on screen. SetCfg and the navigation buttons rely on
        /// it matching what the controls show.
        /// </summary>
        private int CurrrentCfgIndex = 0;//通道组态存储索引
        /// <summary>
        /// File-level curve settings from GetfileConfig. InitForm reads them, and btnOk changes
        /// them in place before writing them.
        /// </summary>
        Model.DB.MeterCfg.ModMeDataMain mod=null;
        List<RectInfo> listCfg = null;//组态接收容器
        
        /// <summary>
        /// 参数发送配置界面上一通道参数
        /// </summary>
        private void btnLast_Click(object sender, EventArgs e)
        {
            // Nothing moves if the shown channel cannot be parsed, so the user stays on it to
            // correct it.
            if (!SaveShownCfg())
                return;
            CurrrentCfgIndex--;
            if (CurrrentCfgIndex > -1)
            {
                InitCfg(CurrrentCfgIndex);
                // With a drop-down list, setting Text selects a matching item. A change of index
                // raises SelectedIndexChanged, which loads the entry at that combo index.
                cmbChlInfo.Text = (CurrrentCfgIndex + 1).ToString();
            }
            else
            {
                // Stepping back from the first entry wraps to the last: with 4 entries, index 0
                // becomes -1 and then 3.
                CurrrentCfgIndex = listCfg.Count - 1;
                InitCfg(CurrrentCfgIndex);
                cmbChlInfo.Text = (CurrrentCfgIndex + 1).ToString();
            }
        }
        /// <summary>
        /// 参数发送配置界面下一通道参数
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            if (!SaveShownCfg())
                return;
            CurrrentCfgIndex++;
            if (CurrrentCfgIndex < listCfg.Count)
            {
                InitCfg(CurrrentCfgIndex);
                cmbChlInfo.Text = (CurrrentCfgIndex + 1).ToString();
            }
            else
            {
                // Stepping past the last entry wraps to the first: with 4 entries, index 3 becomes
                // 4 and then 0.
                CurrrentCfgIndex = 0;
                InitCfg(CurrrentCfgIndex);
                cmbChlInfo.Text = (CurrrentCfgIndex + 1).ToString();
            }
        }
        /// <summary>
        /// Busy indicator shown by btnOk. SaveShownCfg's error path and the exits of btnOk hide it.
        /// </summary>
        public WaitForm _wait = new WaitForm();
        /// <summary>
        /// 文件信息配置界面确定按钮
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            _wait.Show("正在更新文件组态信息...");

            // If the shown channel fails to parse, SaveShownCfg has already hidden the wait form,
            // and the dialog stays open.
            if (!SaveShownCfg()) //保存最后通道信息修改
                return;
            // The path is the record path text followed directly by the config path constant.
            // UpdateCfg runs even when mod is null, because && evaluates it first. If it fails or
            // mod is null, the dialog stays open with listCfg already holding the edits.
            if (m_rManage.UpdateCfg(listCfg, txtRectPath.Text+ HIS_DB.METER_CONFIG_PATH) && mod != null)
            {
                //更新基本参数 
                mod.GridColor = GridYsingleColor.BackColor.ToArgb();
                // Both grid boxes must hold whole numbers for Convert.ToInt32.
                mod.YGrid = Convert.ToInt32(txtYSingleRecord.Text);
                mod.XGrid = Convert.ToInt32(txtXSingleRecord.Text);
                if (chbYsingleShowGrid.Checked == true)
                {
                    mod.ShowGrid = (int)ShowGrid.YesGrid;
                }
                else
                    mod.ShowGrid = (int)ShowGrid.NoGrid;

                mod.BackColor = GraphYsingleBackColor.BackColor.ToArgb();
                // The Y range is written into the manager's first record before updateMeDataYcfg
                // runs, so it stays changed in memory even if that write fails.
                m_rManage.ListRect[0].meDataMain.YMin = double.Parse(txtYMin.Text.Trim());//坐标起始设置
                m_rManage.ListRect[0].meDataMain.YMax = double.Parse(txtYMax.Text.Trim());//坐标范围最大设置
                // Only a successful second write sets DialogResult to OK and closes the form.
                if (m_rManage.updateMeDataYcfg(mod, txtRectPath.Text + HIS_DB.METER_CONFIG_PATH))
                {
                    this.DialogResult = DialogResult.OK;//更新基本记录信息
                    _wait.Hide();
                    this.Close();
                }
            }
            // Reached after Close as well as on each failure path that did not return early, so
            // the wait form is hidden in every such case.
            _wait.Hide();
        }

        /// <summary>
        /// 配置界面基本信息恢复默认
        /// </summary>
        private void btnDefault_Click(object sender, EventArgs e)
        {
            // Resets only the curve settings group; the channel fields and listCfg are untouched.
            txtYSingleRecord.Text = DEF_MULCURVE_PARA_SETTING.YGRID.ToString();
            txtXSingleRecord.Text = DEF_MULCURVE_PARA_SETTING.XGRID.ToString();
            GridYsingleColor.BackColor = Color.FromArgb(DEF_MULCURVE_PARA_SETTING.GRID_COLOR);
            GraphYsingleBackColor.BackColor = Color.FromArgb(DEF_MULCURVE_PARA_SETTING.BACK_COLOR);
            chbYsingleShowGrid.Checked = false;
            txtYMax.Text = DEF_MULCURVE_PARA_SETTING.YMax.ToString();
            txtYMin.Text = DEF_MULCURVE_PARA_SETTING.YMin.ToString();
        }
        #endregion

        #region 各类输入过滤
        /// <summary>
        /// Y栅格 整数
        /// </summary>
        private void txtYSingleRecord_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Filtering of typed characters is left to HISCurrFun. Both grid boxes use this
            // filter, while the Y range boxes use CheckNumber and the channel range boxes use
            // TextBox_KeyPress2.
            HISCurrFun.TextBox_KeyPress(sender, e);
        }

        /// <summary>
        /// X轴时间栅格
        /// </summary>
        private void txtXSingleRecord_KeyPress(object sender, KeyPressEventArgs e)
        {
            HISCurrFun.TextBox_KeyPress(sender, e);
        }

        private void txtYMin_KeyPress(object sender, KeyPressEventArgs e)
        {
            HISCurrFun.CheckNumber(sender, e);
        }

        private void txtYMax_KeyPress(object sender, KeyPressEventArgs e)
        {
            HISCurrFun.CheckNumber(sender, e);
        }

        private void txtHrange_KeyPress(object sender, KeyPressEventArgs e)
        {
            //量程范围校验
            HISCurrFun.TextBox_KeyPress2(sender, e);
        }

        private void txtLrange_KeyPress(object sender, KeyPressEventArgs e)
        {
            //量程范围校验
            HISCurrFun.TextBox_KeyPress2(sender, e);
        }
        #endregion

        #region 取消按钮

        /// <summary>
        /// Closes without writing anything to the config file. Edits already copied into listCfg by
        /// the navigation buttons are not saved from here.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
            this.Dispose();
        }
        #endregion

        /// <summary>
        /// Unlike the buttons, choosing a channel here does not save the shown one first, so
        /// unsaved edits on it are replaced.
        /// </summary>
        private void cmbChlInfo_SelectedIndexChanged(object sender, EventArgs e)
        {
            InitCfg(cmbChlInfo.SelectedIndex);
            CurrrentCfgIndex = cmbChlInfo.SelectedIndex;
        }

        private void txtYMax_Leave(object sender, EventArgs e)
        {
            //验证输入合法性
            try
            {
                // Accepts a maximum up to 100 that is above the minimum. Otherwise, or if either
                // box fails to parse, the box is reset to "100" and refocused. With minimum 1,
                // entering 0.5 fails the second check and becomes 100.
                if (double.Parse(txtYMax.Text.Trim()) > 100)
                {
                    MessageBox.Show(m_R.GetString("MsgErro"), m_R.GetString("MsgTip"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    txtYMax.Text = "100";
                    txtYMax.Focus();
                    return;
                }
            
                if (double.Parse(txtYMax.Text.Trim()) <= double.Parse(txtYMin.Text.Trim()))
                {
                    MessageBox.Show(m_R.GetString("MsgErro"), m_R.GetString("MsgTip"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    txtYMax.Text = "100";
                    txtYMax.Focus();
                    return;
                }
            }
            catch
            {
                MessageBox.Show(m_R.GetString("MsgErro"), m_R.GetString("MsgTip"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                txtYMax.Text = "100";
                txtYMax.Focus();
            }
        }

        private void txtYMin_Leave(object sender, EventArgs e)
        {
            //验证输入合法性
            try
            {
                // The minimum must be at least 0 and below the maximum. A failed check, or
                // unparsable text in either box, resets it to "0". With maximum 100, entering 150
                // fails the second check.
                if (double.Parse(txtYMin.Text.Trim()) < 0)
                {
                    MessageBox.Show(m_R.GetString("MsgErro"), m_R.GetString("MsgTip"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    txtYMin.Text = "0";
                    txtYMin.Focus();
                    return;
                }

                if (double.Parse(txtYMin.Text.Trim()) >= double.Parse(txtYMax.Text.Trim()))
                {
                    MessageBox.Show(m_R.GetString("MsgErro"), m_R.GetString("MsgTip"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    txtYMin.Text = "0";
                    txtYMin.Focus();
                    return;
                }
            }
            catch
            {
                MessageBox.Show(m_R.GetString("MsgErro"), m_R.GetString("MsgTip"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                txtYMin.Text = "0";
                txtYMin.Focus();
            }
        }

        private void txtUserDef_Leave(object sender, EventArgs e)
        {
            // Length is checked on the trimmed text but cut on the untrimmed text, so leading
            // spaces count toward the 15 kept characters. A trimmed length over 15 means at least
            // 16 characters, so Substring stays in range.
            if (txtUserDef.Text.Trim().Length > 15)
            {
                MessageBox.Show(m_R.GetString("MsgErro2"), m_R.GetString("MsgTip"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                txtUserDef.Text = txtUserDef.Text.Substring(0, 15);
                txtUserDef.Focus();
            }
        }

        private void txtYSingleRecord_Leave(object sender, EventArgs e)
        {
            //验证输入合法性
            try
            {
                // The Y division accepts 1 to 100 inclusive, parsed as a double. Anything outside
                // that range, or unparsable, becomes "10".
                if (double.Parse(txtYSingleRecord.Text.Trim()) < 1)
                {
                    MessageBox.Show(m_R.GetString("MsgYGrid"), m_R.GetString("MsgTip"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    txtYSingleRecord.Text = "10";
                    txtYSingleRecord.Focus();
                    return;
                }

                if (double.Parse(txtYSingleRecord.Text.Trim()) > 100)
                {
                    MessageBox.Show(m_R.GetString("MsgYGrid"), m_R.GetString("MsgTip"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    txtYSingleRecord.Text = "10";
                    txtYSingleRecord.Focus();
                    return;
                }
            }
            catch
            {
                MessageBox.Show(m_R.GetString("MsgYGrid"), m_R.GetString("MsgTip"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                txtYSingleRecord.Text = "10";
                txtYSingleRecord.Focus();
            }
        }

        private void txtUserDef_KeyPress(object sender, KeyPressEventArgs e)
        {
            
        }

        /// <summary>
        /// Restore values set by InitCfg; Decimals holds the text, not a number.
        /// </summary>
        string oRangeH = "";
        string oRangeL = "";
        string Decimals = "";

        private void txtHrange_Leave(object sender, EventArgs e)
        {
            try
            {
                // Only equality is rejected, compared as float. "10" against "10.0" fails, while a
                // high value below the low one passes. If either box does not parse, the high box
                // goes back to its loaded text.
                if (float.Parse(txtHrange.Text) == float.Parse(txtLrange.Text))
                {
                    MessageBox.Show("量程上限和下限不能相等！",m_R.GetString("MsgTip"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    txtHrange.Focus();
                    txtHrange.Text = oRangeH;
                    return;
                }
            }
            catch
            {
                MessageBox.Show("请输入正确的数值！", m_R.GetString("MsgTip"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                txtHrange.Text = oRangeH;
                txtHrange.Focus();
            }
        }

        private void txtLrange_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same check run from the low box; here a failure restores the low box instead.
                if (float.Parse(txtHrange.Text) == float.Parse(txtLrange.Text))
                {
                    MessageBox.Show("量程上限和下限不能相等！",m_R.GetString("MsgTip"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    txtLrange.Focus();
                    txtLrange.Text = oRangeL;
                    return;
                }
            }
            catch
            {
                MessageBox.Show("请输入正确的数值！", m_R.GetString("MsgTip"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                txtLrange.Focus();
                txtLrange.Text = oRangeL;
            }
        }

        private void txtDecimal_Leave(object sender, EventArgs e)
        {
            try
            {
                // Decimal places must be 0 to 4, or the loaded text is put back. The range boxes
                // keep their old format until InitCfg runs again.
                if (int.Parse(txtDecimal.Text.Trim()) < 0 || int.Parse(txtDecimal.Text.Trim()) > 4)
                {
                    MessageBox.Show("小数位数为范围为0～4,请重新输入！", m_R.GetString("MsgTip"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    txtDecimal.Focus();
                    txtDecimal.Text = Decimals;
                    return;

                }
            }
            catch
            {
                MessageBox.Show("小数位数为范围为0～4,请重新输入！", m_R.GetString("MsgTip"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                txtDecimal.Text = Decimals;
                txtDecimal.Focus();


            }
        }



        public FrmCurve cr = null;

    }
}
