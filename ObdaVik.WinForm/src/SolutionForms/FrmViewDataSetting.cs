/*
 * Lets the user pick a time window inside a data set's full range (AllBeginTime to AllEndTime), a
 * record interval, a page size and a channel-name mode, and writes the result back into the shared
 * m_mod object. One constructor, taking the file-info form, fills the pickers through InitForms.
 * The other, taking the curve form, calls InitRdoBox and then InitForms2. Each end of the window
 * is shown three ways: a date picker, a time picker, and a track bar whose value is seconds after
 * AllBeginTime. The ret flag keeps a programmatic update of one view from feeding back into the
 * others. btnOK_Click validates the window, checks the record count against MaxCurveCount and only
 * then sets DialogResult.OK.
 */
using System;
using System.Windows.Forms;

namespace ObdaVik.WinForm.SolutionForms
{
    /// <summary>
    /// 历史数据查看：浏览配置窗体
    /// </summary>
    public partial class FrmViewDataSetting : Form
    {
        /// <summary>
        /// 历史归档数据查看：浏览配置窗体
        /// </summary>
        /// <param name="_mod">数据实体</param>
        /// <param name="_single">视图列集合</param>
        public FrmViewDataSetting(Model.DB.MeterCfg.ViewMeDataMain _mod, FrmSingleFileInfoMange _single)
        {
            // Designer setup must come first, and m_Rm must exist before LoadResource, which reads
            // every caption from it.
            InitializeComponent();
            m_Rm = new System.Resources.ResourceManager(typeof(FrmViewDataSetting));
            LoadResource();
            m_mod = _mod;
            m_single = _single;
            chbTime.Visible = false;
            // The designer leaves chbTime unchecked, so this change raises chbTime_CheckedChanged,
            // which enables groupTime and sets boolchbTime to true even though the box stays
            // hidden.
            chbTime.Checked = true;

            // Runs after m_mod is assigned because it reads the model. This path never calls
            // InitRdoBox, so the radio buttons keep their designer defaults (multi-page, tag).
            InitForms();
        }

        /// <summary>
        /// Replaces designer captions with localized strings. Controls not listed here, such as
        /// groupTime, label1 to label3 and groupBox1, keep their designer text.
        /// </summary>
        public void LoadResource()
        {
            this.Text = m_Rm.GetString("FrmViewDataSetting");
            GroupShowMode.Text = m_Rm.GetString("GroupShowMode");
            groupShowStyle.Text = m_Rm.GetString("groupShowStyle");
            lbendStart.Text = m_Rm.GetString("lbendStart");
            lbstart.Text = m_Rm.GetString("lbstart");
            chbTime.Text = m_Rm.GetString("chbTime");
            rdoDef.Text = m_Rm.GetString("rdoDef");
            rdoDesc.Text = m_Rm.GetString("rdoDesc");
            rdoMulPage.Text = m_Rm.GetString("rdoMulPage");
            rdoOnePage.Text = m_Rm.GetString("rdoOnePage");
            rdoTag.Text = m_Rm.GetString("rdoTag");
            rdoUnit.Text = m_Rm.GetString("rdoUnit");
            btnOK.Text = m_Rm.GetString("btnOK");
            btnCancel.Text = m_Rm.GetString("btnCancel");
        }


        /// <summary>
        /// 当前实时数据查看：浏览配置窗体
        /// </summary>
        /// <param name="_mod">数据实体</param>
        /// <param name="_single">视图列集合</param>
        public FrmViewDataSetting(Model.DB.MeterCfg.ViewMeDataMain _mod, FrmCurve _single)
        {
            InitializeComponent();
            m_Rm = new System.Resources.ResourceManager(typeof(FrmViewDataSetting));
            LoadResource();
            m_mod = _mod;
            m_curve = _single;
            chbTime.Visible = false;
            chbTime.Checked = true;
            groupTime.Enabled = true;
            InitRdoBox();
            InitForms2();
        }

