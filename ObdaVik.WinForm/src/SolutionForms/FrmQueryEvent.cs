/*
 * Offers a dialog for choosing a report type and a time range over stored cumulative meter data.
 * It then either exports the matching table to a tab-separated file or closes after recording the
 * type on the parent FrmSumReport. The constructor sets up resources and the project and record
 * names, then InitDateTime reads the earliest and latest stored times for the type and fills the
 * pickers and sliders; each radio option reruns it when it becomes checked. btnQ_Click joins the
 * pickers into a WHERE fragment, asks the parent's GetList for a table and renames its columns
 * with ColumnsHead. In export mode it hands the table to WriteExcel, which advances the progress
 * bar row by row; dstart, dend and IsExcel are the state these methods share.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Resources;
using System.Data;
using Assistant;
using Model.DB;
using Bll.MeterCfg;

namespace ObdaVik.WinForm.SolutionForms
{
    /// <summary>
    /// Rows come only from _frmInfo.GetList; this form reads the database itself only for the
    /// earliest and latest stored times.
    /// </summary>
    public class FrmQueryEvent : Form
    {
        /// <summary>
        /// Written on every InitDateTime pass that reaches a switch case.
        /// </summary>
        private TimeSpan tsInterval;
        /// <summary>
        /// Set to false just before InitDateTime writes the four pickers and back to true right
        /// after, so it reads false only while those assignments run.
        /// </summary>
        private bool ret;

        /// <summary>
        /// Project and record path parts, joined with the HIS_DB constants into the meter database
        /// path each time InitDateTime runs.
        /// </summary>
        private string _ProName = null;
        private string _RecName = null;

        /// <summary>
        /// LoadString, InitDateTime, btnQ_Click and WriteExcel all take captions and message titles
        /// from this manager.
        /// </summary>
        private System.Resources.ResourceManager m_Rm = null;

        /// <summary>
        /// Both start at the construction time and are replaced only when InitDateTime passes its
        /// table and file checks and matches a report type.
        /// </summary>
        private DateTime dstart = System.DateTime.Now;
        private DateTime dend = System.DateTime.Now;

        /// <summary>
        /// Only hidden, in btnQ_Click, before the save dialog opens.
        /// </summary>
        private WaitForm _wait = new WaitForm();
        private bool IsExcel = false; //判断窗体 是导出Excel还是查询

        /// <summary>
        /// The parent report form: btnQ_Click reads rows through its GetList and writes the chosen
        /// type to its rt field.
        /// </summary>
        private FrmSumReport _frmInfo;
        /// <summary>
        /// isExcel decides whether the query button saves a file or just closes the dialog after
        /// setting the parent's report type.
        /// </summary>
        public FrmQueryEvent(FrmSumReport frm, string ProName, string RecName, bool isExcel)
        {
             // InitializeComponent must run first because LoadString and InitDateTime write to its
             // controls; the designer sets rdoHour.Checked before attaching its handler, so no
             // CheckedChanged fires here and the hour range needs the explicit call below.
             InitializeComponent();
             
             #region 多语函数生成
             
             // m_Rm must exist before LoadString and InitDateTime, which both read strings from
             // it.
             m_Rm = new System.Resources.ResourceManager(typeof(FrmQueryEvent));
             #endregion
             IsExcel = isExcel;
             _frmInfo = frm;

            _ProName = ProName;
            _RecName = RecName;

            LoadString(IsExcel);
            // The designer checks the hour option by default, so the range starts as the hour
            // report's range.
            InitDateTime(ReportType.HOUR);
        }

        /// <summary>
        /// Loads the earliest and latest stored times for the report type into the pickers and
        /// resets both sliders to cover that span.
        /// </summary>
        public void InitDateTime(ReportType eve)
        {
             #region 创建报表累积数据信息数据库

             // The parts are joined as plain text: the connection prefix, the project name, a
             // backslash, the record name, then the info-meter suffix with no separator added
             // before it.
             string meterPath = HIS_DB.ACCESS_DB_DEFCONN + _ProName + @"\" + _RecName + HIS_DB.INFO_METER_DB_PATH;

             bool isLinked = CurrFun.CheckTable(meterPath, HIS_DB.CUMULATION_METER_DB_CODE);

             // CheckTable is true when the table exists (as FrmEventInfo reads it); without the
             // cumulative table the range and sliders are left unchanged.
             if (isLinked == false)
             {
                 // Only the title comes from m_Rm; the message body is fixed text.
                 MessageBox.Show("累积报表信息不存在！", m_Rm.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);

                 return;
             }

             #endregion

             // This check uses the path without the ACCESS_DB_DEFCONN prefix used for meterPath,
             // so the two can refer to different files.
             if (File.Exists(_ProName + @"\" + _RecName + HIS_DB.INFO_METER_DB_PATH) == false)
             {
                 return;
             }

             // Each case differs only in the category text passed to GetDateTime, with true for
             // the start and false for the end; CUMULATION passes "CUMULATIVE". A type with no
             // case leaves dstart and dend as they were, but the sliders below are still reset
             // from them.
             switch (eve)
             {
                 case ReportType.YEAR:
                     // Convert.ToDateTime turns a null result into DateTime.MinValue.
                     dstart = Convert.ToDateTime(BllCumulationMeterDB.Instance().GetDateTime(meterPath, true, "YEAR"));
                     dend = Convert.ToDateTime(BllCumulationMeterDB.Instance().GetDateTime(meterPath, false, "YEAR"));

                     ret = false;

                     // A DateTimePicker rejects values outside its MinDate to MaxDate range with
                     // ArgumentOutOfRangeException, so a MinValue start or end throws here.
                     dtStartTime.Value = dstart;
                     dtEndTime.Value = dend;
                     dtStartDate.Value = dstart;
                     dtEndDate.Value = dend;

                     // tsInterval holds the start's time of day, e.g. 08:30:00 gives 8.5 hours.
                     tsInterval = dstart - dstart.Date;
                     ret = true;

                     break;
                 case ReportType.MONTH:
                     dstart = Convert.ToDateTime(BllCumulationMeterDB.Instance().GetDateTime(meterPath, true, "MONTH"));
                     dend = Convert.ToDateTime(BllCumulationMeterDB.Instance().GetDateTime(meterPath, false, "MONTH"));

                     ret = false;

                     dtStartTime.Value = dstart;
                     dtEndTime.Value = dend;
                     dtStartDate.Value = dstart;
                     dtEndDate.Value = dend;

                     tsInterval = dstart - dstart.Date;
                     ret = true;
                     break;
                 case ReportType.DAY:
                     dstart = Convert.ToDateTime(BllCumulationMeterDB.Instance().GetDateTime(meterPath, true, "DAY"));
                     dend = Convert.ToDateTime(BllCumulationMeterDB.Instance().GetDateTime(meterPath, false, "DAY"));

                     ret = false;

                     dtStartTime.Value = dstart;
                     dtEndTime.Value = dend;
                     dtStartDate.Value = dstart;
                     dtEndDate.Value = dend;

                     tsInterval = dstart - dstart.Date;
                     ret = true;

                     break;
                 case ReportType.HOUR:
                     dstart = Convert.ToDateTime(BllCumulationMeterDB.Instance().GetDateTime(meterPath, true, "HOUR"));
                     dend = Convert.ToDateTime(BllCumulationMeterDB.Instance().GetDateTime(meterPath, false, "HOUR"));

                     ret = false;

                     dtStartTime.Value = dstart;
                     dtEndTime.Value = dend;
                     dtStartDate.Value = dstart;
                     dtEndDate.Value = dend;

                     tsInterval = dstart - dstart.Date;
                     ret = true;

                     break;
                 case ReportType.CUMULATION:
                     dstart = Convert.ToDateTime(BllCumulationMeterDB.Instance().GetDateTime(meterPath, true, "CUMULATIVE"));
                     dend = Convert.ToDateTime(BllCumulationMeterDB.Instance().GetDateTime(meterPath, false, "CUMULATIVE"));

                     ret = false;

                     dtStartTime.Value = dstart;
                     dtEndTime.Value = dend;
                     dtStartDate.Value = dstart;
                     dtEndDate.Value = dend;

                     tsInterval = dstart - dstart.Date;
                     ret = true;

                     break;
             }

             // The span drives both sliders in whole seconds. For a start at 08:30:00 and an end
             // at 09:00:00 on the same day, t is 1800 seconds, so both sliders run 0 to 1800 and
             // the end slider sits at 1800.
             TimeSpan t = dend - dstart;

             if (dtStartDate != null)
             {
                 // dtStartDate was just set to dstart, so this difference is zero and the start
                 // slider starts at its far left.
                 TimeSpan ts = Convert.ToDateTime(dtStartDate.Value) - dstart;
                 // The value is set before Minimum and Maximum are changed, so it must already fit
                 // the slider's previous range.
                 trackBarStartTime.Value = Convert.ToInt32(ts.TotalSeconds);
             }

             // Minimum goes before Maximum, and the end slider's value is set last, after its new
             // range, so that value fits.
             trackBarStartTime.Minimum = 0;
             // Slider range is the span in seconds; a span over about 68 years would overflow
             // Int32 in Convert.ToInt32.
             trackBarStartTime.Maximum = Convert.ToInt32(t.TotalSeconds);
             trackBarEndTime.Minimum = 0;
             trackBarEndTime.Maximum = Convert.ToInt32(t.TotalSeconds);
             // With the start slider at 0 and the end slider at Maximum, the pair initially covers
             // the whole stored span.
             trackBarEndTime.Value = Convert.ToInt32(t.TotalSeconds);
        }

        /// <summary>
        /// Only the title, the query button caption and the progress bar's visibility differ by
        /// mode; the group and option captions are the same in both.
        /// </summary>
        public void LoadString(bool isExcel)
        {
            // The field IsExcel is tested rather than the parameter; the constructor sets the
            // field before calling this.
            if (IsExcel == true)
            {
                this.Text = m_Rm.GetString("FrmQueryEvent1");
                // The bar is shown only in export mode, the only mode in which WriteExcel advances
                // it.
                progressBar1.Visible = true;
                btnQ.Text = m_Rm.GetString("btnQ1");
            }
            else
            {
                this.Text = m_Rm.GetString("FrmQueryEvent");
                progressBar1.Visible = false;
                btnQ.Text = m_Rm.GetString("btnQ");
            }
            GroupRange.Text = m_Rm.GetString("GroupRange");
            lbStartTime.Text = m_Rm.GetString("lbStartTime");
            lbEndTime.Text = m_Rm.GetString("lbEndTime");
            GroupRT.Text = m_Rm.GetString("GroupEventType");
            rdoDay.Text = m_Rm.GetString("rdoDay");
            rdoMonth.Text = m_Rm.GetString("rdoMonth");
            rdoHour.Text = m_Rm.GetString("rdoHour");
            rdoYear.Text = m_Rm.GetString("rdoYear");
            rdoCul.Text = m_Rm.GetString("rdoCul");
        }

        /// <summary>
        /// Renames the first five columns for display and export; a non-empty table must have at
        /// least five columns.
        /// </summary>
        public void ColumnsHead(DataTable dt)
        {
            // An empty table keeps its original column names, and any columns past the fifth keep
            // theirs in every case.
            if (dt.Rows.Count == 0) return;

            dt.Columns[0].ColumnName = "序号";
            dt.Columns[1].ColumnName = "时间";
            dt.Columns[2].ColumnName = "通道号";
            dt.Columns[3].ColumnName = "数值";
            dt.Columns[4].ColumnName = "标识";
        }

        /// <summary>
        /// Builds the range from the pickers, loads rows for the checked type from the parent, then
        /// exports or closes depending on IsExcel.
        /// </summary>
        private void btnQ_Click(object sender, EventArgs e)
        {
            // Date and time come from separate pickers and are joined as text; the date pickers
            // are disabled, so only the time of day can change here.
            DateTime start = DateTime.Parse(dtStartDate.Value.ToString("yyyy-MM-dd") + " " + dtStartTime.Value.ToString("HH:mm:ss"));
            DateTime end = DateTime.Parse(dtEndDate.Value.ToString("yyyy-MM-dd") + " " + dtEndTime.Value.ToString("HH:mm:ss"));
            // If no option is checked, dt stays this empty table, fileName stays empty and
            // _frmInfo.rt is left unchanged.
            DataTable dt = new DataTable();
            
            // The upper bound is exclusive and one second past the chosen end, so rows stamped
            // exactly at the end second are still included; the clause ends with AND, so GetList
            // must append a further condition.
            string sqlWhere = " CDate([Time])>=CDate('" + start.ToString("yyyy-MM-dd HH:mm:ss") +
                "') and CDate([Time])<CDate('" + end.AddSeconds(1).ToString("yyyy-MM-dd HH:mm:ss") + "') AND ";

            String fileName = string.Empty;

            // The options are checked independently, so if more than one were checked the last one
            // tested would win.
            if (rdoYear.Checked == true)
            {
                dt = _frmInfo.GetList(ReportType.YEAR, sqlWhere);
                fileName = DateTime.Now.ToString("yyyyMMddHHmmss") + "年报表";
                // rt is set on the parent in both modes, after GetList has run.
                _frmInfo.rt = ReportType.YEAR;
            }
            if (rdoDay.Checked == true)
            {
                dt = _frmInfo.GetList(ReportType.DAY, sqlWhere);
                fileName = DateTime.Now.ToString("yyyyMMddHHmmss") + "日报表";
                _frmInfo.rt = ReportType.DAY;
            }
            if (rdoHour.Checked == true)
            {
                dt = _frmInfo.GetList(ReportType.HOUR, sqlWhere);
                fileName = DateTime.Now.ToString("yyyyMMddHHmmss") + "时报表";
                _frmInfo.rt = ReportType.HOUR;
            }
            if (rdoMonth.Checked == true)
            {
                dt = _frmInfo.GetList(ReportType.MONTH, sqlWhere);
                fileName = DateTime.Now.ToString("yyyyMMddHHmmss") + "月报表";
                _frmInfo.rt = ReportType.MONTH;
            }

            if (rdoCul.Checked == true)
            {
                dt = _frmInfo.GetList(ReportType.CUMULATION, sqlWhere);
                fileName = DateTime.Now.ToString("yyyyMMddHHmmss") + "总累积";
                _frmInfo.rt = ReportType.CUMULATION;
            }

            // Renaming happens before export, so the file's header line carries these display
            // names.
            ColumnsHead(dt);
             

            if (IsExcel == true)
            {
                SaveFileDialog saveDialog = new SaveFileDialog();

                saveDialog.DefaultExt = "xls";
                // Both filter entries receive the same tab-separated text; DefaultExt adds .xls
                // when the typed name has no extension.
                saveDialog.Filter = m_Rm.GetString("Excels") + "(*.xls)|*.xls|文本文件(*.txt)|*.txt";
                saveDialog.FileName = fileName;
                // The wait form is hidden before the save dialog so it does not cover it.
                _wait.Hide();

                // If the dialog is cancelled nothing is written; in export mode the form stays
                // open either way.
                if (saveDialog.ShowDialog() == DialogResult.OK)
                {
                    WriteExcel(dt, saveDialog.FileName);
                }
            }
            else
            {
                // In query mode the data in dt is not passed on here; the caller only sees the
                // report type set on _frmInfo.
                Close();
            }
        }

        /// <summary>
        /// Writes one header line of column names, then one line per row; both column loops stop at
        /// Columns.Count-1, so the last column never appears in the file.
        /// </summary>
        public  void WriteExcel(DataTable ds,string path)
        {
            StreamWriter sw;
            DataTable dt= ds;
            // The file is written in GB2312 even when an .xls name is chosen; the content is plain
            // tab-separated text.
            try
            {
                // If the file cannot be opened, for instance when it is locked, the method returns
                // without a message and the progress bar is untouched.
                sw = new StreamWriter(path, false, Encoding.GetEncoding("gb2312"));
            }
            catch
            {
                return;
            }
            StringBuilder sbb = new StringBuilder();
            int row = 0;


            try
            {
                long iCount = dt.Rows.Count;
                long a = 0;
                float percent = 0;
                //写标题
                for (int col = 0; col < dt.Columns.Count-1; col++)
                {
                    sbb.Append(dt.Columns[col].ColumnName.ToString() + "\t");
                }
                sbb.Append(Environment.NewLine);
                for (row = 0; row < dt.Rows.Count; row++)
                {
                    a += 1;
                    // percent is computed per row but only the bar value is shown; on an empty
                    // table the loop never runs, so there is no division by zero.
                    percent = ((float)(100*a)) / iCount;
                    // Maximum is set before Value on each row, so Value never exceeds it; for 200
                    // rows, the 50th sets Value to 50 of 200 and percent to 25.
                    progressBar1.Maximum = (int)iCount;
                    progressBar1.Value = (int)a;
                    // DoEvents lets the progress bar repaint during the loop, which also lets
                    // other clicks on this form run before the file is written.
                    System.Windows.Forms.Application.DoEvents();

                    for (int col = 0; col < dt.Columns.Count-1; col++)
                    {
                        // A cell whose text equals this minimum-date form is written as " --"
                        // instead of the value.
                        if (dt.Rows[row][col].ToString() == "0001/01/01 00:00:00")
                        {
                            sbb.Append(" --\t");
                        }
                        else
                        {
                            // Every cell gets a leading space and a trailing tab; each row also
                            // ends with a tab before the newline.
                            sbb.Append(" " + dt.Rows[row][col].ToString() + "\t");
                        }
                    }
                    sbb.Append(Environment.NewLine);
                }
                // The whole text is built in memory first, so nothing reaches the file until every
                // row is processed.
                sw.Write(sbb.ToString());
                sw.Flush();
                // The confirmation appears before Close, so the file stays open until the user
                // dismisses it.
                MessageBox.Show(m_Rm.GetString("MsgComplet"), m_Rm.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                sw.Close();
            }
            catch
            {
                sw.Flush();
                sw.Close();
            }
        }


        #region Radio选择切换 ValueChange

        /// <summary>
        /// CheckedChanged fires both on the option losing its check and on the one gaining it, so
        /// the Checked test keeps InitDateTime to a single run per switch, while the progress reset
        /// runs on both.
        /// </summary>
        private void rdoYear_CheckedChanged(object sender, EventArgs e)
        {
            // Any leftover progress from a previous export is cleared when the report type
            // changes.
            progressBar1.Value = 0;
            if (rdoYear.Checked)
            {
                InitDateTime(ReportType.YEAR);
            }
        }

        private void rdoMonth_CheckedChanged(object sender, EventArgs e)
        {
            progressBar1.Value = 0;

            if (rdoMonth.Checked)
            {
                InitDateTime(ReportType.MONTH);
            }
        }

        private void rdoDay_CheckedChanged(object sender, EventArgs e)
        {
            progressBar1.Value = 0;

            if (rdoDay.Checked)
            {
                InitDateTime(ReportType.DAY);
            }
        }

        private void rdoHour_CheckedChanged(object sender, EventArgs e)
        {
            progressBar1.Value = 0;

            if (rdoHour.Checked)
            {
                InitDateTime(ReportType.HOUR);
            }
        }

        private void rdoCul_CheckedChanged(object sender, EventArgs e)
        {
            progressBar1.Value = 0;

            if (rdoCul.Checked)
            {
                InitDateTime(ReportType.CUMULATION);
            }
        }

        #endregion

        /// <summary>
        /// Unlike the query button, this leaves _frmInfo.rt as it was.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }


        #region 设计器代码

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox GroupRange;
        /// <summary>
        /// The sliders get their ranges only from InitDateTime; the designer attaches no handlers
        /// to them.
        /// </summary>
        private System.Windows.Forms.TrackBar trackBarEndTime;
        private System.Windows.Forms.TrackBar trackBarStartTime;
        private System.Windows.Forms.DateTimePicker dtEndTime;
        private System.Windows.Forms.DateTimePicker dtStartTime;
        /// <summary>
        /// The date pickers are disabled in the designer, so their values come only from
        /// InitDateTime; the time pickers use up-down spinners and stay editable.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtEndDate;
        private System.Windows.Forms.DateTimePicker dtStartDate;
        private System.Windows.Forms.Label lbEndTime;
        private System.Windows.Forms.Label lbStartTime;
        private System.Windows.Forms.RadioButton rdoYear;
        private System.Windows.Forms.GroupBox GroupRT;
        private System.Windows.Forms.RadioButton rdoDay;
        private System.Windows.Forms.RadioButton rdoHour;
        private System.Windows.Forms.RadioButton rdoMonth;
        private System.Windows.Forms.Button btnQ;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.RadioButton rdoCul;

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never creates components, so here only base.Dispose does work.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the range group, the report-type group, the progress bar and the two buttons on
        /// a fixed-size dialog; LoadString later replaces most captions set here with resource
        /// strings.
        /// </summary>
        private void InitializeComponent()
        {
            this.GroupRange = new System.Windows.Forms.GroupBox();
            this.trackBarEndTime = new System.Windows.Forms.TrackBar();
            this.trackBarStartTime = new System.Windows.Forms.TrackBar();
            this.dtEndTime = new System.Windows.Forms.DateTimePicker();
            this.dtStartTime = new System.Windows.Forms.DateTimePicker();
            this.dtEndDate = new System.Windows.Forms.DateTimePicker();
            this.dtStartDate = new System.Windows.Forms.DateTimePicker();
            this.lbEndTime = new System.Windows.Forms.Label();
            this.lbStartTime = new System.Windows.Forms.Label();
            this.rdoYear = new System.Windows.Forms.RadioButton();
            this.GroupRT = new System.Windows.Forms.GroupBox();
            this.rdoCul = new System.Windows.Forms.RadioButton();
            this.rdoHour = new System.Windows.Forms.RadioButton();
            this.rdoMonth = new System.Windows.Forms.RadioButton();
            this.rdoDay = new System.Windows.Forms.RadioButton();
            this.btnQ = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.GroupRange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarEndTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarStartTime)).BeginInit();
            this.GroupRT.SuspendLayout();
            this.SuspendLayout();
            // 
            // GroupRange
            // 
            this.GroupRange.Controls.Add(this.trackBarEndTime);
            this.GroupRange.Controls.Add(this.trackBarStartTime);
            this.GroupRange.Controls.Add(this.dtEndTime);
            this.GroupRange.Controls.Add(this.dtStartTime);
            this.GroupRange.Controls.Add(this.dtEndDate);
            this.GroupRange.Controls.Add(this.dtStartDate);
            this.GroupRange.Controls.Add(this.lbEndTime);
            this.GroupRange.Controls.Add(this.lbStartTime);
            this.GroupRange.Location = new System.Drawing.Point(2, 12);
            this.GroupRange.Name = "GroupRange";
            this.GroupRange.Size = new System.Drawing.Size(337, 195);
            this.GroupRange.TabIndex = 1;
            this.GroupRange.TabStop = false;
            this.GroupRange.Text = "范围设定：";
            // 
            // trackBarEndTime
            // 
            this.trackBarEndTime.Location = new System.Drawing.Point(87, 139);
            this.trackBarEndTime.Name = "trackBarEndTime";
            this.trackBarEndTime.Size = new System.Drawing.Size(203, 45);
            this.trackBarEndTime.TabIndex = 6;
            this.trackBarEndTime.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // trackBarStartTime
            // 
            this.trackBarStartTime.Location = new System.Drawing.Point(87, 59);
            this.trackBarStartTime.Name = "trackBarStartTime";
            this.trackBarStartTime.Size = new System.Drawing.Size(203, 45);
            this.trackBarStartTime.TabIndex = 3;
            this.trackBarStartTime.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // dtEndTime
            // 
            this.dtEndTime.CustomFormat = "HH:mm:ss";
            this.dtEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtEndTime.Location = new System.Drawing.Point(201, 105);
            this.dtEndTime.Name = "dtEndTime";
            this.dtEndTime.ShowUpDown = true;
            this.dtEndTime.Size = new System.Drawing.Size(80, 21);
            this.dtEndTime.TabIndex = 5;
            // 
            // dtStartTime
            // 
            this.dtStartTime.CustomFormat = "HH:mm:ss";
            this.dtStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtStartTime.Location = new System.Drawing.Point(201, 25);
            this.dtStartTime.Name = "dtStartTime";
            this.dtStartTime.ShowUpDown = true;
            this.dtStartTime.Size = new System.Drawing.Size(80, 21);
            this.dtStartTime.TabIndex = 2;
            // 
            // dtEndDate
            // 
            this.dtEndDate.CustomFormat = "yyyy-MM-dd";
            this.dtEndDate.Enabled = false;
            this.dtEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtEndDate.Location = new System.Drawing.Point(96, 105);
            this.dtEndDate.Name = "dtEndDate";
            this.dtEndDate.Size = new System.Drawing.Size(99, 21);
            this.dtEndDate.TabIndex = 4;
            // 
            // dtStartDate
            // 
            this.dtStartDate.CustomFormat = "yyyy-MM-dd";
            this.dtStartDate.Enabled = false;
            this.dtStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtStartDate.Location = new System.Drawing.Point(96, 25);
            this.dtStartDate.Name = "dtStartDate";
            this.dtStartDate.Size = new System.Drawing.Size(99, 21);
            this.dtStartDate.TabIndex = 1;
            // 
            // lbEndTime
            // 
            this.lbEndTime.AutoSize = true;
            this.lbEndTime.Location = new System.Drawing.Point(27, 109);
            this.lbEndTime.Name = "lbEndTime";
            this.lbEndTime.Size = new System.Drawing.Size(53, 12);
            this.lbEndTime.TabIndex = 1;
            this.lbEndTime.Text = "结束时间";
            // 
            // lbStartTime
            // 
            this.lbStartTime.AutoSize = true;
            this.lbStartTime.Location = new System.Drawing.Point(27, 31);
            this.lbStartTime.Name = "lbStartTime";
            this.lbStartTime.Size = new System.Drawing.Size(53, 12);
            this.lbStartTime.TabIndex = 0;
            this.lbStartTime.Text = "起始时间";
            // 
            // rdoYear
            // 
            this.rdoYear.AutoSize = true;
            this.rdoYear.Location = new System.Drawing.Point(10, 23);
            this.rdoYear.Name = "rdoYear";
            this.rdoYear.Size = new System.Drawing.Size(59, 16);
            this.rdoYear.TabIndex = 2;
            this.rdoYear.Text = "年报表";
            this.rdoYear.UseVisualStyleBackColor = true;
            this.rdoYear.CheckedChanged += new System.EventHandler(this.rdoYear_CheckedChanged);
            // 
            // GroupRT
            // 
            this.GroupRT.Controls.Add(this.rdoCul);
            this.GroupRT.Controls.Add(this.rdoHour);
            this.GroupRT.Controls.Add(this.rdoMonth);
            this.GroupRT.Controls.Add(this.rdoDay);
            this.GroupRT.Controls.Add(this.rdoYear);
            this.GroupRT.Location = new System.Drawing.Point(2, 220);
            this.GroupRT.Name = "GroupRT";
            this.GroupRT.Size = new System.Drawing.Size(337, 55);
            this.GroupRT.TabIndex = 3;
            this.GroupRT.TabStop = false;
            this.GroupRT.Text = "报表类型：";
            // 
            // rdoCul
            // 
            this.rdoCul.AutoSize = true;
            this.rdoCul.Location = new System.Drawing.Point(260, 23);
            this.rdoCul.Name = "rdoCul";
            this.rdoCul.Size = new System.Drawing.Size(59, 16);
            this.rdoCul.TabIndex = 6;
            this.rdoCul.Text = "总累积";
            this.rdoCul.UseVisualStyleBackColor = true;
            this.rdoCul.CheckedChanged += new System.EventHandler(this.rdoCul_CheckedChanged);
            // 
            // rdoHour
            // 
            this.rdoHour.AutoSize = true;
            this.rdoHour.Checked = true;
            this.rdoHour.Location = new System.Drawing.Point(195, 23);
            this.rdoHour.Name = "rdoHour";
            this.rdoHour.Size = new System.Drawing.Size(59, 16);
            this.rdoHour.TabIndex = 5;
            this.rdoHour.Text = "时报表";
            this.rdoHour.UseVisualStyleBackColor = true;
            this.rdoHour.CheckedChanged += new System.EventHandler(this.rdoHour_CheckedChanged);
            // 
            // rdoMonth
            // 
            this.rdoMonth.AutoSize = true;
            this.rdoMonth.Location = new System.Drawing.Point(70, 23);
            this.rdoMonth.Name = "rdoMonth";
            this.rdoMonth.Size = new System.Drawing.Size(59, 16);
            this.rdoMonth.TabIndex = 4;
            this.rdoMonth.Text = "月报表";
            this.rdoMonth.UseVisualStyleBackColor = true;
            this.rdoMonth.CheckedChanged += new System.EventHandler(this.rdoMonth_CheckedChanged);
            // 
            // rdoDay
            // 
            this.rdoDay.AutoSize = true;
            this.rdoDay.Location = new System.Drawing.Point(130, 23);
            this.rdoDay.Name = "rdoDay";
            this.rdoDay.Size = new System.Drawing.Size(59, 16);
            this.rdoDay.TabIndex = 3;
            this.rdoDay.Text = "日报表";
            this.rdoDay.UseVisualStyleBackColor = true;
            this.rdoDay.CheckedChanged += new System.EventHandler(this.rdoDay_CheckedChanged);
            // 
            // btnQ
            // 
            this.btnQ.Location = new System.Drawing.Point(75, 311);
            this.btnQ.Name = "btnQ";
            this.btnQ.Size = new System.Drawing.Size(75, 23);
            this.btnQ.TabIndex = 4;
            this.btnQ.Text = "查询";
            this.btnQ.UseVisualStyleBackColor = true;
            this.btnQ.Click += new System.EventHandler(this.btnQ_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(203, 311);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(2, 281);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(337, 23);
            this.progressBar1.TabIndex = 11;
            // 
            // FrmQueryEvent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(345, 338);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnQ);
            this.Controls.Add(this.GroupRT);
            this.Controls.Add(this.GroupRange);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmQueryEvent";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "查看选项";
            this.GroupRange.ResumeLayout(false);
            this.GroupRange.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarEndTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarStartTime)).EndInit();
            this.GroupRT.ResumeLayout(false);
            this.GroupRT.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
