/*
 * Lets the user pick a time window inside the recorded span of the first entry of
 * m_rManage.ListRect, queries the matching rows from the history database and writes them to a
 * tab-separated text file while a progress bar advances. Each track bar holds a number of seconds
 * after AllBeginTime and is kept in step with its date and time pickers. The shared ret flag
 * switches the picker handlers off while code sets either side, so the two do not feed back into
 * each other. btnExcel_Click builds the query, enforces the row limit and renames columns, then
 * hands the table to WriteExcel. A disabled export button marks an export as running: closing then
 * sets IsBreak, which WriteExcel picks up after DoEvents by deleting its file and closing the
 * form.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Bll.MeterCfg;
using ObdaVik.WinForm.Class;
using ObdaVik.WinForm.Properties;
using Microsoft.Office.Interop.Excel;
using Model.DB;
using Model.DB.MeterCfg;
using UIManage;
using DataTable = System.Data.DataTable;

namespace ObdaVik.WinForm.SolutionForms
{
    public partial class FrmExcel : Form
    {
        /// <summary>
        /// Supplies the recorded data. The code reads only ListRect[0]: its meDataMain for the time
        /// span, paths and display mode, and its mRectInfoList for one entry per channel column.
        /// </summary>
        SingleRectManage m_rManage = null;
        /// <summary>
        /// Looks up localized texts by key from the resources of FrmExcel.
        /// </summary>
        System.Resources.ResourceManager m_R = null;
        WaitForm _wait = new WaitForm();

        //列索引 导出的列从1开始，0为ID.当前共2列 必须0 和 1 的值能标识相应的列
        int intColumnsTime = 1;
        /// <summary>
        /// Index of the first channel column in the queried table, whose columns are ID (0), Time
        /// (1), then Data1..DataN. Channel column k maps to mRectInfoList[k - 2], so Data1 uses
        /// entry 0.
        /// </summary>
        int intColumnsChl = 2;//除去通道1的列
        /// <summary>
        /// Gate for the four picker ValueChanged handlers: while it is false they ignore changes,
        /// so code can set pickers without the value being pushed back into the track bars. It is
        /// cleared and set again around each programmatic picker update below.
        /// </summary>
        bool ret = false;
        bool trackRetDate = false;
        bool trackRetTime = false;
#region 导出成txt文件时使用的变量及函数创建

        //txt文件导出 方法二
        //声明全局变量-------------------------
        System.IO.StreamWriter sw = null;

        /// <summary>
        /// Holds the whole output text. WriteExcel writes it to sw in one call after the last row
        /// is built.
        /// </summary>
        System.Text.StringBuilder sb = null;
        #endregion

        TimeSpan tsInterval;


        #region 导出环境设置

        /// <summary>
        /// Set by btnClose_Click or FrmExcel_FormClosing while an export runs, and read by
        /// WriteExcel on each row. Nothing resets it, since the form closes once it has been acted
        /// on.
        /// </summary>
        bool IsBreak = false;


        #endregion


        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="m_rManage">绘图参数</param>
        public FrmExcel(SingleRectManage m_rManage)
        {
            InitializeComponent();
            m_R = new System.Resources.ResourceManager(typeof(FrmExcel));

            // LoadResource must run before the next line: it sets lbRecordTime from the resources,
            // and the next line then replaces that with the actual recorded span.
            LoadResource();
            this.m_rManage = m_rManage;
            lbRecordTime.Text = m_rManage.ListRect[0].meDataMain.AllBeginTime + "-->" + m_rManage.ListRect[0].meDataMain.AllEndTime;

            // Assigning the pickers raises their ValueChanged handlers, but ret is still false, so
            // they do nothing here.
            dtStartDate.Value = m_rManage.ListRect[0].meDataMain.AllBeginTime;
            dtEndDate.Value = m_rManage.ListRect[0].meDataMain.AllEndTime;
            dtStartTime.Value = m_rManage.ListRect[0].meDataMain.AllBeginTime;
            dtEndTime.Value = m_rManage.ListRect[0].meDataMain.AllEndTime;

            // Total recorded span. Its rounded seconds become both sliders' Maximum, e.g. 08:00:00
            // to 10:00:00 gives 7200.
            TimeSpan tsTotal = m_rManage.ListRect[0].meDataMain.AllEndTime - m_rManage.ListRect[0].meDataMain.AllBeginTime;

            tsInterval = m_rManage.ListRect[0].meDataMain.AllBeginTime - m_rManage.ListRect[0].meDataMain.AllBeginTime.Date;

            if (dtStartDate != null)
            {
                TimeSpan tsStart = Convert.ToDateTime(dtStartDate.Value) - m_rManage.ListRect[0].meDataMain.AllBeginTime;
                // dtStartDate was just set to AllBeginTime, so this is 0, the default Value. It
                // therefore fits the default range even though Minimum and Maximum are set only
                // afterwards, and it raises no event.
                trackBarStartTime.Value = Convert.ToInt32(tsStart.TotalSeconds);
            }
            trackBarStartTime.Minimum = 0;
            trackBarStartTime.Maximum = Convert.ToInt32(tsTotal.TotalSeconds);

            trackBarEndTime.Minimum = 0;
            trackBarEndTime.Maximum = Convert.ToInt32(tsTotal.TotalSeconds);
            // Moving the end slider to the full span runs trackBarEndTime_ValueChanged. That
            // writes AllBeginTime plus the span into the end pickers and sets ret to true, which
            // enables the picker handlers from here on (only if the span rounds to a nonzero
            // number of seconds).
            trackBarEndTime.Value = Convert.ToInt32(tsTotal.TotalSeconds);
        }
        /// <summary>
        /// 系统资源多语言化
        /// </summary>
        public void LoadResource()
        {
            this.Text = m_R.GetString("Excel");
            lbEndTime.Text = m_R.GetString("lbEndTime");
            lbRecordTime.Text = m_R.GetString("lbRecordTime");
            lbStartTime.Text = m_R.GetString("lbStartTime");
            GroupRange.Text = m_R.GetString("GroupRange");
            btnClose.Text = m_R.GetString("btnClose");
            btnExcel.Text = m_R.GetString("btnExcel");
            lbTimeRange.Text = m_R.GetString("lbTimeRange");
        }

        /// <summary>
        /// Writes the first table of dataSet to a new Excel workbook through Office interop: column
        /// names go in row 1 and each data row follows from row 2 down. Returns false for an empty
        /// table, before Excel is started, or when adding or saving the workbook throws. Otherwise
        /// it returns true.
        /// </summary>
        public bool DataSetToExcel(DataSet dataSet, bool isShowExcle, string strExcelFileName)
        {
            // The maximum equals the row count, so the bar is full exactly when the last row has
            // been written.
            progressBar1.Maximum = dataSet.Tables[0].Rows.Count;
            DataTable dataTable = dataSet.Tables[0];
            int iRowNum = dataTable.Rows.Count;
            int iColNum = 1;
            int iColTitle = 0;
            if (iRowNum == 0)
            {
                return false;
            }
            Microsoft.Office.Interop.Excel.Application xlApp = new Microsoft.Office.Interop.Excel.Application();
            try
            {
                xlApp.Application.Workbooks.Add(true);
                xlApp.Visible = isShowExcle;
                xlApp.ActiveWorkbook.SaveAs(strExcelFileName, XlFileFormat.xlExcel9795, null, null, false, false, XlSaveAsAccessMode.xlNoChange, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
            }
            catch
            {
                MessageBox.Show(strExcelFileName + m_R.GetString("Msg"),
                    m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            foreach (System.Data.DataColumn dc in dataTable.Columns)
            {
                iColTitle = iColTitle + 1;
                xlApp.Cells[1, iColTitle] = dc.ColumnName;
            }
            foreach (System.Data.DataRow dr in dataTable.Rows)
            {
                // iColNum is the Excel row number. It starts at 1 for the header and is
                // incremented before each data row, so progress shows rows done: for 3 rows, Excel
                // rows 2..4 and progress values 1..3.
                iColNum = iColNum + 1;
                iColTitle = 0;
                foreach (System.Data.DataColumn dc in dataTable.Columns)
                {
                    iColTitle = iColTitle + 1;
                    // The leading apostrophe makes Excel keep each value as text.
                    xlApp.Cells[iColNum, iColTitle] = "'" + dr[dc.ColumnName];
                }
                // DoEvents repaints the progress bar and keeps the window responsive during the
                // loop.
                System.Windows.Forms.Application.DoEvents();
                progressBar1.Value = iColNum - 1;
            }

            // The completion message is shown, and Excel is quit and released, only when progress
            // reached the row count.
            if (progressBar1.Value == progressBar1.Maximum)
            {
                if (MessageBox.Show(m_R.GetString("MsgComplet"),
                    m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    xlApp.Quit();
                    xlApp = null;
                    GC.Collect();
                }
            }
            return true;
        }

        /// <summary>
        /// Runs the export: parses the chosen range, queries the rows, refuses oversized results by
        /// moving the start instead, renames columns for display and asks for the output file. The
        /// export button stays disabled until the export ends or is abandoned; both close paths
        /// read that as an export in progress.
        /// </summary>
        private void btnExcel_Click(object sender, EventArgs e)
        {
            try
            {
                _wait.Show("获取数据中...");

                btnExcel.Enabled = false;
                // The date comes from the date picker and the time of day from the time picker,
                // e.g. 2012-03-14 and 08:30:00 give 2012-03-14 08:30:00.
                DateTime dtStart = DateTime.Parse(dtStartDate.Value.ToString("yyyy-MM-dd") + " " + dtStartTime.Value.ToString("HH:mm:ss"));
                DateTime dtEnd = DateTime.Parse(dtEndDate.Value.ToString("yyyy-MM-dd") + " " + dtEndTime.Value.ToString("HH:mm:ss"));

                //得到数据表明
                int intDataId = Bll.MeterCfg.BllMeDataDtl.Instance().GetDataDtlId(HIS_DB.ACCESS_DB_DEFCONN + m_rManage.ListRect[0].meDataMain.ProPath + HIS_DB.METER_CONFIG_PATH, m_rManage.ListRect[0].meDataMain.Id);
                // Both lookups read the meter configuration database, whose path is the default
                // connection prefix plus the project path plus the config path. The name found
                // here is appended to the project path to reach the database queried below.
                string strTableName = Bll.MeterCfg.BllMeDBInfo.Instance().GetDbNameByID(HIS_DB.ACCESS_DB_DEFCONN + m_rManage.ListRect[0].meDataMain.ProPath + HIS_DB.METER_CONFIG_PATH, intDataId);

                #region 变量
                string strSql = string.Empty;
                int intChlCount = 0;

                #endregion

                // The end is moved one second later and compared with a strict <, so the whole end
                // second is included: an end of 10:00:00 gives [Time] < 10:00:01.000.
                strSql = " [Time]>='" + dtStart.ToString("yyyy-MM-dd HH:mm:ss")
                             + "' and [Time]<'" + dtEnd.AddSeconds(1).ToString("yyyy-MM-dd HH:mm:ss.fff")
                             + "'";
                //如果用户设置的隔行导出数量大于0,则可以进行隔行导出
                if (int.Parse(txtPrintCount.Text) > 0)
                {
                    // Keeps only rows whose ID is a multiple of the interval: 5 keeps IDs 5, 10,
                    // 15, while 1 keeps every row.
                    strSql += " and [ID] MOD " + int.Parse(txtPrintCount.Text) +"=0";
                }

                //得到 检查数据库中数据通道数量
                intChlCount = 0;
                intChlCount = BllMeDataCfgDtl.Instance().GetCfgNumber(m_rManage.ListRect[0].meDataMain);

                string strSelect = string.Empty;
                strSelect = " ID,Time,";
                // Builds the column list from the configured channel count, with commas only
                // between channels: 3 channels give " ID,Time, Data1, Data2, Data3".
                for (int intTemp = 1; intTemp <= intChlCount; intTemp++)
                {
                    strSelect += " Data" + intTemp;
                    if (intTemp != intChlCount)
                    {
                        strSelect += ",";
                    }
                }

                // Queries with the filter above, passing "Id desc" as the ordering and
                // meDataMain.TableName as the table.
                DataTable dt = BllPubOperate.Instance().GetSelectList(HIS_DB.ACCESS_DB_DEFCONN + m_rManage.ListRect[0].meDataMain.ProPath + strTableName, 0, strSelect, strSql, "Id desc", m_rManage.ListRect[0].meDataMain.TableName);
                if (dt == null || dt.Rows.Count == 0)
                {
                    btnExcel.Enabled = true;
                    MessageBox.Show("选择的时间范围内没有数据，请重新选择！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    _wait.Hide();
                    return;
                }
                // A result above Settings.Default.ToExcel rows is not exported. Instead
                // getTopDateTime is given the chosen end, the limit and the export interval. The
                // start pickers are moved to the time it returns, so the next click covers a range
                // within the limit.
                if (dt.Rows.Count > Settings.Default.ToExcel)
                {
                    MessageBox.Show("选择时间范围记录数为" + dt.Rows.Count + ",最大支持导出数据为"+Settings.Default.ToExcel+"条！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    int intOldSetTime = m_rManage.ListRect[0].meDataMain.IntervalTime;
                    // getTopDateTime receives the interval through the shared meDataMain, so
                    // IntervalTime holds the export interval only for that call and is restored
                    // right after it.
                    m_rManage.ListRect[0].meDataMain.IntervalTime = int.Parse(txtPrintCount.Text);
                    DateTime topDateTime = BllPubOperate.Instance().getTopDateTime(m_rManage.ListRect[0].meDataMain, Convert.ToDateTime(dtEndDate.Text + " " + dtEndTime.Text), Settings.Default.ToExcel);
                    ret = false;
                    m_rManage.ListRect[0].meDataMain.IntervalTime = intOldSetTime;
                    _wait.Show("获取数据中...");
                    // ret is false while the date is set, so the date handler does not sync the
                    // slider from a half-updated date and time.
                    dtStartDate.Value = topDateTime;
                    dtStartTime.Value = topDateTime;
                    ret = true;
                    // The time was just set to topDateTime, and assigning that value again would
                    // raise no ValueChanged. Adding one millisecond makes it change while ret is
                    // true, so dtStartTime_ValueChanged moves trackBarStartTime to the new start.
                    dtStartTime.Value = topDateTime.AddMilliseconds(1);
                    _wait.Hide();
                    btnExcel.Enabled = true;
                    return;
                }

                // Renaming columns changes only the header text that WriteExcel writes.
                dt.Columns[intColumnsTime].ColumnName = "时间";
                lblcount.Text = dt.Rows.Count.ToString();

                //通道数据
                ViewMeDataMain meDataMain = m_rManage.ListRect[0].meDataMain;
                // ShowModel picks the header source for each channel column: 2 uses ChlDesc, 0
                // uses Tag and 3 uses ChlUserInfo, each formatted as "name(unit)通道N" with
                // HisChlNum, e.g. "Temp(℃)通道3". Any other value keeps the names Data1..DataN.
                if (meDataMain.ShowModel == 2)  //显示显示类型为通道编号
                {
                    for (int i = intColumnsChl; i < dt.Columns.Count; i++)
                    {

                        DataColumn dc = dt.Columns[i];
                        // Relies on mRectInfoList being in the same order as Data1..DataN and
                        // holding at least as many entries as there are channel columns.
                        dc.ColumnName = m_rManage.ListRect[0].mRectInfoList[i - intColumnsChl].ChlDesc + "(" + m_rManage.ListRect[0].mRectInfoList[i - intColumnsChl].Unit + ")通道" + m_rManage.ListRect[0].mRectInfoList[i - intColumnsChl].HisChlNum;
                    }
                }

                if (meDataMain.ShowModel == 0)  //显示类型为通道索引
                {
                    for (int i = intColumnsChl; i < dt.Columns.Count; i++)
                    {

                        DataColumn dc = dt.Columns[i];
                        dc.ColumnName = m_rManage.ListRect[0].mRectInfoList[i - intColumnsChl].Tag + "(" + m_rManage.ListRect[0].mRectInfoList[i - intColumnsChl].Unit + ")通道" + m_rManage.ListRect[0].mRectInfoList[i - intColumnsChl].HisChlNum;
                    }
                }
                if (meDataMain.ShowModel == 3)//显示类型为通道描述
                {
                    for (int i = intColumnsChl; i < dt.Columns.Count; i++)
                    {

                        DataColumn dc = dt.Columns[i];
                        dc.ColumnName = m_rManage.ListRect[0].mRectInfoList[i - intColumnsChl].ChlUserInfo + "(" + m_rManage.ListRect[0].mRectInfoList[i - intColumnsChl].Unit + ")通道" + m_rManage.ListRect[0].mRectInfoList[i - intColumnsChl].HisChlNum;
                    }
                }

                SaveFileDialog saveExcleDialog = new SaveFileDialog();
                saveExcleDialog.DefaultExt = "xls";
                // Whichever filter is chosen, WriteExcel writes the same tab-separated text; only
                // the file name and extension differ.
                saveExcleDialog.Filter = m_R.GetString("Excels") + "(*.xls)|*.xls|文本文件(*.txt)|*.txt";

                _wait.Hide();

                if (saveExcleDialog.ShowDialog() == DialogResult.OK)
                {
                    // Column 0 is renamed only after the user accepts, right before writing.
                    dt.Columns[0].ColumnName = "序号";
                    WriteExcel(dt, saveExcleDialog.FileName);
                }
                else
                {
                    // Cancelling re-enables export, so closing the form no longer asks about a
                    // running export.
                    btnExcel.Enabled = true;
                }
            }
            catch
            {
                // A failure in parsing, querying or renaming ends here: the wait form is hidden
                // and export is re-enabled so the user can try again.
                _wait.Hide();
                GC.Collect();
                btnExcel.Enabled = true;
                MessageBox.Show("导出失败，请检查！", m_R.GetString("MsgTip"),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 导出到txt文件方法，列与列直接使用 "/t"分割
        /// </summary>
        public void WriteExcel(DataTable ds, string path)
        {
            // Creates or overwrites the file (append is false) in GB2312. The header line holds
            // each column name followed by a tab; each data cell is written as a space, its text
            // and a tab, so every line ends with a tab before CRLF.
            sw = new System.IO.StreamWriter(path, false, System.Text.Encoding.GetEncoding("gb2312"));

            sb = new System.Text.StringBuilder();
            try
            {
                long allrow = ds.Rows.Count;
                long currentrow = 0;
                float rate = 0;
                for (int i = 0; i < ds.Columns.Count; i++)
                {
                    sb.Append(ds.Columns[i].ColumnName.ToString() + "\t");
                }
                sb.Append("\r\n");
                for (int i = 0; i < ds.Rows.Count; i++)
                {
                    currentrow++;
                    rate = ((float)(100 * currentrow)) / (float)allrow;

                    // The bar tracks rows built, e.g. row 250 of 1000 fills a quarter of it.
                    progressBar1.Maximum = (int)allrow;
                    progressBar1.Value = (int)currentrow;
                    // Lets pending UI events run while the loop holds the UI thread, including the
                    // close button and close requests that set IsBreak.
                    System.Windows.Forms.Application.DoEvents();

                    // When IsBreak is set, the writer is closed and the file removed before
                    // anything is written to it. The form is closed here, outside the DoEvents:
                    // disposed inside it, it lost there the quit message that ends its dialog,
                    // and its ShowDialog ran on with a disposed form.
                    if (IsBreak)
                    {
                        sw.Flush();
                        sw.Close();
                        if (System.IO.File.Exists(path))
                        {
                            System.IO.File.Delete(path);
                        }
                        // Re-enabling before Close makes FrmExcel_FormClosing see no running
                        // export, so it disposes the form instead of asking again and cancelling.
                        btnExcel.Enabled = true;
                        Close();
                        return;
                    }

                    for (int k = 0; k < ds.Columns.Count; k++)
                    {
                        if (IsBreak)
                        {
                            sw.Flush();
                            sw.Close();
                            if (System.IO.File.Exists(path))
                            {
                                System.IO.File.Delete(path);
                            }
                            break;
                        }
                        //中断
                        if (ds.Rows[i][k] == DBNull.Value || ds.Rows[i][k].ToString() == Convert.ToDouble(Assistant.StaticMember.BREAK).ToString())
                        {
                            // Null cells, and cells whose text equals the BREAK marker formatted
                            // as a double, are written as " --".
                            sb.Append(" --\t");
                        }
                        else
                        {
                            // Only channel columns, index 2 and up, can be converted; ID and Time
                            // are written as they are.
                            if (k >= intColumnsChl)
                            {
                                //是否进行vac换算
                                if (m_rManage.ListRect[0].mRectInfoList[k - intColumnsChl].VACChecked)
                                {
                                    // The raw value is scaled to its place in the channel range,
                                    // (value - ChlRangeL) / (ChlRangeH - ChlRangeL): with range
                                    // 0..200, a value of 50 gives 0.25. CalTableVAC turns that
                                    // ratio into text using the channel's VacMod. This is double
                                    // arithmetic, so equal limits give infinity or NaN rather than
                                    // an exception.
                                    double intScreenValueUp = m_rManage.ListRect[0].mRectInfoList[k - intColumnsChl].ChlRangeH;//最大量程
                                    double intScreenValueDown = m_rManage.ListRect[0].mRectInfoList[k - 2].ChlRangeL;//最小量程

                                    //响应垂直值与量程
                                    double intValueHeigh = (double.Parse(ds.Rows[i][k].ToString()) - intScreenValueDown) / (intScreenValueUp - intScreenValueDown);
                                    string strValueY = VAC.CalTableVAC(intValueHeigh, m_rManage.ListRect[0].mRectInfoList[k - intColumnsChl].VacMod);
                                    sb.Append(" " + strValueY + "\t");
                                }
                                else
                                {
                                    sb.Append(" " + ds.Rows[i][k].ToString() + "\t");
                                }
                            }
                            else
                            {
                                sb.Append(" " + ds.Rows[i][k].ToString() + "\t");
                            }
                        }
                    }

                    sb.Append("\r\n");
                }
                
                // The buffer is written in one piece, so memory grows with the number of rows
                // exported.
                sw.Write(sb.ToString());

                sw.Flush();
                sw.Close();
                btnExcel.Enabled = true;
                MessageBox.Show(m_R.GetString("MsgComplet"), m_R.GetString("MsgTip"),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The form closes itself (its closing disposes it) after both success and failure,
                // so it cannot be reused for a second export.
                Close();
            }
            catch
            {
                // On any error the writer and the form are closed, and export is re-enabled first
                // so FrmExcel_FormClosing does not cancel the close. Unlike the IsBreak path, the
                // file is not deleted here.
                sw.Flush();
                sw.Close();
                GC.Collect();
                btnExcel.Enabled = true;
                Close();
            }
        }

        /// <summary>
        /// 导出所有记录到excel
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="path"></param>
        public void printAll(DataTable dt, string path)
        {
            // Fills a hidden Excel workbook from dt through interop, skipping column 0. Column j
            // goes to Excel column j+1 and row i to Excel row i+2, so column A stays empty and row
            // 1 holds the headers. Cells get an apostrophe prefix so they stay text. Alerts are
            // turned off so Save(path) does not prompt, then Excel quits. Errors are shown in a
            // message box, not thrown.
            try
            {
                // An empty table returns before Excel is started.
                if (dt.Rows.Count == 0) return;

                Microsoft.Office.Interop.Excel.Application beginExcel = new Microsoft.Office.Interop.Excel.Application();
                if (beginExcel == null)
                {
                    MessageBox.Show("请检查本机是否安装Excel", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                beginExcel.Application.Workbooks.Add(true);

                long allrow = dt.Rows.Count;
                long currentrow = 0;
                progressBar1.Maximum = (int)allrow;

                beginExcel.Visible = false;

                for (int i = 1; i < dt.Columns.Count; i++)
                {
                    beginExcel.Cells[1, i + 1] = dt.Columns[i].ColumnName;
                }

                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        currentrow++;
                        progressBar1.Value = (int)currentrow;
                        for (int j = 1; j < dt.Columns.Count; j++)
                        {

                            string strContent = dt.Rows[i][j].ToString();
                            beginExcel.Cells[i + 2, j + 1] = "'" + strContent;

                        }
                    }

                    MessageBox.Show(m_R.GetString("MsgComplet"));
                }

                beginExcel.DisplayAlerts = false;
                beginExcel.AlertBeforeOverwriting = false;

                beginExcel.Save(path);
                beginExcel.Quit();
                beginExcel = null;

            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "错误提示");
            }
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // A disabled export button means an export is running. The user is asked to confirm,
            // and No leaves everything as it is.
            if (!btnExcel.Enabled)
            {
                if (MessageBox.Show(m_R.GetString("MsgClose"),
                    m_R.GetString("MsgTip"), MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
                {
                    return;
                }
                else
                {
                    // Setting IsBreak makes a running WriteExcel loop close and delete its file on
                    // its next DoEvents pass, and close the form.
                    IsBreak = true;
                    return;
                }


            }
            // With no export running the form closes, and FrmExcel_FormClosing disposes it as part
            // of that close.
            Close();
            Dispose();
        }

        /// <summary>
        /// 设置范围--滑块改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void trackBarStartTime_ValueChanged(object sender, EventArgs e)
        {
            // ret is cleared so the picker handlers raised by the assignments below do not write
            // back into the slider.
            ret = false;
            if (trackBarStartTime.Value > trackBarEndTime.Value)
            {
                // Clamping the start to the end re-enters this handler with equal values. That
                // call takes the else branch, sets the pickers and sets ret to true before the
                // message is shown.
                trackBarStartTime.Value = trackBarEndTime.Value;
                MessageBox.Show(m_R.GetString("MsgInfo"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // The slider value is seconds after AllBeginTime: with AllBeginTime 08:00:00, a
                // value of 90 gives 08:01:30. Both pickers take the full value; one displays the
                // date and the other the time.
                dtStartTime.Value = m_rManage.ListRect[0].meDataMain.AllBeginTime.AddSeconds(trackBarStartTime.Value);
                dtStartDate.Value = m_rManage.ListRect[0].meDataMain.AllBeginTime.AddSeconds(trackBarStartTime.Value);
                ret = true;
            }
        }

        private void trackBarEndTime_ValueChanged(object sender, EventArgs e)
        {
            ret = false;
            if (trackBarEndTime.Value < trackBarStartTime.Value)
            {
                // Clamped to the start; the re-entered call with equal values updates the end
                // pickers.
                trackBarEndTime.Value = trackBarStartTime.Value;
                MessageBox.Show(m_R.GetString("MsgInfo1"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // Same mapping as for the start slider, e.g. 7200 gives 10:00:00 when AllBeginTime
                // is 08:00:00.
                dtEndTime.Value = m_rManage.ListRect[0].meDataMain.AllBeginTime.AddSeconds(trackBarEndTime.Value);
                dtEndDate.Value = m_rManage.ListRect[0].meDataMain.AllBeginTime.AddSeconds(trackBarEndTime.Value);
                ret = true;
            }
        }

        private void dtStartDate_ValueChanged(object sender, EventArgs e)
        {
            if (ret)
            {
                // Combines the displayed date and time texts and turns their offset from
                // AllBeginTime into slider seconds, rounded by Convert.ToInt32. Setting the slider
                // runs trackBarStartTime_ValueChanged, which rewrites the pickers with ret
                // cleared, so no loop forms.
                TimeSpan tsStart = Convert.ToDateTime(dtStartDate.Text + " " + dtStartTime.Text) - m_rManage.ListRect[0].meDataMain.AllBeginTime;
                try
                {
                    // The TrackBar setter throws when the offset is below 0 or above Maximum, for
                    // example a start earlier than AllBeginTime; that lands in the catch.
                    trackBarStartTime.Value = Convert.ToInt32(tsStart.TotalSeconds);
                }
                catch
                {
                    MessageBox.Show(m_R.GetString("MsgInfo2"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ret = false;
                    // Resets the start to AllBeginTime. The date is set with ret false so this
                    // handler is not re-entered; the time is then set with ret true, so a change
                    // in it runs dtStartTime_ValueChanged and resyncs the slider.
                    dtStartDate.Value = m_rManage.ListRect[0].meDataMain.AllBeginTime;
                    ret = true;
                    dtStartTime.Value = m_rManage.ListRect[0].meDataMain.AllBeginTime;
                }
            }
        }

        /// <summary>
        /// The designer disables both date pickers, so the time pickers are the ones a user edits
        /// directly; the dates follow the sliders.
        /// </summary>
        private void dtStartTime_ValueChanged(object sender, EventArgs e)
        {
            if (ret)
            {
                TimeSpan tsStart = Convert.ToDateTime(dtStartDate.Text + " " + dtStartTime.Text) - m_rManage.ListRect[0].meDataMain.AllBeginTime;
                try
                {
                    trackBarStartTime.Value = Convert.ToInt32(tsStart.TotalSeconds);
                }
                catch
                {
                    MessageBox.Show(m_R.GetString("MsgInfo2"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ret = false;
                    // Same reset order: the date change is ignored, and setting the time re-enters
                    // this handler with a valid offset of 0.
                    dtStartDate.Value = m_rManage.ListRect[0].meDataMain.AllBeginTime;
                    ret = true;
                    dtStartTime.Value = m_rManage.ListRect[0].meDataMain.AllBeginTime;
                }
            }
        }

        private void dtEndDate_ValueChanged(object sender, EventArgs e)
        {
            if (ret)
            {
                // Mirror of the start handlers for the end slider. An offset beyond Maximum, i.e.
                // later than AllEndTime, throws and falls into the catch.
                TimeSpan tsEnd = Convert.ToDateTime(dtEndDate.Text + " " + dtEndTime.Text) - m_rManage.ListRect[0].meDataMain.AllBeginTime;
                try
                {
                    trackBarEndTime.Value = Convert.ToInt32(tsEnd.TotalSeconds);
                }
                catch
                {
                    MessageBox.Show(m_R.GetString("MsgInfo4"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ret = false;
                    // The end is reset to AllEndTime, which maps to the slider Maximum; the time
                    // is set with ret true so the slider resyncs.
                    dtEndDate.Value = m_rManage.ListRect[0].meDataMain.AllEndTime;
                    ret = true;
                    dtEndTime.Value = m_rManage.ListRect[0].meDataMain.AllEndTime;
                }
            }
        }

        private void dtEndTime_ValueChanged(object sender, EventArgs e)
        {
            if (ret)
            {
                TimeSpan tsEnd = Convert.ToDateTime(dtEndDate.Text + " " + dtEndTime.Text) - m_rManage.ListRect[0].meDataMain.AllBeginTime;
                try
                {
                    trackBarEndTime.Value = Convert.ToInt32(tsEnd.TotalSeconds);
                }
                catch
                {
                    MessageBox.Show(m_R.GetString("MsgInfo4"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ret = false;
                    dtEndDate.Value = m_rManage.ListRect[0].meDataMain.AllEndTime;
                    ret = true;
                    dtEndTime.Value = m_rManage.ListRect[0].meDataMain.AllEndTime;
                }
            }
        }

        private void txtPrintCount_KeyPress(object sender, KeyPressEventArgs e)
        {
            HISCurrFun.CheckNumber(sender, e);
        }

        private void txtPrintCount_Leave(object sender, EventArgs e)
        {
            try
            {
                // Accepts 1 to 100 only. A value outside that range, or text that is not an
                // integer (int.Parse throws), shows the message and resets the box to 1, e.g. 0 or
                // 150 both become 1.
                if (int.Parse(txtPrintCount.Text.Trim()) > 100 || int.Parse(txtPrintCount.Text.Trim()) <= 0)
                {
                    MessageBox.Show(m_R.GetString("MsgErro"), m_R.GetString("MsgTip"),
                       MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtPrintCount.Focus();
                    txtPrintCount.Text = "1";
                    return;
                }
            }
            catch
            {
                MessageBox.Show(m_R.GetString("MsgErro"), m_R.GetString("MsgTip"),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtPrintCount.Focus();
                txtPrintCount.Text = "1";
                return;
            }
        }

        private void FrmExcel_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Same running-export test as in btnClose_Click; No cancels the close.
            if (!btnExcel.Enabled)
            {
                if (MessageBox.Show(m_R.GetString("MsgClose"),
                    m_R.GetString("MsgTip"), MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
                else
                {
                    // On Yes the running WriteExcel closes the form, as for btnClose_Click.
                    IsBreak = true;
                    // The close is cancelled even on Yes, because WriteExcel must first stop,
                    // delete its file and re-enable the button. Its own Close call then passes the
                    // check above.
                    e.Cancel = true;
                    return;
                }


            }

            // With no export running, the form disposes itself while closing.
            Dispose();
        }

        /// <summary>
        /// Empty; slider changes are handled only in the ValueChanged handlers.
        /// </summary>
        private void trackBarStartTime_Scroll(object sender, EventArgs e)
        {

        }
    }
}