        public void InitForms2()
        {
            try
            {
                // ret is still false here, so setting the pickers below does not run their
                // handlers against track bars whose ranges are not yet set.
                lblFileTime.Text = m_mod.AllBeginTime + "-->" + m_mod.AllEndTime;
                //时间
                if (m_mod.SchBeginTime > m_mod.AllBeginTime)
                {
                    dtStartDate.Value = m_mod.SchBeginTime;
                    dtStartTime.Value = m_mod.SchBeginTime;
                }
                else
                {
                    dtStartDate.Value = m_mod.AllBeginTime;
                    dtStartTime.Value = m_mod.AllBeginTime;
                }
                // The start is clamped up to AllBeginTime and the end down to AllEndTime, so both
                // offsets below lie inside 0..tsAll.
                if (m_mod.SchEndTime <= m_mod.AllEndTime)
                {
                    dtEndDate.Value = m_mod.SchEndTime;
                    dtEndTime.Value = m_mod.SchEndTime;
                }
                else
                {
                    dtEndDate.Value = m_mod.AllEndTime;
                    dtEndTime.Value = m_mod.AllEndTime;
                }
                date = dtStartDate.Value;//开始时间
                endDate = dtEndDate.Value;//结束时间

                // tsAll sets the slider range in whole seconds. For example, AllBeginTime 08:00:00
                // and AllEndTime 08:00:00 the next day give a Maximum of 86400, and a start of
                // 10:30:00 gives ts1 = 9000.
                TimeSpan tsAll = m_mod.AllEndTime - m_mod.AllBeginTime;
                TimeSpan ts1 = Convert.ToDateTime(dtStartDate.Value) - m_mod.AllBeginTime;
                // Time of day at which the data begins; an AllBeginTime of 08:15:30 gives 8 h 15
                // min 30 s.
                tsInterval = m_mod.AllBeginTime - m_mod.AllBeginTime.Date; //数据开始时间  - 创建的时间部分（不包括时间部分）
                TimeSpan ts2 = Convert.ToDateTime(dtEndDate.Value) - m_mod.AllBeginTime;

                trackBarStartTime.Minimum = 0;
                trackBarStartTime.Maximum = Convert.ToInt32(tsAll.TotalSeconds);
                trackBarEndTime.Minimum = 0;
                trackBarEndTime.Maximum = Convert.ToInt32(tsAll.TotalSeconds);
                // The end is set before the start. Setting the start first would compare it
                // against an end still at 0, so trackBarStartTime_ValueChanged would clamp it and
                // show a warning. Each assignment also rewrites its pickers to AllBeginTime plus
                // the rounded seconds.
                trackBarEndTime.Value = Convert.ToInt32(ts2.TotalSeconds);
                trackBarStartTime.Value = Convert.ToInt32(ts1.TotalSeconds);
                // Any exception above, such as an Int32 overflow on a very long range, skips this
                // line and leaves ret false, so later picker edits do not move the track bars.
                ret = true;
            }
            catch
            {
            }
        }

        //初始化窗体
        public void InitForms()
        {
            lblFileTime.Text = m_mod.AllBeginTime + "-->" + m_mod.AllEndTime;
            // When the search window is longer than one hour, the start comes from getTopDateTime
            // using the saved PageCount. Only this branch assigns date, which the start-picker
            // handlers later restore under the same condition.
            if (m_mod.SchBeginTime < m_mod.SchEndTime.AddHours(-1))
            {
                date = Bll.MeterCfg.BllPubOperate.Instance().getTopDateTime(m_mod, Properties.Settings.Default.PageCount);
                dtStartDate.Value = date;
                dtStartTime.Value = date;

            }
            else
            {
                dtStartDate.Value = m_mod.SchBeginTime;
                dtStartTime.Value = m_mod.SchBeginTime;
            }
            if (m_mod.SchEndTime <= m_mod.AllEndTime)
            {
                dtEndDate.Value = m_mod.SchEndTime;
                dtEndTime.Value = m_mod.SchEndTime;
            }
            else
            {
                dtEndDate.Value = m_mod.AllEndTime;
                dtEndTime.Value = m_mod.AllEndTime;
            }
            endDate = dtEndDate.Value;//结束时间

            TimeSpan tsAll = m_mod.AllEndTime - m_mod.AllBeginTime;
            // Unlike InitForms2, the start is not clamped here. ts1 and ts2 must fall within
            // 0..tsAll, because a TrackBar.Value outside Minimum..Maximum throws, and nothing here
            // catches it.
            TimeSpan ts1 = Convert.ToDateTime(dtStartDate.Value) - m_mod.AllBeginTime;
            tsInterval = m_mod.AllBeginTime - m_mod.AllBeginTime.Date; //数据开始时间  - 创建的时间部分（不包括时间部分）
            TimeSpan ts2 = Convert.ToDateTime(dtEndDate.Value) - m_mod.AllBeginTime;

            trackBarStartTime.Minimum = 0;
            trackBarStartTime.Maximum = Convert.ToInt32(tsAll.TotalSeconds);
            trackBarEndTime.Minimum = 0;
            trackBarEndTime.Maximum = Convert.ToInt32(tsAll.TotalSeconds);
            trackBarEndTime.Value = Convert.ToInt32(ts2.TotalSeconds);
            trackBarStartTime.Value = Convert.ToInt32(ts1.TotalSeconds);
            ret = true;
        }

