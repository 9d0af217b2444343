/*
 * Computes per-channel peak, valley and average values over a chosen time window of recorded data,
 * and writes an over-limit log for one channel. The constructor builds the list header, copies the
 * data set, loads the record's time range into the date and time pickers and two track bars, then
 * fills the channel list and combo box from the first entry of Mange.ListRect. The track bars hold
 * whole seconds offset from AllBeginTime; their handlers and the picker handlers update each
 * other, and the ret flag stops a picker change from feeding back into a track bar while a track
 * bar is writing the pickers. btnCal_Click and btnAla_Click query the rows between the picked
 * times and pass the tables to GetList or GetAlarmRep, which writes AlarmLog.txt through
 * WriteFile; btnViewLog_Click opens that file.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using Bll.MeterCfg;
using Model.DB;
using Model.DB.MeterCfg;
using System.IO;



namespace ObdaVik.WinForm.SolutionForms
{
    /// <summary>
    /// 单绘数据统计
    /// </summary>
    public partial class FrmTotal : Form
    {
        #region 变量
        /// <summary>
        /// 数据管理
        /// </summary>
        public UIManage.SingleRectManage Mange = null;
        /// <summary>
        /// 数据集
        /// </summary>
        public DataSet Dset = null;
        /// <summary>
        /// 最大值
        /// </summary>
        private List<double> MaxList = new List<double>();
        /// <summary>
        /// 最小值
        /// </summary>
        private List<double> MinList = new List<double>();
        /// <summary>
        /// 最大值时间
        /// </summary>
        private List<string> MaxTime = new List<string>();
        /// <summary>
        /// 最小值时间
        /// </summary>
        private List<string> MinTime = new List<string>();
        /// <summary>
        /// 等待
        /// </summary>
        WaitForm _wait = new WaitForm();
        /// <summary>
        /// 资源
        /// </summary>
        System.Resources.ResourceManager m_R = null;
        /// <summary>
        /// The picker ValueChanged handlers push a value into a track bar only while this is true.
        /// It starts false, so the picker assignments in InitForms leave the track bars alone, and
        /// each track bar handler clears it while it writes the pickers and sets it again when it
        /// finishes.
        /// </summary>
        bool ret = false;
        /// <summary>
        /// 时间间隔
        /// </summary>
        TimeSpan tsInterval;
        /// <summary>
        /// Path of the alarm log in the startup folder. WriteFile appends to it, and GetAlarmRep
        /// deletes it before writing a new log.
        /// </summary>
        private string FILE_NAME = System.Windows.Forms.Application.StartupPath + "\\AlarmLog.txt";
        #endregion
        #region 构造
        /// <summary>
        /// 统计界面
        /// </summary>
        /// <param name="_mrect">数据管理</param>
        /// <param name="_Dset">数据集</param>
        public FrmTotal(UIManage.SingleRectManage _mrect, DataSet _Dset)
        {
            // Resource lookup keyed to this form's type. It supplies the message texts read
            // through GetString, such as MsgTip and MsgInfo1 to MsgInfo3.
            m_R = new System.Resources.ResourceManager(typeof(FrmTotal));
            InitializeComponent();
            // This must run after InitializeComponent has created listView1 and before GetList
            // adds rows, because every row carries six subitems that match the six columns built
            // here.
            GetListHead();
            // The form works on its own copy of the caller's DataSet.
            Dset = _Dset.Copy();
            Mange = _mrect;
            // InitForms reads Mange, so Mange must be assigned first.
            InitForms();
            // GetList and GetCmbChanList both walk mRectInfoList in the same order. List row i and
            // combo index i therefore name the same channel, which GetList reads from table column
            // i+2 and btnAla_Click reads from column Data(i+1).
            GetList();
            GetCmbChanList();
            progressBar1.Visible = false;
        }
        #endregion
        /// <summary>
        /// 根据需统计的通道数量生成表格
        /// </summary>
        public void GetList()
        {
            // Adds one checked row per channel of the first rect: a channel label plus five empty
            // subitems for peak, peak time, valley, valley time and average.
            for (int i = 0; i < Mange.ListRect[0].mRectInfoList.Count; i++)
            {
                string[] items = { "通道" + ((ModMeDataCfgDtl)Mange.ListRect[0].mRectInfoList[i]).HisChlNum.ToString(), "", "", "", "", "" };
                ListViewItem Item = new ListViewItem(items, 0);
                Item.Checked = true;
                listView1.Items.Add(Item);
            }
        }

        #region 数据统计
        /// <summary>
        /// Fills the statistics for each checked row i from column i+2 of the table, so row 0 uses
        /// column index 2, and takes each time from column 1. Unchecked rows are blanked. A null or
        /// empty table shows MsgInfo3 and leaves the list unchanged.
        /// </summary>
        public void GetList(DataTable ds)
        {
            if (ds == null)
            {
                MessageBox.Show(m_R.GetString("MsgInfo3"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (ds.Rows.Count == 0)
            {
                MessageBox.Show(m_R.GetString("MsgInfo3"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            MaxList.Clear();
            MinList.Clear();
            for (int i = 0; i < listView1.Items.Count; i++)
            {
                if (!listView1.Items[i].Checked)
                {
                    listView1.Items[i].SubItems[1].Text = "";
                    listView1.Items[i].SubItems[2].Text = "";
                    listView1.Items[i].SubItems[3].Text = "";
                    listView1.Items[i].SubItems[4].Text = "";
                    listView1.Items[i].SubItems[5].Text = "";

                    continue;
                }
                //得出某列的最大值，最小值，平均值
                string Max = ds.Columns[i + 2].ColumnName.ToString();

                //最大值
                ds.DefaultView.Sort = Max + " desc";
                // After the descending sort, the first row of DefaultView.ToTable holds the
                // largest value, so its column 1 gives the peak time. When values tie, the time
                // comes from whichever tied row the sort places first.
                ds.AcceptChanges();
                // MAX over the whole column, with an empty filter, is shown with one decimal; for
                // example 12.345 becomes "12.3". float.Parse accepts the leading space.
                listView1.Items[i].SubItems[1].Text = float.Parse(" " + ds.Compute("MAX(" + Max + ")", "").ToString()).ToString("f1");
                listView1.Items[i].SubItems[2].Text = " " + ds.DefaultView.ToTable().Rows[0][1].ToString();

                //最小值
                ds.DefaultView.Sort = Max + " asc";
                // The ascending sort mirrors the peak step: the first row now holds the smallest
                // value and its time.
                ds.AcceptChanges();
                listView1.Items[i].SubItems[3].Text = float.Parse(" " + ds.Compute("MIN(" + Max + ")", "").ToString()).ToString("f1");
                listView1.Items[i].SubItems[4].Text = " " + ds.DefaultView.ToTable().Rows[0][1].ToString();

                //平均值
                listView1.Items[i].SubItems[5].Text = float.Parse(ds.Compute("Avg(" + Max + ")", "true").ToString()).ToString("f1");
            }
        }


        /// <summary>
        /// 生成表头
        /// </summary>
        public void GetListHead()
        {
            // Rebuilds the header. The column order matches the subitem indices 0 to 5 that
            // GetList writes.
            listView1.Columns.Clear();

            listView1.Columns.Add("通道号", 60, HorizontalAlignment.Center);
            listView1.Columns.Add("峰值", 60, HorizontalAlignment.Center);
            listView1.Columns.Add("峰值时间", 150, HorizontalAlignment.Center);
            listView1.Columns.Add("谷值", 60, HorizontalAlignment.Center);
            listView1.Columns.Add("谷值时间", 150, HorizontalAlignment.Center);
            listView1.Columns.Add("均值", 60, HorizontalAlignment.Center);
        }
        #endregion
        /// <summary>
        /// 超限日志通道列表生成
        /// </summary>
        private void GetCmbChanList()
        {
            // The combo order matches the list rows. btnAla_Click uses SelectedIndex+1 as the Data
            // column number.
            for (int i = 0; i < Mange.ListRect[0].mRectInfoList.Count; i++)
            {
                comboBox1.Items.Add("通道" + ((ModMeDataCfgDtl)Mange.ListRect[0].mRectInfoList[i]).HisChlNum.ToString());
            }
            // This needs at least one channel. With an empty combo, setting index 0 throws
            // ArgumentOutOfRangeException.
            comboBox1.SelectedIndex = 0;
        }
        #region 界面操作
        /// <summary>
        /// 初始化相应属性
        /// </summary>
        public void InitForms()
        {
            //每次录波的时间差
            TimeSpan span = ((ModMeDataMain)Mange.ListRect[0].meDataMain).AllEndTime - ((ModMeDataMain)Mange.ListRect[0].meDataMain).AllBeginTime;
            // Time of day at which the record starts. For example, a begin time of 17:00:00 on any
            // date gives 17:00:00.
            tsInterval = ((ModMeDataMain)Mange.ListRect[0].meDataMain).AllBeginTime - ((ModMeDataMain)Mange.ListRect[0].meDataMain).AllBeginTime.Date;
            TimeSpan sd = Convert.ToDateTime(dtStartDate.Value) - ((ModMeDataMain)Mange.ListRect[0].meDataMain).AllBeginTime;
            // Shows the full recorded range and the record name above the controls.
            lbTimeRange.Text = ((ModMeDataMain)Mange.ListRect[0].meDataMain).AllBeginTime + "-->" + ((ModMeDataMain)Mange.ListRect[0].meDataMain).AllEndTime;
            lbFileName.Text = ((ModMeDataMain)Mange.ListRect[0].meDataMain).RecordName;
            // Date and time pickers receive the same DateTime; each shows only its own part, and
            // the click handlers join the two parts again. ret is still false here, so these
            // assignments do not move the track bars.
            dtStartDate.Value = ((ModMeDataMain)Mange.ListRect[0].meDataMain).AllBeginTime;
            dtEndDate.Value = ((ModMeDataMain)Mange.ListRect[0].meDataMain).AllEndTime;
            dtStartTime.Value = ((ModMeDataMain)Mange.ListRect[0].meDataMain).AllBeginTime;
            dtEndTime.Value = ((ModMeDataMain)Mange.ListRect[0].meDataMain).AllEndTime;
            trackBarStartTime.Minimum = 0;
            // Both track bars span the record in whole seconds, rounded by Convert.ToInt32; a
            // two-hour record gives Maximum 7200. A span longer than the int range of seconds
            // throws.
            trackBarStartTime.Maximum = Convert.ToInt32(span.TotalSeconds);
            trackBarEndTime.Minimum = 0;
            trackBarEndTime.Maximum = Convert.ToInt32(span.TotalSeconds);
            // Moving the end bar to its maximum fires trackBarEndTime_ValueChanged. That handler
            // writes the end pickers and leaves ret true, which enables the picker handlers from
            // here on.
            trackBarEndTime.Value = Convert.ToInt32(span.TotalSeconds);
        }

        /// <summary>
        /// 统计事件
        /// </summary>
        private void btnCal_Click(object sender, EventArgs e)
        {
            try
            {
                // At least one channel row must be checked before statistics are computed.
                if (listView1.CheckedItems.Count == 0)
                {
                    MessageBox.Show(m_R.GetString("MsgNoCH"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // The wait form is hidden again on every exit path below, including the catch.
                _wait.Show("正在统计，请稍候...");

                // Joins the date from the date picker with the time of day from the time picker,
                // for example 2013-10-10 and 17:05:30 give 2013-10-10 17:05:30. Fractions of a
                // second are dropped.
                DateTime date1 = DateTime.Parse(dtStartDate.Value.ToString("yyyy-MM-dd") + " " + dtStartTime.Value.ToString("HH:mm:ss"));
                DateTime date2 = DateTime.Parse(dtEndDate.Value.ToString("yyyy-MM-dd") + " " + dtEndTime.Value.ToString("HH:mm:ss"));
                // Equal start and end times are allowed; only a start later than the end is
                // rejected.
                if (date1 > date2)
                {
                    _wait.Hide();
                    MessageBox.Show("开始时间不能大于结束时间！", "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                string str_Data = string.Empty;
                // Adds one condition per list row, Data1 to DataN, that excludes
                // DEF_VALUE.BREAK_AREA. With two rows the filter gains " and [Data1]<>X and
                // [Data2]<>X" for that value X, so a row holding it in any channel is left out of
                // every channel's statistics.
                for (int i = 1; i <= listView1.Items.Count; i++)
                {
                    str_Data += " and [Data" + i + "]<>" + DEF_VALUE.BREAK_AREA;
                }
                // The database name is resolved in two steps from the configuration database under
                // ProPath: first the detail id for the record's Id, then the database name for
                // that id.
                int id = BllMeDataDtl.Instance().GetDataDtlId(HIS_DB.ACCESS_DB_DEFCONN + ((ModMeDataMain)Mange.ListRect[0].meDataMain).ProPath + HIS_DB.METER_CONFIG_PATH, ((ModMeDataMain)Mange.ListRect[0].meDataMain).Id);
                string DBName = BllMeDBInfo.Instance().GetDbNameByID(HIS_DB.ACCESS_DB_DEFCONN + ((ModMeDataMain)Mange.ListRect[0].meDataMain).ProPath + HIS_DB.METER_CONFIG_PATH, id);
                // The lower bound is inclusive, and the upper bound is one second past date2 with
                // milliseconds. Rows inside the last picked second, such as 17:05:30.500, are
                // therefore included.
                DataTable Dt = BllPubOperate.Instance().GetSelectList(HIS_DB.ACCESS_DB_DEFCONN + ((ModMeDataMain)Mange.ListRect[0].meDataMain).ProPath + DBName, 0, "", "[Time]>='" + date1.ToString("yyyy-MM-dd HH:mm:ss") + "' and [Time]<'" + date2.AddSeconds(1).ToString("yyyy-MM-dd HH:mm:ss.fff") + "'" + str_Data, "", Mange.ListRect[0].meDataMain.TableName);
                // Only a null table is handled here; an empty table is reported by GetList.
                if (Dt == null)
                {
                    _wait.Hide();
                    MessageBox.Show("选择的时间范围之内，无数据", m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                GetList(Dt);
                _wait.Hide();
            }
            catch
            {
                // Any exception, from parsing or the database, hides the wait form and shows
                // MsgErro.
                _wait.Hide();
                MessageBox.Show(m_R.GetString("MsgErro"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 关闭界面
        /// </summary>
        /// <param name="sender">触发Object</param>
        /// <param name="e">触发参数</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 退出操作
        /// </summary>
        /// <param name="sender">触发Object</param>
        /// <param name="e">触发参数</param>
        private void button1_Click(object sender, EventArgs e)
        {
            this.Dispose();
        }
        /// <summary>
        /// 控制时间
        /// </summary>
        private void trackBarStartTime_ValueChanged(object sender, EventArgs e)
        {
            // While ret is false, the picker assignments below do not write back into this track
            // bar.
            ret = false;
            if (trackBarStartTime.Value > trackBarEndTime.Value)
            {
                // Clamps the start to the end. The assignment re-enters this handler with equal
                // values, which updates the pickers and sets ret true before this call shows the
                // message and returns.
                trackBarStartTime.Value = trackBarEndTime.Value;
                MessageBox.Show(m_R.GetString("MsgInfo"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The offset in seconds is added to the record start; for example, a start of 17:00:00
            // with value 90 gives 17:01:30 on both pickers.
            dtStartTime.Value = ((ModMeDataMain)Mange.ListRect[0].meDataMain).AllBeginTime.AddSeconds(trackBarStartTime.Value);
            dtStartDate.Value = ((ModMeDataMain)Mange.ListRect[0].meDataMain).AllBeginTime.AddSeconds(trackBarStartTime.Value);
            ret = true;
        }

        /// <summary>
        /// 控制时间
        /// </summary>
        private void trackBarEndTime_ValueChanged(object sender, EventArgs e)
        {
            ret = false;
            if (trackBarEndTime.Value < trackBarStartTime.Value)
            {
                // Mirrors the start bar: the end is raised to the start, and the re-entered call
                // writes the end pickers.
                trackBarEndTime.Value = trackBarStartTime.Value;
                MessageBox.Show(m_R.GetString("MsgInfo1"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;

            }
            // The end pickers are also measured from AllBeginTime, so value 7200 on a record
            // starting 17:00:00 gives 19:00:00.
            dtEndTime.Value = ((ModMeDataMain)Mange.ListRect[0].meDataMain).AllBeginTime.AddSeconds(trackBarEndTime.Value);
            dtEndDate.Value = ((ModMeDataMain)Mange.ListRect[0].meDataMain).AllBeginTime.AddSeconds(trackBarEndTime.Value);
            ret = true;
        }
        /// <summary>
        /// 得到起始时间
        /// </summary>
        private void dtStartDate_ValueChanged(object sender, EventArgs e)
        {
            if (ret)
            {
                // Joins the displayed texts of both pickers and subtracts the record start. For
                // example, 17:10:00 on a record starting 17:00:00 gives 600 seconds, and that
                // value becomes the bar position.
                TimeSpan sd = Convert.ToDateTime(dtStartDate.Text + " " + dtStartTime.Text) - ((ModMeDataMain)Mange.ListRect[0].meDataMain).AllBeginTime;
                try
                {
                    // TrackBar.Value throws when the seconds fall outside 0 to Maximum, such as a
                    // time before the record start. Setting the bar fires its own handler, which
                    // rewrites the pickers while ret is false.
                    trackBarStartTime.Value = Convert.ToInt32(sd.TotalSeconds);
                }
                catch
                {
                    MessageBox.Show(m_R.GetString("MsgInfo2"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // ret is cleared so resetting the date does not run this handler again. It is
                    // set before the time reset, so that change runs dtStartTime_ValueChanged and
                    // moves the bar back to about 0.
                    ret = false;
                    dtStartDate.Value = ((ModMeDataMain)Mange.ListRect[0].meDataMain).AllBeginTime;
                    ret = true;
                    dtStartTime.Value = ((ModMeDataMain)Mange.ListRect[0].meDataMain).AllBeginTime;
                    return;
                }
            }
        }

        /// <summary>
        /// Same steps as dtStartDate_ValueChanged, triggered by the time part of the start.
        /// </summary>
        private void dtStartTime_ValueChanged(object sender, EventArgs e)
        {
            if (ret)
            {
                TimeSpan sd = Convert.ToDateTime(dtStartDate.Text + " " + dtStartTime.Text) - ((ModMeDataMain)Mange.ListRect[0].meDataMain).AllBeginTime;
                try
                {
                    trackBarStartTime.Value = Convert.ToInt32(sd.TotalSeconds);
                }
                catch
                {
                    MessageBox.Show(m_R.GetString("MsgInfo2"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ret = false;
                    dtStartDate.Value = ((ModMeDataMain)Mange.ListRect[0].meDataMain).AllBeginTime;
                    ret = true;
                    dtStartTime.Value = ((ModMeDataMain)Mange.ListRect[0].meDataMain).AllBeginTime;
                    return;
                }
            }
        }

        /// <summary>
        /// Same steps for the end pickers and end bar. A failure resets both pickers to AllEndTime,
        /// which places the bar back near Maximum.
        /// </summary>
        private void dtEndDate_ValueChanged(object sender, EventArgs e)
        {
            if (ret)
            {
                TimeSpan sd = Convert.ToDateTime(dtEndDate.Text + " " + dtEndTime.Text) - ((ModMeDataMain)Mange.ListRect[0].meDataMain).AllBeginTime;
                try
                {
                    trackBarEndTime.Value = Convert.ToInt32(sd.TotalSeconds);
                }
                catch
                {
                    MessageBox.Show(m_R.GetString("MsgInfo2"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ret = false;
                    dtEndDate.Value = ((ModMeDataMain)Mange.ListRect[0].meDataMain).AllEndTime;
                    ret = true;
                    dtEndTime.Value = ((ModMeDataMain)Mange.ListRect[0].meDataMain).AllEndTime;
                    return;
                }
            }
        }

        /// <summary>
        /// Same steps as dtEndDate_ValueChanged, triggered by the time part of the end.
        /// </summary>
        private void dtEndTime_ValueChanged(object sender, EventArgs e)
        {
            if (ret)
            {
                TimeSpan sd = Convert.ToDateTime(dtEndDate.Text + " " + dtEndTime.Text) - ((ModMeDataMain)Mange.ListRect[0].meDataMain).AllBeginTime;
                try
                {
                    trackBarEndTime.Value = Convert.ToInt32(sd.TotalSeconds);
                }
                catch
                {
                    MessageBox.Show(m_R.GetString("MsgInfo2"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ret = false;
                    dtEndDate.Value = ((ModMeDataMain)Mange.ListRect[0].meDataMain).AllEndTime;
                    ret = true;
                    dtEndTime.Value = ((ModMeDataMain)Mange.ListRect[0].meDataMain).AllEndTime;
                    return;
                }
            }
        }
        #endregion

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 生成超限日志
        /// </summary>
        private void btnAla_Click(object sender, EventArgs e)
        {
            try
            {
                _wait.Show("正在生成超限日志");
                DateTime date1 = DateTime.Parse(dtStartDate.Value.ToString("yyyy-MM-dd") + " " + dtStartTime.Value.ToString("HH:mm:ss"));
                DateTime date2 = DateTime.Parse(dtEndDate.Value.ToString("yyyy-MM-dd") + " " + dtEndTime.Value.ToString("HH:mm:ss"));
                if (date1 > date2)
                {
                    _wait.Hide();
                    MessageBox.Show("开始时间不能大于结束时间！", "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                int id = BllMeDataDtl.Instance().GetDataDtlId(HIS_DB.ACCESS_DB_DEFCONN + ((ModMeDataMain)Mange.ListRect[0].meDataMain).ProPath + HIS_DB.METER_CONFIG_PATH, ((ModMeDataMain)Mange.ListRect[0].meDataMain).Id);
                string DBName = BllMeDBInfo.Instance().GetDbNameByID(HIS_DB.ACCESS_DB_DEFCONN + ((ModMeDataMain)Mange.ListRect[0].meDataMain).ProPath + HIS_DB.METER_CONFIG_PATH, id);
                // The threshold is parsed with the current culture and written back with "R" in
                // the invariant culture. The query text therefore always uses '.' as the decimal
                // point, so "1.5" stays "1.5". Text that is not a number throws and reaches the
                // catch.
                string alarmValue = double.Parse(txtAlarmValue.Text.Trim()).ToString("R", System.Globalization.CultureInfo.InvariantCulture);

                //上限
                DataTable dtOver = BllPubOperate.Instance().GetSelectList(HIS_DB.ACCESS_DB_DEFCONN + ((ModMeDataMain)Mange.ListRect[0].meDataMain).ProPath + DBName, 0, "[Id],[Time],[Data" + (this.comboBox1.SelectedIndex + 1) + "]", "[Data" + (this.comboBox1.SelectedIndex + 1) + "]>" + alarmValue + " and  [Time]>='" + date1.ToString("yyyy-MM-dd HH:mm:ss") + "' and [Time]<'" + date2.AddSeconds(1).ToString("yyyy-MM-dd HH:mm:ss.fff") + "'", "[Time] asc", Mange.ListRect[0].meDataMain.TableName);
                //下限
                DataTable dtLow = BllPubOperate.Instance().GetSelectList(HIS_DB.ACCESS_DB_DEFCONN + ((ModMeDataMain)Mange.ListRect[0].meDataMain).ProPath + DBName, 0, "[Id],[Time],[Data" + (this.comboBox1.SelectedIndex + 1) + "]", "[Data" + (this.comboBox1.SelectedIndex + 1) + "]<=" + alarmValue + " and  [Time]>='" + date1.ToString("yyyy-MM-dd HH:mm:ss") + "' and [Time]<'" + date2.AddSeconds(1).ToString("yyyy-MM-dd HH:mm:ss.fff") + "'", "[Time] asc", Mange.ListRect[0].meDataMain.TableName);

                // The two queries above return the selected channel's rows above the threshold and
                // the rows at or below it, both in Time order; combo index 0 reads Data1. Both
                // date bounds are passed on as current-culture strings.
                GetAlarmRep(dtOver, dtLow, date1.ToString(), date2.ToString());
                _wait.Hide();
            }
            catch
            {
                _wait.Hide();
                MessageBox.Show("生成日志失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// 超限时间
        /// </summary>
        public void GetAlarmRep(DataTable dtOver, DataTable dtLow,string  dtStartTime,string endTime)
        {
            // Deletes the old log and writes a header. Then each first over-limit row is logged
            // with the next at-or-below row of larger Id as its recovery. The pairing relies on Id
            // rising with Time.
            try
            {
                string StrData = string.Empty;
                if (File.Exists(System.Windows.Forms.Application.StartupPath + "\\AlarmLog.txt"))
                {
                    File.Delete(System.Windows.Forms.Application.StartupPath + "\\AlarmLog.txt");
                }
                WriteFile("------------------" + comboBox1.Text + "        超限情况统计表-------------------------------");
                WriteFile("起始时间：" + dtStartTime + "  结束时间： " + endTime + " 超限设置值：" + txtAlarmValue.Text);
                WriteFile(" 时间                            当前值                     备注");
                
                // Position in dtLow where the next recovery scan starts.
                int chIndex = 0;
                
                // Id of the last low row examined. Over rows with a smaller Id belong to an
                // excursion already logged and are skipped. For example, over Ids 3,4,5,9 and low
                // Ids 1,2,6,7,8,10 give the pairs 3→6 and 9→10.
                int id = 0;
                for (int i = 0; i < dtOver.Rows.Count; i++)
                {
                    ///有超限时报超限日志
                    int a = int.Parse(dtOver.Rows[i]["Id"].ToString());
                    if (a < id)
                    {
                        continue;
                    }
                    string tme = dtOver.Rows[i]["Time"].ToString();
                    string md = dtOver.Rows[i]["Data" + (this.comboBox1.SelectedIndex + 1)].ToString();
                    
                    WriteFile(tme + "                 " + md + "            超限");
                    // With no low rows, only the first over row is logged and the loop ends.
                    if (dtLow.Rows.Count<=0)
                    {
                        break;
                    }

                    // An over row at or after the last low row has no recovery. It is logged
                    // alone, without a separator, and the loop ends.
                    if (a>=(int.Parse(dtLow.Rows[dtLow.Rows.Count - 1]["Id"].ToString())))
                    {
                        break;
                    }
                    
                    
                    // A match always exists here, because the last low Id is greater than a.
                    for (int j = chIndex; j < dtLow.Rows.Count; j++)
                    {
                        ///低于界限时报恢复日志
                        id = int.Parse(dtLow.Rows[j]["Id"].ToString());
                        if (id > a)
                        {
                            string tme1 = dtLow.Rows[j]["Time"].ToString();
                            string md1 = dtLow.Rows[j]["Data" + (this.comboBox1.SelectedIndex + 1)].ToString();
                            WriteFile(tme1 + "                 " + md1 + "            恢复");
                            chIndex = j;
                            break;
                        }
                      
                    }
                    WriteFile("------------------------------------------------------------------------------");
                }
                // Shown even when both tables are empty and the log holds only its header.
                MessageBox.Show("生成日志完成！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch
            {
                // Lines written before an error, such as an Id that is not an integer, stay in the
                // file.
                MessageBox.Show("生成日志失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// 写入数据
        /// </summary>
        public void WriteFile(string str)
        {

            // Opens, writes one line, flushes and closes on every call, so each line reaches the
            // file at once. The file is created on the first call after GetAlarmRep deletes it.
            StreamWriter sw;
            if (File.Exists(FILE_NAME))
            {
                sw = File.AppendText(FILE_NAME);
            }
            else
            {
                sw = File.CreateText(FILE_NAME);
            }
            //开始写入
            sw.WriteLine(str);
            //清空缓冲区
            sw.Flush();
            //关闭流
            sw.Close();
        }

        /// <summary>
        /// 关闭界面
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 打开日志
        /// </summary>
        private void btnViewLog_Click(object sender, EventArgs e)
        {
            try
            {
                // Notepad opens the log at its fixed path; an exception while starting the process
                // shows the message below.
                System.Diagnostics.Process.Start("notepad.exe", System.Windows.Forms.Application.StartupPath + "\\AlarmLog.txt");//打开日志
            }
            catch
            {
                MessageBox.Show("日志文件不存在或发生错误，请重新生成日志文件！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void txtAlarmValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Each keystroke in the threshold box is passed to HISCurrFun.TextBox_KeyPress2.
            HISCurrFun.TextBox_KeyPress2(sender, e);
        }

        private void txtAlarmValue_Leave(object sender, EventArgs e)
        {
            try
            {
                // Text that does not parse as a float with the current culture is replaced by "0"
                // when the box loses focus.
                float aa=float.Parse(txtAlarmValue.Text.Trim());
            }
            catch
            {
                MessageBox.Show("输入有误，请重新输入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtAlarmValue.Clear();
                txtAlarmValue.Text = "0";
            }
        }
    }
}
