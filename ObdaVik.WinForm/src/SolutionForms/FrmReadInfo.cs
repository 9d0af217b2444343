/*
 * Shows a meter group's records in a checkable list and lets the user pick one meter and which
 * data kinds to read from it, then saves those choices and starts a separate reading program. The
 * constructor loads one read-settings entry per record, and InitList trims that list so that entry
 * n always belongs to ListView row n. RecList_ItemChecked and btnSelALL_Click keep the check boxes
 * and the entry for the selected row in step. btnRead_Click calls RealReadSet to write every row's
 * settings to the project database, and only then looks for running collector processes and starts
 * the reader.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using Assistant;
using Bll.MeterCfg;
using Bll.ProjectCfg;
using Model.DB;
using Model.DB.ProjectCfg;

namespace ObdaVik.WinForm.SolutionForms
{
    public partial class FrmReadInfo : Form
    {
        /// <summary>
        /// Read settings, one per record; after InitList it runs parallel to RecList rows and is
        /// indexed by row number everywhere below.
        /// </summary>
        private List<ModReadHis> list = new List<ModReadHis>();
        /// <summary>
        /// Looks up localized texts by key; keys mostly match control names.
        /// </summary>
        ResourceManager m_R = null;
        ModReadHis _modReadHis = null;
        /// <summary>
        /// Supplies DirectoryPath, used both to locate the reader executable and as one of its
        /// arguments.
        /// </summary>
        AppPara m_App;
        public FrmReadInfo(ModProjectMain mpMain, System.Data.DataTable dRec)
        {
            InitializeComponent();
            m_App = new AppPara();
            m_R = new ResourceManager(typeof(FrmReadInfo));
            tbProPath.Text = mpMain.ShmPath;
            // Takes the last backslash-separated segment, e.g. "C:\Data\GroupA" gives "GroupA";
            // with no backslash LastIndexOf returns -1 and the whole path is used.
            tbProName.Text = mpMain.ShmPath.Substring(mpMain.ShmPath.LastIndexOf("\\") + 1);
            // Built from dRec with no file checks, so it may still hold entries for rows InitList
            // later skips.
            list = BllReadHis.Instance().ListReadInfo(HIS_DB.ACCESS_DB_DEFCONN + tbProPath.Text, dRec);
            QueryConditionListHead();
            // The designer attaches RecList_ItemChecked; detaching it here keeps it from running
            // while InitList fills the list, and FrmReadInfo_Load attaches it again.
            this.RecList.ItemChecked -= new System.Windows.Forms.ItemCheckedEventHandler(this.RecList_ItemChecked);
            LoadResource();
            InitList(dRec);
        }
        /// <summary>
        /// 加载资源
        /// </summary>
        public void LoadResource()
        {
            // Replaces the designer's default texts with the strings for the current UI culture.
            this.Text = m_R.GetString("FrmReadInfo"); ;
            lbProName.Text = m_R.GetString("lbProName");
            lbProKey.Text = m_R.GetString("lbProKey");
            GroupReadItems.Text = m_R.GetString("GroupReadItems");
            chbLog.Text = m_R.GetString("chbLog");
            chbYear.Text = m_R.GetString("chbYear");
            chbMon.Text = m_R.GetString("chbMon");
            chbDay.Text = m_R.GetString("chbDay");
            chbHour.Text = m_R.GetString("chbHour");
            chbDropOfff.Text = m_R.GetString("chbDropOfff");
            chbAlarmInfo.Text = m_R.GetString("chbAlarmInfo");
            chbCul.Text = m_R.GetString("chbCul");
            btnClose.Text = m_R.GetString("btnClose");
            btnRead.Text = m_R.GetString("btnRead");


        }
        /// <summary>
        /// 查询条件中仪表列表的表头
        /// </summary>
        public void QueryConditionListHead()
        {
            // Clears first so a repeat call does not add duplicate columns.
            this.RecList.Columns.Clear();
            this.RecList.Columns.Add(m_R.GetString("ListRecName"), 120, HorizontalAlignment.Left);
            // The second column fills the rest of the list width, e.g. 433 - 120 = 313 at the
            // designer size.
            this.RecList.Columns.Add(m_R.GetString("ComType"), this.RecList.Width - 120, HorizontalAlignment.Left);
        }
        /// <summary>
        /// 初始化仪表列表
        /// </summary>
        /// <param name="dt"></param>
        public void InitList(DataTable dt)
        {
            if (dt == null)
                return;
            // Reused for every row; each new ListViewItem takes the current strings as its
            // sub-items.
            string[] s = new string[2];
            // Fills RecList and narrows list to the rows that are shown. If dt has rows 0, 1 and 2
            // and only 0 and 2 have a config file, RecList gets two rows and list becomes the old
            // entries 0 and 2.
            if (dt.Rows.Count != 0)
            {
                List<ModReadHis> shown = new List<ModReadHis>();
                foreach (DataRow dr in dt.Rows)
                {
                    // A record is listed only if its meter configuration file exists under the
                    // group path; others are skipped and their entries dropped.
                    if (File.Exists(tbProPath.Text + "\\" + dr["DBName"].ToString() + HIS_DB.METER_CONFIG_PATH))
                    {
                        s[0] = dr["DBName"].ToString();
                        // Both calls open the same per-meter configuration database, found by the
                        // record's DBName.
                        int nComType = BllMeterInfo.Instance().GetMeterComType(HIS_DB.ACCESS_DB_DEFCONN + tbProPath.Text + "\\" + s[0] + HIS_DB.METER_CONFIG_PATH, s[0]);
                        int nRecTypeId = BllMeterInfo.Instance().GetMeterRectInfoId(HIS_DB.ACCESS_DB_DEFCONN + tbProPath.Text + "\\" + s[0] + HIS_DB.METER_CONFIG_PATH, s[0]);//获取选中仪表记录的资料类型

                        // A value other than 0, 1 or -1 sets no text, so the column keeps what
                        // s[1] held for the row before.
                        if (nComType == 0)
                            s[1] = m_R.GetString("Com");
                        if (nComType == 1)
                            s[1] = m_R.GetString("NET");
                        if (nComType == -1)
                            s[1] = m_R.GetString("NOCom");

                        // Image index 0 is replaced right after by the record type id, which
                        // RecList_ItemChecked tests.
                        ListViewItem item = new ListViewItem(s, 0);
                        // RecList_ItemChecked and RealReadSet unbox this with (int), so the Id
                        // column must hold Int32 values.
                        item.Tag = dr["Id"];

                        //仪表类型ID与图片连动
                        item.ImageIndex = nRecTypeId;
                        this.RecList.Items.Add(item);
                        // Relies on list having at least as many entries as dt has rows, in the
                        // same order.
                        shown.Add(list[dt.Rows.IndexOf(dr)]);
                    }
                }
                // From here on list[n] is the entry for RecList row n.
                list = shown;
            }
        }
        private void RecList_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            int nRow;
            // Only one meter may be checked. Unchecking the extra item raises this event again
            // with one checked item, and that pass loads the remaining item's options.
            if (this.RecList.CheckedItems.Count > 1)
            {
                MessageBox.Show("读取事件信息，只允许单台仪表!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                e.Item.Checked = false;
                return;
            }
            // Selection follows the check mark, so btnSelALL_Click, which works on the selected
            // row, normally acts on the checked one.
            e.Item.Selected = e.Item.Checked;
            if (this.RecList.CheckedItems.Count > 0)
                this.RecList.CheckedItems[0].Selected = true;
            if (this.RecList.CheckedItems.Count > 0)
            {
                // Only record types with image index 80, 81, 82 or 83 pass; unchecking re-enters
                // this handler with nothing checked, which clears every option box.
                if (this.RecList.CheckedItems[0].ImageIndex != 81 && this.RecList.CheckedItems[0].ImageIndex != 82 && this.RecList.CheckedItems[0].ImageIndex != 83 && this.RecList.CheckedItems[0].ImageIndex != 80)
                {
                    MessageBox.Show("该仪表不支持读取信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    e.Item.Checked = false;
                    return;
                }
                nRow = this.RecList.CheckedItems[0].Index;
                // list is indexed by the ListView row; InitList keeps only the entries of the
                // rows it lists, in the same order.
                this.list[nRow].RecID = (int)this.RecList.CheckedItems[0].Tag;
                // Shows the stored options of the newly checked meter.
                this.chbYear.Checked = list[nRow].ReadYear;
                this.chbMon.Checked = list[nRow].ReadMonth;
                this.chbDay.Checked = list[nRow].ReadDay;
                this.chbHour.Checked = list[nRow].ReadHour;
                this.chbAlarmInfo.Checked = list[nRow].ReadAlarm;
                this.chbDropOfff.Checked = list[nRow].ReadPowerOff;
                this.chbLog.Checked = list[nRow].ReadLog;
                this.chbCul.Checked = list[nRow].ReadCul;
            }
            else
            {
                // With no meter checked, no options are shown.
                this.chbYear.Checked = false;
                this.chbMon.Checked = false;
                this.chbDay.Checked = false;
                this.chbHour.Checked = false;
                this.chbAlarmInfo.Checked = false;
                this.chbDropOfff.Checked = false;
                this.chbLog.Checked = false;
                this.chbCul.Checked = false;

            }
        }
        private void btnSelALL_Click(object sender, EventArgs e)
        {
            this.chbAlarmInfo.Checked = true;
            this.chbDay.Checked = true;
            this.chbHour.Checked = true;
            this.chbLog.Checked = true;
            this.chbMon.Checked = true;
            this.chbDropOfff.Checked = true;
            this.chbYear.Checked = true;
            this.chbCul.Checked = true;
            // Writes the all-on options straight into the selected row's entry; with no selection
            // only the boxes change.
            if (this.RecList.SelectedItems.Count > 0)
            {
                int nRow = this.RecList.SelectedItems[0].Index;
                list[nRow].ReadAlarm = this.chbAlarmInfo.Checked;
                list[nRow].ReadDay = this.chbDay.Checked;
                list[nRow].ReadHour = this.chbHour.Checked;
                list[nRow].ReadLog = this.chbLog.Checked;
                list[nRow].ReadYear = this.chbYear.Checked;
                list[nRow].ReadMonth = this.chbMon.Checked;
                list[nRow].ReadPowerOff = this.chbDropOfff.Checked;
                list[nRow].ReadCul = this.chbCul.Checked;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// state=1 启动 state=0 dmis采集
        /// </summary>
        /// <returns></returns>
        private bool RealReadSet()
        {
            if (this.RecList.CheckedItems.Count < 1)
            {
                MessageBox.Show(m_R.GetString("MsgReadRec"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            else
            {
                try
                {

                    // Each row is updated if a record already exists for its Id, otherwise a new
                    // one is added; both branches set the same fields.
                    for (int nRow = 0; nRow < this.RecList.Items.Count; nRow++)
                    {
                        if (BllReadHis.Instance().IsExsitRecord(HIS_DB.ACCESS_DB_DEFCONN + tbProPath.Text + HIS_DB.PROJECT_CONFIG_PATH, (int)this.RecList.Items[nRow].Tag))
                        {
                            if (this.RecList.Items[nRow].Checked)
                            {
                                // Progress and channel state start from zero for the meter about
                                // to be read.
                                list[nRow].Percent = 0;
                                list[nRow].CurrentChl = 0;
                                //state=1 启动 state=0 dmis采集
                                list[nRow].ReadState = 0;

                                list[nRow].ChNumber = 2;
                                // The checked row takes its options from the boxes as they stand
                                // when the user starts.
                                list[nRow].ReadAlarm = this.chbAlarmInfo.Checked;
                                list[nRow].ReadDay = this.chbDay.Checked;
                                list[nRow].ReadHour = this.chbHour.Checked;
                                list[nRow].ReadLog = this.chbLog.Checked;
                                list[nRow].ReadYear = this.chbYear.Checked;
                                list[nRow].ReadMonth = this.chbMon.Checked;
                                list[nRow].ReadPowerOff = this.chbDropOfff.Checked;
                                list[nRow].ReadCul = this.chbCul.Checked;
                                // Depends on InitList having written this same resource string for
                                // a meter with communication type -1.
                                if (this.RecList.Items[nRow].SubItems[1].Text == m_R.GetString("NOCom"))//不通讯时 读取数据
                                {
                                     list[nRow].ReadRealDataState = -1;
                                }
                                else//通讯时 读取瞬时量
                                {
                                    //读取数据 0 已读取 1 已生成txt 2 准备读取
                                    list[nRow].ReadRealDataState = 2;
                                    
                                }
                                // Saves the settings first, then marks the meter's database as
                                // chosen.
                                BllReadHis.Instance().Update(HIS_DB.ACCESS_DB_DEFCONN + tbProPath.Text + HIS_DB.PROJECT_CONFIG_PATH, list[nRow]);
                                // Text is the first sub-item, the DBName, the same value the
                                // insert branch passes through SubItems[0].
                                BllProjectDB.Instance().updateProDBState(HIS_DB.ACCESS_DB_DEFCONN + tbProPath.Text + HIS_DB.PROJECT_CONFIG_PATH, this.RecList.Items[nRow].Text, 1);//1为选中状态
                            }
                            else
                            {
                                // Only the data state changes for unchecked rows; their other
                                // stored options are kept.
                                list[nRow].ReadRealDataState = -1;//非选中的，不生成txt，事件瞬时量都不读
                                BllReadHis.Instance().Update(HIS_DB.ACCESS_DB_DEFCONN + tbProPath.Text + HIS_DB.PROJECT_CONFIG_PATH, list[nRow]);
                                BllProjectDB.Instance().updateProDBState(HIS_DB.ACCESS_DB_DEFCONN + tbProPath.Text + HIS_DB.PROJECT_CONFIG_PATH, this.RecList.Items[nRow].Text, 0);//0为未选中状态
                            }
                        }
                        else
                        {
                            // A new record takes its RecID from the row's Tag, the Id from dRec.
                            list[nRow].RecID = (int)this.RecList.Items[nRow].Tag;
                            if (this.RecList.Items[nRow].Checked)
                            {
                                list[nRow].Percent = 0;
                                list[nRow].CurrentChl = 0;
                                //state=1 启动 state=0 dmis采集
                                list[nRow].ReadState = 0;

                                list[nRow].ChNumber = 2;
                                list[nRow].ReadAlarm = this.chbAlarmInfo.Checked;
                                list[nRow].ReadDay = this.chbDay.Checked;
                                list[nRow].ReadHour = this.chbHour.Checked;
                                list[nRow].ReadLog = this.chbLog.Checked;
                                list[nRow].ReadYear = this.chbYear.Checked;
                                list[nRow].ReadMonth = this.chbMon.Checked;
                                list[nRow].ReadPowerOff = this.chbDropOfff.Checked;
                                list[nRow].ReadCul = this.chbCul.Checked;

                                if (this.RecList.Items[nRow].SubItems[1].Text == m_R.GetString("NOCom"))//不通讯时 读取数据
                                {
                                    list[nRow].ReadRealDataState = -1;
                                }
                                else//通讯时 读取瞬时量
                                {
                                    //读取数据 0 已读取 1 已生成txt 2 准备读取
                                    list[nRow].ReadRealDataState = 2;
                                }
                                // Inserts instead of updating because no record exists yet for
                                // this Id.
                                BllReadHis.Instance().Add(HIS_DB.ACCESS_DB_DEFCONN + tbProPath.Text + HIS_DB.PROJECT_CONFIG_PATH, list[nRow]);
                                BllProjectDB.Instance().updateProDBState(HIS_DB.ACCESS_DB_DEFCONN + tbProPath.Text + HIS_DB.PROJECT_CONFIG_PATH, this.RecList.Items[nRow].SubItems[0].Text, 1);//1为选中状态


                            }
                            else
                            {
                                list[nRow].ReadRealDataState = -1;//非选中的，不生成txt，事件瞬时量都不读
                                BllReadHis.Instance().Add(HIS_DB.ACCESS_DB_DEFCONN + tbProPath.Text + HIS_DB.PROJECT_CONFIG_PATH, list[nRow]);
                                BllProjectDB.Instance().updateProDBState(HIS_DB.ACCESS_DB_DEFCONN + tbProPath.Text + HIS_DB.PROJECT_CONFIG_PATH, this.RecList.Items[nRow].SubItems[0].Text, 0);//0为未选中状态

                            }

                        }

                    }
                }
                catch
                {
                    return false;
                }
                return true;
            }
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            // Checked again here so the user gets the specific message before any database access.
            if (this.RecList.CheckedItems.Count < 1)
            {
                MessageBox.Show(m_R.GetString("MsgInfo1"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The project database must exist, since RealReadSet writes all its settings there.
            if (!File.Exists(tbProPath.Text + HIS_DB.PROJECT_CONFIG_PATH))
            {
                MessageBox.Show(m_R.GetString("MsgBreak"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Settings are saved before the process check below, so they remain stored even when
            // the launch is then refused.
            if (!RealReadSet())
            {
                return;
            }


            else
            {
                // Reading a process's name can throw for some processes; those are skipped by the
                // empty catch.
                Process[] plist = Process.GetProcesses();
                foreach (Process p in plist)
                {
                    try
                    {
                        // Starting is refused while any one of the three collector programs is
                        // running.
                        if (p.ProcessName == StartExe.HISEXE || p.ProcessName == StartExe.RTexe || p.ProcessName == StartExe.InfoExe)
                        {
                            MessageBox.Show("采集软件已经运行,请稍候再试！", m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                    }
                    catch
                    {
                    }
                }
                #region 启动exe
                ProcessStartInfo Info = new ProcessStartInfo();
                try
                {
                    // The reader is expected beside the application, in the directory given by
                    // AppPara.
                    Info.FileName = m_App.DirectoryPath + Path.DirectorySeparatorChar + "Velmeto Info.exe";
                    // Arguments are one quoted, comma-separated string: group path, program directory,
                    // "Info" for the read mode, then the UI culture; a comma in either path would split it
                    // wrongly.
                    Info.Arguments = "\"" + tbProPath.Text + ","+m_App.DirectoryPath+",Info," + System.Globalization.CultureInfo.CurrentUICulture.Name + "\"";
                    // The form closes before the process starts; if Process.Start throws, the
                    // message below still appears with the form already closed.
                    Info.WindowStyle = ProcessWindowStyle.Normal;
                    Close();
                    Process.Start(Info);
                }
                catch
                {
                    MessageBox.Show(m_R.GetString("MsgNotExist"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                #endregion
            }
            
        }

        private void RecList_Click(object sender, EventArgs e)
        {
            if (this.RecList.SelectedItems.Count > 0)
            {
                try
                {
                }
                catch
                {
                }
            }
        }

        private void rdoCul_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Re-attaches the check handler once construction, and thus InitList, is done, so only
        /// user checks reach it.
        /// </summary>
        private void FrmReadInfo_Load(object sender, EventArgs e)
        {
            this.RecList.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.RecList_ItemChecked);
        }
    }
}
