/*
 * Runs a modal dialog that picks a time window inside the first channel's recorded range, then
 * loads that window's rows into the owning data form. The start and the end each have a date
 * picker, a time picker and a slider that counts whole seconds from AllBeginTime. Slider handlers
 * write the pickers, and picker handlers write the sliders back; the shared ret flag decides when
 * a picker change is pushed back. On OK the window becomes a query on the detail table, whose
 * result goes to m_data.BindData before the form closes, unless the result is null or has more
 * rows than the ReportRecord setting.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ObdaVik.WinForm.Properties;
using Bll.MeterCfg;
using UIManage;
using Model.DB;
using Model.DB.MeterCfg;
using System.Resources;


namespace ObdaVik.WinForm.SolutionForms
{
    public class FrmSerchData : System.Windows.Forms.Form
    {
        /// <summary>
        /// Supplies the channel list; only ListRect[0] is ever read, and its meDataMain holds the
        /// full range, the scheduled range and the paths used for the query.
        /// </summary>
        public UIManage.SingleRectManage Mange = null;
        /// <summary>
        /// Receives the loaded DataTable through BindData when the search succeeds.
        /// </summary>
        public FrmData m_data = null;
        /// <summary>
        /// Shown while data loads and hidden on every exit path of btnOK_Click.
        /// </summary>
        public WaitForm _wait = new WaitForm();
        /// <summary>
        /// Looks up localized message texts by key, such as MsgTip and MsgInfo, from this form's
        /// resources.
        /// </summary>
        private ResourceManager m_Rm = null;
        /// <summary>
        /// ret is a re-entrancy guard: while it is false, the picker ValueChanged handlers skip
        /// syncing back to the sliders, which stops picker and slider updates from triggering each
        /// other in a loop.
        /// </summary>
        bool ret = false;
        bool trackRetDate = false;
        bool trackRetTime = false;
        //定义时间间隔
        private TimeSpan tsInterval;
        /// <summary>
        /// InitializeComponent attaches the ValueChanged handlers, and Mange must be assigned
        /// before InitForm reads it, so the order of these calls matters.
        /// </summary>
        public FrmSerchData(UIManage.SingleRectManage _Mange, FrmData _ds)
        {
            m_Rm = new ResourceManager(typeof(FrmSerchData));
            InitializeComponent();
            Mange = _Mange;
            m_data = _ds;
            InitForm();
        }

        /// <summary>
        /// 初始化表单
        /// </summary>
        public void InitForm()
        {
            // Every range value comes from the first channel only; ListRect must hold at least one
            // entry.
            dtStartDate.Value = Mange.ListRect[0].meDataMain.SchBeginTime;
            dtEndDate.Value = Mange.ListRect[0].meDataMain.SchEndTime;

            dtStartTime.Value = Mange.ListRect[0].meDataMain.SchBeginTime;
            dtEndTime.Value = Mange.ListRect[0].meDataMain.SchEndTime;
            //时间包括毫秒值！
            lbTimeRange.Text = Mange.ListRect[0].meDataMain.AllBeginTime + "-->" + Mange.ListRect[0].meDataMain.AllEndTime;
            // Both sliders count whole seconds from AllBeginTime. For example, a range of 2 hours
            // gives Maximum = 7200, and Convert.ToInt32 overflows for ranges longer than about 68
            // years.
            TimeSpan tsAllRang = Mange.ListRect[0].meDataMain.AllEndTime - Mange.ListRect[0].meDataMain.AllBeginTime;            
            //获取时间间隔
            tsInterval = Mange.ListRect[0].meDataMain.AllBeginTime - Mange.ListRect[0].meDataMain.AllBeginTime.Date;
            // Offset of the scheduled start from the start of the full range: with AllBeginTime
            // 08:00:00 and SchBeginTime 08:30:00, ts is 1800 seconds, which becomes the start
            // slider position.
            TimeSpan ts = Convert.ToDateTime(dtStartDate.Value) - Mange.ListRect[0].meDataMain.AllBeginTime;
            
            //设置滚动条
            trackBarStartTime.Minimum = 0;
            // Convert.ToInt32 rounds TotalSeconds to the nearest whole number, so a fractional
            // second at the end of the range is lost.
            trackBarStartTime.Maximum = Convert.ToInt32(tsAllRang.TotalSeconds);
            trackBarEndTime.Minimum = 0;
            trackBarEndTime.Maximum = Convert.ToInt32(tsAllRang.TotalSeconds);

            // The end value is set before the start value, so the start handler's start > end
            // check compares against the full range instead of the default 0.
            trackBarEndTime.Value = Convert.ToInt32(tsAllRang.TotalSeconds);
            // While ret is false the picker assignments above did not touch the sliders. Setting
            // the sliders here runs their handlers, which write the pickers and leave ret true for
            // user edits.
            trackBarStartTime.Value = Convert.ToInt32(ts.TotalSeconds);
            

        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                _wait.Show("正在加载数据，请稍候...");
                // Picker values are rebuilt from date and time parts at whole-second precision, so
                // milliseconds are dropped.
                DateTime dtSelectStart = DateTime.Parse(dtStartDate.Value.ToString("yyyy-MM-dd") + " " + dtStartTime.Value.ToString("HH:mm:ss"));
                // DateTime.Parse reads these strings with the current culture, and both pickers
                // keep the full timestamp, so only the formatted parts are used.
                DateTime dtSelectEnd = DateTime.Parse(dtEndDate.Value.ToString("yyyy-MM-dd") + " " + dtEndTime.Value.ToString("HH:mm:ss"));

                // The detail table name is looked up in the configuration database first, then
                // used to build the connection to the data file.
                int DataDtlID = BllMeDataDtl.Instance().GetDataDtlId(HIS_DB.ACCESS_DB_DEFCONN + Mange.ListRect[0].meDataMain.ProPath + HIS_DB.METER_CONFIG_PATH, Mange.ListRect[0].meDataMain.Id);
                string DataDtlName = BllMeDBInfo.Instance().GetDbNameByID(HIS_DB.ACCESS_DB_DEFCONN + Mange.ListRect[0].meDataMain.ProPath + HIS_DB.METER_CONFIG_PATH, DataDtlID);
                int len = 0;
                // len is the number of configured data columns for this record, and it sets how
                // many DataN fields are selected.
                len = BllMeDataCfgDtl.Instance().GetCfgNumber(Mange.ListRect[0].meDataMain);
                string column = string.Empty;

                // The selected columns are ID, Time and Data1..DataN. For example, len = 3 gives "
                // ID,Time, Data1, Data2, Data3".
                column = " ID,Time,";
                for (int i = 1; i <= len; i++) //获得指定通道字段
                {
                    column += " Data" + i;
                    if (i != len)
                    {
                        column += ",";
                    }
                }
                DataTable dt;
                // The upper bound is end plus one second with a strict less-than, so every row
                // within the chosen end second is included. For example, end 10:00:05 gives [Time]
                // < 10:00:06, which keeps 10:00:05.900. Rows are ordered newest first.
                dt = Bll.MeterCfg.BllPubOperate.Instance().GetSelectList(HIS_DB.ACCESS_DB_DEFCONN + Mange.ListRect[0].meDataMain.ProPath + DataDtlName
               , 0, column, " [Time]>='" + dtSelectStart.ToString("yyyy-MM-dd HH:mm:ss.fff") + "' and [Time]<'" + dtSelectEnd.AddSeconds(1).ToString("yyyy-MM-dd HH:mm:ss.fff") + "'", "[Time] Desc", Mange.ListRect[0].meDataMain.TableName);

                // Only a null result counts as no data here; a table with zero rows goes on to
                // BindData.
                if (dt == null)
                {
                    _wait.Hide();
                    MessageBox.Show("选择的时间范围之内，无数据！", m_Rm.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // When the result exceeds ReportRecord, nothing is bound; the start is moved so
                // the window covers about ReportRecord records ending at the chosen end, and the
                // user must press OK again.
                if (dt.Rows.Count > Settings.Default.ReportRecord)
                {
                    // addr saves the channel's own IntervalTime so it can be restored after the
                    // lookup.
                    int addr = Mange.ListRect[0].meDataMain.IntervalTime;
                    // IntervalTime is forced to 1 only for the getTopDateTime call and then
                    // restored.
                    Mange.ListRect[0].meDataMain.IntervalTime = 1;
                    MessageBox.Show("选择时间范围记录数为" + dt.Rows.Count + ",最大支持数据为" + Settings.Default.ReportRecord + "条！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // The end is rebuilt from the end pickers' text. getTopDateTime gets that end
                    // and the record limit, and its result becomes the new start.
                    DateTime dtTime = Bll.MeterCfg.BllPubOperate.Instance().getTopDateTime(Mange.ListRect[0].meDataMain, Convert.ToDateTime(dtEndDate.Text + " " + dtEndTime.Text), Settings.Default.ReportRecord);
                    ret = false;
                    Mange.ListRect[0].meDataMain.IntervalTime = addr;
                    _wait.Show("获取数据中...");
                    // The date is set with ret false so its handler skips syncing; ret is set to
                    // true before the time change so the start slider is moved once.
                    dtStartDate.Value = dtTime;
                    dtStartTime.Value = dtTime;

                    ret = true;
                    dtStartTime.Value = dtTime.AddMilliseconds(1);

                    _wait.Hide();
                    return;
                }
                
                // The form closes only after BindData returns; if BindData throws, the catch below
                // keeps the dialog open.
                m_data.BindData(dt);
                _wait.Hide();
                this.Close();
            }
            catch
            {
                 // Any failure in the lookups, the query or the binding lands here. The wait form
                 // is hidden and the user can adjust the range and retry.
                 _wait.Hide();
                MessageBox.Show(m_Rm.GetString("MsgBreak"), m_Rm.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
      
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Close on a form shown modally only hides it, so Dispose is called explicitly as
            // well.
            this.Close();
            this.Dispose();
        }

        /// <summary>
        /// ret is cleared first so that the picker assignments below do not call back into this
        /// slider; the picker handlers check ret and skip.
        /// </summary>
        private void trackBarStartTime_ValueChanged(object sender, EventArgs e)
        {
            ret = false;
            // Clamping the start slider raises this handler again with equal values, which takes
            // the else branch and updates the pickers.
            if (trackBarStartTime.Value > trackBarEndTime.Value)
            {
                trackBarStartTime.Value = trackBarEndTime.Value;
                MessageBox.Show(m_Rm.GetString("MsgInfo"), m_Rm.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // Both pickers get the full timestamp; each shows only its own part through its
                // custom format.
                dtStartTime.Value = Mange.ListRect[0].meDataMain.AllBeginTime.AddSeconds(trackBarStartTime.Value);
                dtStartDate.Value = Mange.ListRect[0].meDataMain.AllBeginTime.AddSeconds(trackBarStartTime.Value);
                ret = true;
            }
        }

        /// <summary>
        /// This mirrors the start slider handler. If the end is dragged below the start, for
        /// example start 300 and end 200, the end is raised to 300. The handler then runs again
        /// with equal values and fills the end pickers.
        /// </summary>
        private void trackBarEndTime_ValueChanged(object sender, EventArgs e)
        {
            ret = false;
            //重新绑定的时候会动到这个
            if (trackBarStartTime.Value > trackBarEndTime.Value)
            {
                    trackBarEndTime.Value = trackBarStartTime.Value;
                MessageBox.Show(m_Rm.GetString("MsgInfo1"), m_Rm.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                dtEndTime.Value = Mange.ListRect[0].meDataMain.AllBeginTime.AddSeconds(trackBarEndTime.Value);
                dtEndDate.Value = Mange.ListRect[0].meDataMain.AllBeginTime.AddSeconds(trackBarEndTime.Value);
                ret = true;

            }
        }

        /// <summary>
        /// The offset is taken from the pickers' displayed text: AllBeginTime 2020-01-01 08:00:00
        /// with pickers showing 2020-01-01 08:01:30 gives 90 seconds. Setting the slider runs its
        /// handler, which writes the pickers again with ret cleared.
        /// </summary>
        private void dtStartDate_ValueChanged(object sender, EventArgs e)
        {
            if (ret)
            {
                // This fails outside the slider range when the chosen time lies before
                // AllBeginTime or past Maximum; the catch then resets the pickers to AllBeginTime.
                TimeSpan ts =Convert.ToDateTime(dtStartDate.Text + " " + dtStartTime.Text) - Mange.ListRect[0].meDataMain.AllBeginTime;
                try
                {
                    trackBarStartTime.Value = Convert.ToInt32(ts.TotalSeconds);
                }
                catch
                {
                    MessageBox.Show(m_Rm.GetString("MsgInfo2"), m_Rm.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ret = false;
                    // ret is false only for the date reset, so only the following time change
                    // re-syncs the slider.
                    dtStartDate.Value = Mange.ListRect[0].meDataMain.AllBeginTime;
                    ret = true;
                    dtStartTime.Value = Mange.ListRect[0].meDataMain.AllBeginTime;

                }
            }
        }

        /// <summary>
        /// The start date picker is disabled, so user edits to the start arrive only through this
        /// time picker. This handler repeats the date handler's sync, and its catch resets both
        /// start pickers to AllBeginTime.
        /// </summary>
        private void dtStartTime_ValueChanged(object sender, EventArgs e)
        {
            if (ret)
            {
                TimeSpan ts = Convert.ToDateTime(dtStartDate.Text + " " + dtStartTime.Text) - Mange.ListRect[0].meDataMain.AllBeginTime;
                try
                {
                    trackBarStartTime.Value = Convert.ToInt32(ts.TotalSeconds);
                }
                catch
                {
                    MessageBox.Show(m_Rm.GetString("MsgInfo2"), m_Rm.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ret = false;
                    dtStartDate.Value = Mange.ListRect[0].meDataMain.AllBeginTime;
                    ret = true;
                    dtStartTime.Value = Mange.ListRect[0].meDataMain.AllBeginTime;
                }
            }
        }

        /// <summary>
        /// Same sync as the start handlers, but it drives the end slider, and the offset is still
        /// measured from AllBeginTime.
        /// </summary>
        private void dtEndDate_ValueChanged(object sender, EventArgs e)
        {
            if (ret)
            {
                TimeSpan ts = Convert.ToDateTime(dtEndDate.Text + " " + dtEndTime.Text) - Mange.ListRect[0].meDataMain.AllBeginTime;
                try
                {
                    trackBarEndTime.Value = Convert.ToInt32(ts.TotalSeconds);
                }
                catch
                {
                    MessageBox.Show(m_Rm.GetString("MsgInfo2"), m_Rm.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ret = false;
                    // End pickers fall back to AllEndTime, not AllBeginTime.
                    dtEndDate.Value = Mange.ListRect[0].meDataMain.AllEndTime;
                    ret = true;
                    dtEndTime.Value = Mange.ListRect[0].meDataMain.AllEndTime;
                }

            }
        }

        /// <summary>
        /// The user's edits to the end time come through here; the end date picker is disabled and
        /// changes only when code sets it.
        /// </summary>
        private void dtEndTime_ValueChanged(object sender, EventArgs e)
        {
            if (ret)
            {
                TimeSpan ts = Convert.ToDateTime(dtEndDate.Text + " " + dtEndTime.Text) - Mange.ListRect[0].meDataMain.AllBeginTime;
                try
                {
                    trackBarEndTime.Value = Convert.ToInt32(ts.TotalSeconds);
                }
                catch
                {
                    MessageBox.Show(m_Rm.GetString("MsgInfo2"), m_Rm.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ret = false;
                    dtEndDate.Value = Mange.ListRect[0].meDataMain.AllEndTime;
                    ret = true;
                    dtEndTime.Value = Mange.ListRect[0].meDataMain.AllEndTime;

                }
            }
        }

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components that need disposal; the controls
            // themselves are disposed through base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Both date pickers are disabled and show only yyyy-MM-dd, while the time pickers use
        /// up-down spinners showing HH:mm:ss. The ValueChanged wiring here is why InitForm's
        /// assignments already run the handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.dtEndDate = new System.Windows.Forms.DateTimePicker();
            this.dtStartDate = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbTimeRange = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dtStartTime = new System.Windows.Forms.DateTimePicker();
            this.dtEndTime = new System.Windows.Forms.DateTimePicker();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.trackBarEndTime = new System.Windows.Forms.TrackBar();
            this.trackBarStartTime = new System.Windows.Forms.TrackBar();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarEndTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarStartTime)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(150, 218);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(269, 218);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // dtEndDate
            // 
            this.dtEndDate.CustomFormat = "yyyy-MM-dd";
            this.dtEndDate.Enabled = false;
            this.dtEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtEndDate.Location = new System.Drawing.Point(101, 130);
            this.dtEndDate.Name = "dtEndDate";
            this.dtEndDate.Size = new System.Drawing.Size(97, 21);
            this.dtEndDate.TabIndex = 4;
            this.dtEndDate.ValueChanged += new System.EventHandler(this.dtEndDate_ValueChanged);
            // 
            // dtStartDate
            // 
            this.dtStartDate.CustomFormat = "yyyy-MM-dd";
            this.dtStartDate.Enabled = false;
            this.dtStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtStartDate.Location = new System.Drawing.Point(101, 53);
            this.dtStartDate.Name = "dtStartDate";
            this.dtStartDate.Size = new System.Drawing.Size(97, 21);
            this.dtStartDate.TabIndex = 1;
            this.dtStartDate.ValueChanged += new System.EventHandler(this.dtStartDate_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(30, 134);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 38;
            this.label3.Text = "结束时间：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(30, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 37;
            this.label2.Text = "起始时间：";
            // 
            // lbTimeRange
            // 
            this.lbTimeRange.AutoSize = true;
            this.lbTimeRange.Location = new System.Drawing.Point(101, 26);
            this.lbTimeRange.Name = "lbTimeRange";
            this.lbTimeRange.Size = new System.Drawing.Size(251, 12);
            this.lbTimeRange.TabIndex = 44;
            this.lbTimeRange.Text = "2000-10-10 17:00:00-->2013-10-10 00:00:00";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 43;
            this.label1.Text = "时间范围：";
            // 
            // dtStartTime
            // 
            this.dtStartTime.CustomFormat = "HH:mm:ss";
            this.dtStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtStartTime.Location = new System.Drawing.Point(204, 53);
            this.dtStartTime.Name = "dtStartTime";
            this.dtStartTime.ShowUpDown = true;
            this.dtStartTime.Size = new System.Drawing.Size(97, 21);
            this.dtStartTime.TabIndex = 2;
            this.dtStartTime.ValueChanged += new System.EventHandler(this.dtStartTime_ValueChanged);
            // 
            // dtEndTime
            // 
            this.dtEndTime.CustomFormat = "HH:mm:ss";
            this.dtEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtEndTime.Location = new System.Drawing.Point(204, 130);
            this.dtEndTime.Name = "dtEndTime";
            this.dtEndTime.ShowUpDown = true;
            this.dtEndTime.Size = new System.Drawing.Size(97, 21);
            this.dtEndTime.TabIndex = 5;
            this.dtEndTime.ValueChanged += new System.EventHandler(this.dtEndTime_ValueChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.trackBarEndTime);
            this.groupBox1.Controls.Add(this.trackBarStartTime);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.dtEndTime);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.dtStartTime);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.lbTimeRange);
            this.groupBox1.Controls.Add(this.dtStartDate);
            this.groupBox1.Controls.Add(this.dtEndDate);
            this.groupBox1.Controls.Add(this.btnOK);
            this.groupBox1.Controls.Add(this.btnCancel);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(361, 249);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "搜索条件：";
            // 
            // trackBarEndTime
            // 
            this.trackBarEndTime.Location = new System.Drawing.Point(93, 160);
            this.trackBarEndTime.Name = "trackBarEndTime";
            this.trackBarEndTime.Size = new System.Drawing.Size(217, 45);
            this.trackBarEndTime.TabIndex = 7;
            this.trackBarEndTime.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarEndTime.ValueChanged += new System.EventHandler(this.trackBarEndTime_ValueChanged);
            // 
            // trackBarStartTime
            // 
            this.trackBarStartTime.Location = new System.Drawing.Point(93, 83);
            this.trackBarStartTime.Name = "trackBarStartTime";
            this.trackBarStartTime.Size = new System.Drawing.Size(217, 45);
            this.trackBarStartTime.TabIndex = 3;
            this.trackBarStartTime.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarStartTime.ValueChanged += new System.EventHandler(this.trackBarStartTime_ValueChanged);
            // 
            // FrmSerchData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(385, 273);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSerchData";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "搜索数据";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarEndTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarStartTime)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// Disabled in the designer; its value is set only by the end slider handler and the
        /// fallback resets.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtEndDate;
        private System.Windows.Forms.DateTimePicker dtStartDate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbTimeRange;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtStartTime;
        private System.Windows.Forms.DateTimePicker dtEndTime;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Its range is 0 to the full range in seconds, set in InitForm; the designer leaves the
        /// default range.
        /// </summary>
        private System.Windows.Forms.TrackBar trackBarEndTime;
        private System.Windows.Forms.TrackBar trackBarStartTime;
    }
}