        /// <summary>
        /// ViewModel 0 selects multi-page; any other value selects one-page.
        /// </summary>
        public void InitRdoBox()
        {
            if (m_mod.ViewModel == 0)
            {
                rdoMulPage.Checked = true;
            }
            else
            {
                rdoOnePage.Checked = true;
            }
            // Codes 0 tag, 1 unit, 2 description, 3 user-defined. Any other value leaves the
            // designer default, rdoTag. rdoUnit sits directly on the form rather than in
            // groupShowStyle, so checking it does not clear rdoTag.
            if (m_mod.ShowModel == 3)
            {
                rdoDef.Checked = true;
            }
            if (m_mod.ShowModel == 2)
            {
                rdoDesc.Checked = true;
            }
            if (m_mod.ShowModel == 0)
            {
                rdoTag.Checked = true;
            }
            if (m_mod.ShowModel == 1)
            {
                rdoUnit.Checked = true;
            }
            // A zero or negative IntervalTime leaves the designer value "1".
            if (m_mod.IntervalTime > 0)
            {
                txtRecordSpan.Text = (m_mod.IntervalTime).ToString();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The date picker supplies only the date part and the time picker only the time
                // part. For example, a date picker holding 10:30 and a time picker holding
                // 14:05:00 give that day at 14:05:00.
                DateTime time1 = DateTime.Parse(dtStartDate.Value.ToString("yyyy-MM-dd") + " " + dtStartTime.Value.ToString("HH:mm:ss"));
                DateTime time2 = DateTime.Parse(dtEndDate.Value.ToString("yyyy-MM-dd") + " " + dtEndTime.Value.ToString("HH:mm:ss"));

                // The page count is parsed and saved before any range check. Non-numeric text
                // throws into the catch block, and a valid value stays saved even if a later check
                // fails.
                Properties.Settings.Default.PageCount = Int32.Parse(txtPageCount.Text.ToString());
                Properties.Settings.Default.Save();

                // Checks run in order: start after end, start before the file begins, end after
                // the file ends. Each one warns and returns with the dialog open and m_mod
                // unchanged; start equal to end passes.
                if (time1 > time2)
                {
                    MessageBox.Show(m_Rm.GetString("MsgInfo"), m_Rm.GetString("MsgTip"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return;
                }

                if (time1 < m_mod.AllBeginTime)
                {
                    MessageBox.Show(m_Rm.GetString("MsgInfo1"), m_Rm.GetString("MsgTip"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return;
                }
                if (time2 > m_mod.AllEndTime)
                {
                    MessageBox.Show(m_Rm.GetString("MsgInfo2"), m_Rm.GetString("MsgTip"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return;
                }
                // m_mod is updated here, before the record-count check, so it keeps the new window
                // even when that check sends the user back.
                m_mod.SchBeginTime = time1;
                m_mod.SchEndTime = time2;
                if (rdoMulPage.Checked)
                {
                    m_mod.ViewModel = 0;
                }
                else
                {
                    m_mod.ViewModel = 1;
                }
                // The checks run in sequence and the last checked button wins. rdoTag is tested
                // last, so a checked rdoTag overrides a checked rdoUnit.
                if (rdoDef.Checked)
                {
                    m_mod.ShowModel = 3;
                }
                if (rdoDesc.Checked)
                {
                    m_mod.ShowModel = 2;
                }
                if (rdoUnit.Checked)
                {
                    m_mod.ShowModel = 1;
                }
                if (rdoTag.Checked)
                {
                    m_mod.ShowModel = 0;
                }
                // Non-numeric text throws into the catch block. The 1..10 range is enforced only
                // by txtRecordSpan_Leave.
                m_mod.IntervalTime = (int.Parse(txtRecordSpan.Text.Trim()));

                _waitform.Show(m_Rm.GetString("Loading"));
                // Counts the records in m_mod's new window; the result decides whether the dialog
                // can close.
                Int64 num = Bll.MeterCfg.BllPubOperate.Instance().getCountByDate(m_mod);
                if (num > ObdaVik.WinForm.Properties.Settings.Default.MaxCurveCount)
                {
                    MessageBox.Show(m_Rm.GetString("MsgMaxCount") + num + m_Rm.GetString("MsgMaxCount1"), m_Rm.GetString("MsgTip"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    // The window is too large, so a new start is fetched from getTopDateTime using
                    // the end picker's text and MaxCurveCount, and the dialog stays open so the
                    // user can confirm again.
                    date = Bll.MeterCfg.BllPubOperate.Instance().getTopDateTime(m_mod, Convert.ToDateTime(dtEndDate.Text + " " + dtEndTime.Text), ObdaVik.WinForm.Properties.Settings.Default.MaxCurveCount);
                    // With ret false, the two start pickers are updated one at a time without
                    // their handlers recomputing the slider from a half-updated date and time.
                    ret = false;
                    dtStartDate.Value = date;
                    dtStartTime.Value = date;
                    ret = true;
                    // With ret true again, the extra millisecond makes the time picker's Value
                    // actually change, which is not visible at second resolution.
                    // dtStartTime_ValueChanged therefore fires and moves trackBarStartTime to the
                    // new start.
                    dtStartTime.Value = date.AddMilliseconds(1);
                    _waitform.Hide();
                    return;
                }
                // An empty window warns and keeps the dialog open.
                if (num <= 0)
                {
                    MessageBox.Show(m_Rm.GetString("MsgMinCount1"), m_Rm.GetString("MsgTip"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    _waitform.Hide();
                    return;
                }
                // Success path. Setting DialogResult closes a modally shown form, and the wait
                // form is not hidden here.
                DialogResult = DialogResult.OK;
                MainForm.boolLeftAndRight = false;
                _waitform.Show();
            }
            catch
            {
                // Reached on parse failures in the text boxes and on any exception from the
                // business-layer calls; the dialog stays open.
                _waitform.Hide();
                MessageBox.Show(m_Rm.GetString("MsgBreak"), m_Rm.GetString("MsgTip"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// chbTime is hidden, so in practice only the constructors' Checked = true reaches this
        /// handler.
        /// </summary>
        private void chbTime_CheckedChanged(object sender, EventArgs e)
        {
            if (chbTime.Checked)
            {
                groupTime.Enabled = true;
                boolchbTime = true;
                txtRecordSpan.Enabled = true;
            }
            else
            {
                groupTime.Enabled = false;
                boolchbTime = false;
                txtRecordSpan.Enabled = false;
            }

        }

       

        private void trackBarStartTime_ValueChanged(object sender, EventArgs e)
        {
            // ret is cleared so the four picker handlers skip their track-bar updates while the
            // pickers are rewritten below.
            ret = false;
            if (trackBarStartTime.Value > trackBarEndTime.Value)
            {
                // Assigning Value inside its own handler re-enters it with start equal to end.
                // That inner call takes the else branch, moves the pickers and restores ret; only
                // then does the warning show. For example, with the end at 3600 and the start
                // dragged to 4000, both pickers show AllBeginTime plus 1 h.
                trackBarStartTime.Value = trackBarEndTime.Value;
                MessageBox.Show(m_Rm.GetString("MsgInfo3"), m_Rm.GetString("MsgTip"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            else
            {
                // Each picker takes the full date-time and shows only its own part (set as Value: Mono parses
                // a Text only in the picker's own format).
                dtStartTime.Value = m_mod.AllBeginTime.AddSeconds(trackBarStartTime.Value);
                dtStartDate.Value = m_mod.AllBeginTime.AddSeconds(trackBarStartTime.Value);
                // Restored only on the accepted path. On the clamping path it is restored by the
                // nested call triggered above.
                ret = true;
            }
        }

        private void trackBarEndTime_ValueChanged(object sender, EventArgs e)
        {
            // Mirrors the start handler: clamp to the start, let the nested call update the
            // pickers, then warn.
            ret = false;
            if (trackBarStartTime.Value > trackBarEndTime.Value)
            {
                trackBarEndTime.Value = trackBarStartTime.Value;
                MessageBox.Show(m_Rm.GetString("MsgInfo"), m_Rm.GetString("MsgTip"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            else
            {
                dtEndTime.Value = m_mod.AllBeginTime.AddSeconds(trackBarEndTime.Value);
                dtEndDate.Value = m_mod.AllBeginTime.AddSeconds(trackBarEndTime.Value);

                ret = true;
            }
        }

        private void dtStartDate_ValueChanged(object sender, EventArgs e)
        {

            // Acts only on user edits, since programmatic updates clear ret first. Setting the
            // slider runs its handler, which rewrites both pickers to the same instant rounded to
            // whole seconds.
            if (ret)
            {
                try
                {
                    TimeSpan ts1 = Convert.ToDateTime(dtStartDate.Text + " " + dtStartTime.Text) - m_mod.AllBeginTime;
                    // A combined time before AllBeginTime gives a negative value, and one past
                    // AllEndTime exceeds Maximum; either throws and lands in the catch below.
                    trackBarStartTime.Value = Convert.ToInt32(ts1.TotalSeconds);
                }
                catch
                {
                    // trackRetDate and trackRetTime let one failing handler warn once while the
                    // restores it triggers in the other picker stay silent. On a first failure,
                    // this handler only warns and returns, leaving the pickers as entered.
                    if (!trackRetDate)
                    {
                        MessageBox.Show(m_Rm.GetString("MsgInfo4"), m_Rm.GetString("MsgTip"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        trackRetTime = true;
                        return;
                    }
                    // Same condition as InitForms, so date holds the getTopDateTime start only
                    // when this branch is taken.
                    if (m_mod.SchBeginTime < m_mod.SchEndTime.AddHours(-1))
                    {
                        dtStartDate.Value = date;
                        dtStartTime.Value = date;
                        return;
                    }
                    else
                    {
                        dtStartDate.Value = m_mod.SchBeginTime;
                        dtStartTime.Value = m_mod.SchBeginTime;
                    }
                    trackRetDate = false;
                }
            }
        }

        private void dtStartTime_ValueChanged(object sender, EventArgs e)
        {
            if (ret)
            {
                try
                {
                    TimeSpan ts1 = Convert.ToDateTime(dtStartDate.Text + " " + dtStartTime.Text) - m_mod.AllBeginTime;
                    trackBarStartTime.Value = Convert.ToInt32(ts1.TotalSeconds);
                }
                catch
                {
                    // If the date handler has just warned and set trackRetTime, this failure
                    // restores without a second message. Otherwise it warns and sets trackRetDate
                    // so the nested date-picker change below stays silent.
                    if (!trackRetTime)
                    {
                        MessageBox.Show(m_Rm.GetString("MsgInfo4"), m_Rm.GetString("MsgTip"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        trackRetDate = true;
                    }
                    if (m_mod.SchBeginTime < m_mod.SchEndTime.AddHours(-1))
                    {
                        dtStartDate.Value = date;
                        dtStartTime.Value = date;
                    }
                    else
                    {
                        dtStartDate.Value = m_mod.SchBeginTime;
                        dtStartTime.Value = m_mod.SchBeginTime;
                    }
                    // The flag is reset only after the restores above, so any nested handler calls
                    // have already seen it set.
                    trackRetTime = false;
                }
            }
        }

        private void dtEndDate_ValueChanged(object sender, EventArgs e)
        {
            if (ret)
            {
                try
                {
                    // Works like the start handlers but drives trackBarEndTime. Both end handlers
                    // always restore to endDate, the end captured when the form was initialized.
                    TimeSpan ts1 = Convert.ToDateTime(dtEndDate.Text + " " + dtEndTime.Text) - m_mod.AllBeginTime;
                    trackBarEndTime.Value = Convert.ToInt32(ts1.TotalSeconds);
                }
                catch
                {
                    if (!trackRetDate)
                    {
                        MessageBox.Show(m_Rm.GetString("MsgInfo4"), m_Rm.GetString("MsgTip"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        trackRetTime = true;
                    }
                    dtEndDate.Value = endDate;
                    dtEndTime.Value = endDate;
                    trackRetDate = false;
                }
            }
        }

        private void dtEndTime_ValueChanged(object sender, EventArgs e)
        {
            if (ret)
            {
                try
                {
                    TimeSpan ts1 = Convert.ToDateTime(dtEndDate.Text + " " + dtEndTime.Text) - m_mod.AllBeginTime;
                    trackBarEndTime.Value = Convert.ToInt32(ts1.TotalSeconds);
                }
                catch
                {
                    if (!trackRetTime)
                    {
                        MessageBox.Show(m_Rm.GetString("MsgInfo4"), m_Rm.GetString("MsgTip"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        trackRetDate = true;
                    }
                    dtEndDate.Value = endDate;
                    dtEndTime.Value = endDate;
                    trackRetTime = false;
                }
            }
        }

        private void txtRecordSpan_Leave(object sender, EventArgs e)
        {
            try
            {
                // Accepts 1 to 10. The length check runs first, so "011" is rejected without
                // parsing, while "05" is accepted as 5. Non-numeric text of one or two characters
                // throws into the catch block.
                if (txtRecordSpan.Text.Trim().Length <= 2 && int.Parse(txtRecordSpan.Text.Trim()) > 0 && int.Parse(txtRecordSpan.Text.Trim()) <= 10)
                {
                }
                else
                {
                    MessageBox.Show(m_Rm.GetString("MsgSpan"), m_Rm.GetString("MsgTip"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    // Resets to the designer default and returns focus, so the user cannot leave
                    // the box holding an invalid value.
                    txtRecordSpan.Text = "1";
                    txtRecordSpan.Focus();
                }
            }
            catch
            {
                MessageBox.Show(m_Rm.GetString("MsgSpan"), m_Rm.GetString("MsgTip"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                txtRecordSpan.Text = "1";
                txtRecordSpan.Focus();
            }

        }

        private void FrmViewDataSetting_Load(object sender, EventArgs e)
        {
            btnOK.Focus();
            // Overrides the designer value "3600" with the saved page count each time the form
            // loads.
            txtPageCount.Text = Properties.Settings.Default.PageCount.ToString();
        }

        private void FrmViewDataSetting_Activated(object sender, EventArgs e)
        {
            btnOK.Focus();
        }

        private void txtPageCount_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        private void txtPageCount_Leave(object sender, EventArgs e)
        {
            try
            {
                // Accepts 360 to 3600 inclusive. Any other number, or non-numeric text, resets the
                // box to 1800 and saves 1800 at once, before OK is pressed.
                if (int.Parse(txtPageCount.Text.Trim()) >= 360 && int.Parse(txtPageCount.Text.Trim()) <= 3600)
                {
                }
                else
                {
                    MessageBox.Show("曲线每页显示记录数为360～3600之间的整数！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    txtPageCount.Clear();
                    txtPageCount.Text = "1800";
                    Properties.Settings.Default.PageCount = 1800;
                    Properties.Settings.Default.Save();
                    txtPageCount.Focus();
                }
            }
            catch
            {
                MessageBox.Show("曲线每页显示记录数为360～3600之间的整数，请重新输入！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                txtPageCount.Clear();
                txtPageCount.Text = "1800";
                Properties.Settings.Default.PageCount = 1800;
                Properties.Settings.Default.Save();
                txtPageCount.Focus();
            }
        }
    }
}
