/*
 * Lets the user pick an event type (power-down, alarm or log) and a time range, then either
 * fetches the matching rows through the FrmInfo window or exports them to a tab-separated file.
 * InitDateTime reads the earliest and latest event times from the project's database, fills four
 * date and time pickers and sizes two track bars in seconds from that start. Track bar changes
 * move the pickers and picker edits move the track bars. The ret flag keeps picker handlers quiet
 * while the program itself sets picker values. The query button builds a date filter, fetches
 * through _frmInfo, renames the columns, and then closes the form or writes the file.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Assistant;
using Model.DB;
using Model.Meter;

namespace ObdaVik.WinForm.SolutionForms
{
    public partial class FrmEventInfo : Form
    {
        /// <summary>
        /// 描述：查找事件的开始时间和结束时间范围
        /// 日期：2012年10月08日 
        /// </summary>
        #region 变量

        /// <summary>
        /// 资源
        /// </summary>
        private System.Resources.ResourceManager m_Rm = null;
        /// <summary>
        /// true 为执行事件
        /// </summary>
        private bool ret = false;
        /// <summary>
        /// 开始时间
        /// </summary>
        private DateTime dstart = System.DateTime.Now;
        /// <summary>
        /// 结束时间
        /// </summary>
        private DateTime dend = System.DateTime.Now;
        /// <summary>
        /// TimeSpan 默认为0
        /// </summary>
        private TimeSpan tsInterval;
        /// <summary>
        /// 工程名称、文件名称
        /// </summary>
        private string _ProName;
        /// <summary>
        /// Joined with _ProName as _ProName\_RecName plus HIS_DB.INFO_METER_DB_PATH to locate the
        /// event database.
        /// </summary>
        private string _RecName;
        /// <summary>
        /// 工程窗体
        /// </summary>
        private FrmInfo _frmInfo;
        /// <summary>
        /// 加载窗体
        /// </summary>
        private WaitForm _wait = new WaitForm();
        //是否为Excel导出查询
        private bool IsExcel = false;
        #endregion

        #region 属性
        /// <summary>
        /// 事件类型：报警、掉电、日志
        /// </summary>
        public EventInfo eve = EventInfo.掉电;
        #endregion
        /// <summary>
        /// 描述：事件程序入口
        /// </summary>
        /// <param name="frm">工程窗体</param>
        /// <param name="ProName">工程名称</param>
        /// <param name="RecName">文件名称</param>
        /// <param name="isExcel">是否Excel导出</param>
        public FrmEventInfo(FrmInfo frm,string ProName,string RecName,bool isExcel)
        {
            // InitializeComponent must run first because every later step uses controls. m_Rm must
            // exist before LoadString reads from it, and both path fields must be set before
            // InitDateTime builds the path. Power-down is loaded directly because the designer
            // checks rdoDrop before attaching its CheckedChanged handler, so that handler does not
            // fire at startup.
            InitializeComponent();
            m_Rm = new System.Resources.ResourceManager(typeof(FrmEventInfo));
            IsExcel = isExcel;
            this._frmInfo = frm;
            this._ProName = ProName;
            this._RecName = RecName;
            LoadString(IsExcel);
            InitDateTime(EventInfo.掉电);
        }

        /// <summary>
        /// 描述：初始化时间
        /// </summary>
        /// <param name="eve">事件类型：报警、掉电、日志</param>
        public void InitDateTime(EventInfo eve)
        {
            //得到数据表连接字符串
            string DBconn = HIS_DB.ACCESS_DB_DEFCONN + _ProName + "\\" + _RecName +
                            HIS_DB.INFO_METER_DB_PATH;
            //判断数据库是否存在
            bool isFile = File.Exists(_ProName + "\\" + _RecName + HIS_DB.INFO_METER_DB_PATH);
            // The three cases differ only in the table and business class. When file and table
            // exist, the table's earliest and latest times become dstart and dend and fill all
            // four pickers. A missing file changes nothing and a missing table only shows a
            // message, so the previous dstart and dend stay in use.
            switch (eve)
            {
                case EventInfo.掉电:
                    if (isFile)
                    {
                        //检测表是否存在
                        if (!CurrFun.CheckTable(DBconn, HIS_DB.POWERDOWN_METER_DB_CODE))
                        {
                            MessageBox.Show("掉电信息无！", m_Rm.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            dstart = Convert.ToDateTime(Bll.MeterCfg.BllPowerDownMeterDB.Instance().GetDateTime(DBconn, true));
                            dend = Convert.ToDateTime(Bll.MeterCfg.BllPowerDownMeterDB.Instance().GetDateTime(DBconn, false));
                            // ret is cleared while the pickers are filled, so their ValueChanged
                            // handlers do not turn half-updated values into track bar positions.
                            // It is set again once all four pickers hold the new range.
                            ret = false;
                            dtStartTime.Value = dstart;
                            dtEndTime.Value = dend;
                            dtStartDate.Value = dstart;
                            dtEndDate.Value = dend;
                            tsInterval = dstart - dstart.Date;
                            ret = true;
                        }
                    }
                    break;
                case EventInfo.报警:
                    if (isFile)
                    {
                        //检测表是否存在
                        if (!CurrFun.CheckTable(DBconn, HIS_DB.ALARM_METER_DB_CODE))
                        {
                            MessageBox.Show("报警信息无！", m_Rm.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            dstart = Convert.ToDateTime(Bll.MeterCfg.BllAlarmMeterDB.Instance().GetDateTime(DBconn, true));
                            dend = Convert.ToDateTime(Bll.MeterCfg.BllAlarmMeterDB.Instance().GetDateTime(DBconn, false));
                            ret = false;
                            dtStartTime.Value = dstart;
                            dtEndTime.Value = dend;
                            dtStartDate.Value = dstart;
                            dtEndDate.Value = dend;
                            tsInterval = dstart - dstart.Date;
                            ret = true;
                        }
                    }
                    break;
                case EventInfo.日志:
                    if (isFile)
                    {
                        //检测表是否存在
                        if (!CurrFun.CheckTable(DBconn, HIS_DB.OPERATION_METER_DB_CODE))
                        {
                            MessageBox.Show("日志信息无！", m_Rm.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            dstart = Convert.ToDateTime(Bll.MeterCfg.BllOPerationMeterDB.Instance().GetDateTime(DBconn, true));
                            dend = Convert.ToDateTime(Bll.MeterCfg.BllOPerationMeterDB.Instance().GetDateTime(DBconn, false));
                            ret = false;
                            dtStartTime.Value = dstart;
                            dtEndTime.Value = dend;
                            dtStartDate.Value = dstart;
                            dtEndDate.Value = dend;
                            tsInterval = dstart - dstart.Date;
                            ret = true;
                        }
                    }
                    break;
                default:
                    break;
            }
            // Both bars measure seconds from dstart, so their common Maximum is the range length:
            // 08:00:00 to 10:00:00 gives 7200, with Convert.ToInt32 rounding fractional seconds.
            // When this changes the end bar's value, its handler writes dstart plus the full range
            // into the end pickers.
            TimeSpan d = dend - dstart;
            trackBarStartTime.Minimum = 0;
            trackBarStartTime.Maximum = Convert.ToInt32(d.TotalSeconds);
            trackBarEndTime.Minimum = 0;
            trackBarEndTime.Maximum = Convert.ToInt32(d.TotalSeconds);
            trackBarEndTime.Value = Convert.ToInt32(d.TotalSeconds);

        }

        /// <summary>
        /// 描述：加载资源文件
        /// </summary>
        public void LoadString(bool isExcel)
        {
            // Reads the IsExcel field. Export mode shows the progress bar and takes the title and
            // query button text from the alternate resource keys ending in 1.
            if (IsExcel)
            {
                this.Text = m_Rm.GetString("FrmEventInfo1");
                progressBar1.Visible = true;
                btnQ.Text = m_Rm.GetString("btnQ1");
            }
            else
            {
                this.Text = m_Rm.GetString("FrmEventInfo");
                progressBar1.Visible = false;
                btnQ.Text = m_Rm.GetString("btnQ");
            }
            GroupRange.Text = m_Rm.GetString("GroupRange");
            lbStartTime.Text = m_Rm.GetString("lbStartTime");
            lbEndTime.Text = m_Rm.GetString("lbEndTime");
            GroupEventType.Text = m_Rm.GetString("GroupEventType");
            rdoAlarm.Text = m_Rm.GetString("rdoAlarm");
            rdolog.Text = m_Rm.GetString("rdolog");
            rdoDrop.Text = m_Rm.GetString("rdoDrop");
            btnCancel.Text = m_Rm.GetString("btnCancel");
        }

        #region 事件
        /// <summary>
        /// 描述：事件单选选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both for the button being cleared and for the one being
            // selected, so the Checked test reloads the range only once, for the new selection.
            progressBar1.Value = 0;
            if (rdoDrop.Checked)
            {
                InitDateTime(EventInfo.掉电);
            }
        }

        /// <summary>
        /// 描述：开始日期选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtStartDate_ValueChanged(object sender, EventArgs e)
        {
            // ret is false while the program itself sets picker values, so only user edits reach
            // this point.
            if (ret)
            {
                // Each picker holds one half of the moment, so their texts are joined and parsed.
                // If dstart is 08:00:00 and the user picks 08:10:00 on the same day, b is 600
                // seconds; the start bar moves there, which runs the start bar's handler.
                DateTime d = Convert.ToDateTime(dtStartDate.Text + " " + dtStartTime.Text);
                TimeSpan b = d - dstart;
                // TrackBar rejects a value below Minimum or above Maximum, so a moment before
                // dstart or past the range lands in the catch.
                try
                {
                    trackBarStartTime.Value = Convert.ToInt32(b.TotalSeconds);
                }
                catch
                {
                    MessageBox.Show(m_Rm.GetString("MsgInfo2"), m_Rm.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // The date is reset with ret cleared so it does not re-enter this logic. ret
                    // is restored before the time is reset, so if the time changes, its handler
                    // runs and returns the start bar to offset zero.
                    ret = false;
                    dtStartDate.Value = dstart;
                    ret = true;
                    dtStartTime.Value = dstart;
                }
            }
        }

        /// <summary>
        /// 描述：开始时间选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtStartTime_ValueChanged(object sender, EventArgs e)
        {
            if (ret)
            {
                // Same conversion and recovery as for the start date, entered from the time picker
                // instead.
                DateTime d = Convert.ToDateTime(dtStartDate.Text + " " + dtStartTime.Text);
                TimeSpan b = d - dstart;
                try
                {
                    trackBarStartTime.Value = Convert.ToInt32(b.TotalSeconds);
                }
                catch
                {
                    MessageBox.Show(m_Rm.GetString("MsgInfo2"), m_Rm.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ret = false;
                    dtStartDate.Value = dstart;
                    ret = true;
                    dtStartTime.Value = dstart;
                }
            }
        }

        /// <summary>
        /// 描述：结束日期选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtEndDate_ValueChanged(object sender, EventArgs e)
        {
            if (ret)
            {
                // End moments are also measured from dstart, since both bars share that origin; an
                // out-of-range value restores dend to both end pickers in the catch.
                DateTime d = Convert.ToDateTime(dtEndDate.Text + " " + dtEndTime.Text);
                TimeSpan b = d - dstart;
                try
                {
                    trackBarEndTime.Value = Convert.ToInt32(b.TotalSeconds);
                }
                catch
                {
                    MessageBox.Show(m_Rm.GetString("MsgInfo4"), m_Rm.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ret = false;
                    dtEndDate.Value = dend;
                    ret = true;
                    dtEndTime.Value = dend;
                }
            }
        }

        /// <summary>
        /// 描述：结束时间选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtEndTime_ValueChanged(object sender, EventArgs e)
        {
            if (ret)
            {
                // Same conversion and recovery as for the end date.
                DateTime d = Convert.ToDateTime(dtEndDate.Text + " " + dtEndTime.Text);
                TimeSpan b = d - dstart;
                try
                {
                    trackBarEndTime.Value = Convert.ToInt32(b.TotalSeconds);
                }
                catch
                {
                    MessageBox.Show(m_Rm.GetString("MsgInfo4"), m_Rm.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ret = false;
                    dtEndDate.Value = dend;
                    ret = true;
                    dtEndTime.Value = dend;
                }
            }
        }

        /// <summary>
        /// 描述：起始 Trackbar 值发生改变引发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void trackBarStartTime_ValueChanged(object sender, EventArgs e)
        {
            // Clearing ret first keeps the picker assignments below from running the picker
            // handlers, which would set this bar again.
            ret = false;
            // When the start passes the end, the bar is set back to the end value. That assignment
            // re-enters this handler, whose else branch moves the start pickers and sets ret back
            // to true before the message appears.
            if (trackBarStartTime.Value > trackBarEndTime.Value)
            {
                trackBarStartTime.Value = trackBarEndTime.Value;
                MessageBox.Show(m_Rm.GetString("MsgInfo"), m_Rm.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // Both pickers get the full date and time; each shows the part its custom format
                // shows. (The value itself, as Mono's picker parses a text only in its own format.)
                dtStartTime.Value = dstart.AddSeconds(trackBarStartTime.Value);
                dtStartDate.Value = dstart.AddSeconds(trackBarStartTime.Value);
                ret = true;
            }
        }

        /// <summary>
        /// 描述：结束 Trackbar 值发生改变引发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void trackBarEndTime_ValueChanged(object sender, EventArgs e)
        {
            // Mirrors the start bar's handler: an end below the start is raised to it, re-entering
            // this handler, whose else branch moves the end pickers and restores ret.
            ret = false;
            if (trackBarEndTime.Value < trackBarStartTime.Value)
            {
                trackBarEndTime.Value = trackBarStartTime.Value;
                MessageBox.Show(m_Rm.GetString("MsgInfo1"), m_Rm.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                dtEndTime.Value = dstart.AddSeconds(trackBarEndTime.Value);
                dtEndDate.Value = dstart.AddSeconds(trackBarEndTime.Value);
                ret = true;
            }
        }

        /// <summary>
        /// 描述：查询操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQ_Click(object sender, EventArgs e)
        {
            // Takes the day from each date picker and the clock time from each time picker, since
            // each pair splits one moment between two controls.
            DateTime start = DateTime.Parse(dtStartDate.Value.ToString("yyyy-MM-dd") + " " +
                                            dtStartTime.Value.ToString("HH:mm:ss"));
            DateTime end = DateTime.Parse(dtEndDate.Value.ToString("yyyy-MM-dd") + " " +
                                          dtEndTime.Value.ToString("HH:mm:ss"));
            DataTable dt = new DataTable();
            // The CDate filter includes both ends to the second, because the upper bound is one
            // second past the end: an end of 08:30:00 gives < 08:30:01.
            string Str = " CDate([Time])>=CDate('" + start.ToString("yyyy-MM-dd HH:mm:ss") + "') and " +
                        "CDate([Time])<CDate('" + end.AddSeconds(1).ToString("yyyy-MM-dd HH:mm:ss") +
                        "')";
            // The radio buttons share GroupEventType, so only one of these branches runs. It
            // fetches rows through _frmInfo, renames their columns and records the chosen type in
            // _frmInfo.eve.
            if (rdoAlarm.Checked)
            {
                dt = _frmInfo.GetList(EventInfo.报警, Str);
                ColumnsHead(dt, EventInfo.报警);
                _frmInfo.eve = EventInfo.报警;
            }
            if (rdoDrop.Checked)
            {
                dt = _frmInfo.GetList(EventInfo.掉电, Str);
                ColumnsHead(dt, EventInfo.掉电);
                _frmInfo.eve = EventInfo.掉电;
            }
            if (rdolog.Checked)
            {
                dt = _frmInfo.GetList(EventInfo.日志, Str);
                ColumnsHead(dt, EventInfo.日志);
                _frmInfo.eve = EventInfo.日志;
            }
            // Export mode hides _wait and asks for a target file; WriteExcel writes the same
            // tab-separated text whichever extension is chosen. Query mode closes the dialog right
            // after the fetch.
            if(IsExcel)
            {
                SaveFileDialog sfile = new SaveFileDialog();
                sfile.DefaultExt = "xls";
                sfile.Filter = m_Rm.GetString("Excels") + "(*.xls)|*.xls|文本文件(*.txt)|*.txt";
                _wait.Hide();
                if (sfile.ShowDialog() == DialogResult.OK)
                {
                    WriteExcel(dt, sfile.FileName);
                }
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// 描述：表头的转换
        /// </summary>
        public void ColumnsHead(DataTable dt, EventInfo eve)
        {
            // An empty table keeps its own names. Columns are renamed by position, so power-down
            // and log tables need at least three columns and alarm tables six; fewer makes the
            // indexer throw.
            if (dt.Rows.Count == 0) { return; }
            switch (eve)
            {
                case EventInfo.掉电:
                    dt.Columns[0].ColumnName = "序号";
                    dt.Columns[1].ColumnName = "断电时间";
                    dt.Columns[2].ColumnName = "上电时间";
                    break;
                case EventInfo.报警:
                    dt.Columns[0].ColumnName = "序号";
                    dt.Columns[1].ColumnName = "报警时间";
                    dt.Columns[2].ColumnName = "消警类型";
                    dt.Columns[3].ColumnName = "消警时间";
                    dt.Columns[4].ColumnName = "位号";
                    dt.Columns[5].ColumnName = "状态描述";
                    break;
                case EventInfo.日志:
                    dt.Columns[0].ColumnName = "序号";
                    dt.Columns[1].ColumnName = "操作时间";
                    dt.Columns[2].ColumnName = "操作内容";
                    break;
                default:

                    break;
            }
        }
        /// <summary>
        /// 描述：导出Excel
        /// </summary>
        /// <param name="ds">ds数据集</param>
        /// <param name="path">导出路径</param>
        public void WriteExcel(DataTable ds,string path)
        {
            // The file is overwritten in GB2312 encoding; if it cannot be opened, the method
            // returns with no message.
            StreamWriter sr;
            try
            {
                sr = new StreamWriter(path, false, System.Text.Encoding.GetEncoding("gb2312"));
            }
            catch
            {
                return;
            }
            StringBuilder str=new StringBuilder();
            try
            {
                // All text is gathered in the StringBuilder and written in one call after the
                // loop, so a failure midway leaves the freshly truncated file without this run's
                // rows.
                long total = ds.Rows.Count;
                long Hasfinish = 0;
                float prs = 0.0F;
                for (int i = 0; i < ds.Columns.Count; i++)
                {
                    str.Append(ds.Columns[i].ColumnName.ToString() + "\t");

                }
                str.Append(Environment.NewLine);
                for (int i = 0; i < ds.Rows.Count; i++)
                {
                    Hasfinish++;
                    prs = (100F * Hasfinish) / total;
                    // The bar runs from 0 to the row count and shows the rows done. DoEvents lets
                    // the form repaint the bar, and handle other pending input, inside this loop.
                    progressBar1.Maximum = (int)total;
                    progressBar1.Value = (int)Hasfinish;
                    System.Windows.Forms.Application.DoEvents();
                    for (int j = 0; j < ds.Columns.Count; j++)
                    {
                        // A cell whose text equals that minimum-date string is written as --.
                        // Every other cell gets a leading space, and every cell ends with a tab.
                        if (ds.Rows[i][j].ToString() == "0001/01/01 00:00:00")
                        {
                            str.Append(" --\t");
                        }
                        else
                        {
                            str.Append(" " + ds.Rows[i][j].ToString() + "\t");
                        }
                        
                    }
                    str.Append(Environment.NewLine);
                }
                // On success the text is written, flushed, reported with MsgComplet and closed;
                // the catch below closes the file without any message.
                sr.Write(str.ToString());
                sr.Flush();
                MessageBox.Show(m_Rm.GetString("MsgComplet"), m_Rm.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                sr.Close();
            }
            catch
            {
                sr.Flush();
                sr.Close();
            }
        }

        /// <summary>
        /// 描述：报警单选选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdoAlarm_CheckedChanged(object sender, EventArgs e)
        {
            // Reloads the alarm range only for the button becoming checked, as in the power-down
            // handler.
            progressBar1.Value = 0;
            if (rdoAlarm.Checked)
            {
                InitDateTime(EventInfo.报警);
            }
        }

        /// <summary>
        /// 描述：日志单选选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdolog_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern for the log type.
            progressBar1.Value = 0;
            if (rdolog.Checked)
            {
                InitDateTime(EventInfo.日志);
            }
        }

        /// <summary>
        /// 描述：取消窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without fetching; _frmInfo.eve is left unchanged.
            this.Close();
        }

        /// <summary>
        /// 描述：加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmEventInfo_Load(object sender, EventArgs e)
        {
            // The bar starts empty each time the form loads.
            progressBar1.Value = 0;
        }
        #endregion
    }
}
