/*
 * Lists, for every meter of a meter group folder, the data records that
 * BllMeDataMain.GetReCoveryData returns when queried with STATE.NOT_ENABLE, and lets the user
 * check items to either recover or delete them. The constructor loads localized texts, shows the
 * group name and path, builds three columns and fills the list. Each ListViewItem carries the
 * identifiers the button handlers parse back: Name holds the MeDataMain Id, Tag holds
 * MeDataCfgMainId, SubItems[0].Tag holds FileGetTypeId, and column 2 holds the meter's DBName.
 * Recovery marks records ENABLE and removes them from the list. Deletion removes the records from
 * the config database and deletes their data file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Data.OleDb;
using System.IO;
using System.Resources;
using Model.DB;
using Bll.MeterCfg;
using Assistant;

namespace ObdaVik.WinForm.SolutionForms
{
    public partial class FrmRecoverFile : Form
    {
        /// <summary>
        /// 仪表组本地路径
        /// </summary>
        private string MeterGroupPath = string.Empty;

        /// <summary>
        /// 程序主窗体
        /// </summary> 
        private MainForm m_MainForm = null;

        /// <summary>
        /// 仪表组中仪表列表
        /// </summary>
        public DataTable dtMeterList = null;

        /// <summary>
        /// 多语言
        /// </summary>
        private ResourceManager m_R = null;

        /// <summary>
        /// 等待窗口
        /// </summary>
        private WaitForm wait = new WaitForm();

        /// <summary>
        /// 恢复备份文件
        /// </summary>
        /// <param name="_MeterGroupPath">仪表组本地路径</param>
        /// <param name="_dtMeterList">仪表列表</param>
        public FrmRecoverFile(MainForm _main, string _MeterGroupPath, DataTable _dtMeterList)
        {
            InitializeComponent();
            // The resource manager must exist before LoadResource and GetListHead, which both read
            // strings from it.
            m_R = new System.Resources.ResourceManager(typeof(FrmRecoverFile));
            LoadResource();
            MeterGroupPath = _MeterGroupPath;
            // The group name is the text after the last backslash. For example, "D:\Data\GroupA"
            // gives "GroupA", a path with no backslash gives the whole string (LastIndexOf returns
            // -1), and a trailing backslash gives an empty name.
            tbProName.Text = MeterGroupPath.Substring(MeterGroupPath.LastIndexOf("\\") + 1);
            tbProLocation.Text = MeterGroupPath;
            m_MainForm = _main;
            dtMeterList = _dtMeterList;
            // The columns are built before the items are added, so each three-string item lines up
            // with the name, time and meter columns.
            GetListHead();
            GetFileList();
        }

        /// <summary>
        /// 加载多语言资源
        /// </summary>
        public void LoadResource()
        {
            this.Text = m_R.GetString("RecoverFile");
            GrouPro.Text = m_R.GetString("GrouPro");
            lbProName.Text = m_R.GetString("lbProName");
            lbProPath.Text = m_R.GetString("lbProPath");
        }

        /// <summary>
        /// 查找文件列表表头
        /// </summary>
        public void GetListHead()
        {
            //初始化ListView
            ListFile.Columns.Clear();
            //创建表头
            ListFile.Columns.Add(m_R.GetString("ListFileName"), 80, HorizontalAlignment.Left);
            ListFile.Columns.Add(m_R.GetString("ListFileTime"), 120, HorizontalAlignment.Left);
            // The third column takes the width left after the 80- and 120-pixel columns; with the
            // designer width of 536 it is 336.
            ListFile.Columns.Add(m_R.GetString("ListFileMeter"), ListFile.Width - 200, HorizontalAlignment.Left);
        }

        /// <summary>
        /// 查找文件列表
        /// </summary>
        public void GetFileList()
        {
            ListFile.Items.Clear();
            DataTable dtFileList = null;
            // With no meter table, the list is left empty.
            if (dtMeterList == null)
                return;

            for (int i = 0; i < dtMeterList.Rows.Count; i++)
            {
                // A meter is skipped when its config database, built as group path + "\" + DBName
                // + METER_CONFIG_PATH, does not exist on disk.
                if (!File.Exists(MeterGroupPath + "\\" + dtMeterList.Rows[i]["DBName"].ToString() + HIS_DB.METER_CONFIG_PATH))
                    continue;

                //得到备份回丢失的数据文件信息，包含（RecordName：文件名  AllBeginTime：全天起始时间戳  DailyBeginTime：每天起始时间戳  HourID：整点记录起始时间戳    
                //MeDataCfgMainId：关联表DataCfg文、DataMain的ID   FileGetTypeId：关联FileGetTypr表的名称）
                dtFileList = BllMeDataMain.Instance().GetReCoveryData(HIS_DB.ACCESS_DB_DEFCONN + MeterGroupPath + "\\" + dtMeterList.Rows[i]["DBName"].ToString() + HIS_DB.METER_CONFIG_PATH, STATE.NOT_ENABLE, 0);
                if (dtFileList.Rows.Count <= 0)
                    continue;
                // One array is reused for every row, because each new ListViewItem builds its own
                // subitems from the strings.
                string[] strList = new string[3];
                foreach (DataRow dr in dtFileList.Rows)
                {
                    // Rows whose AllBeginTime parses to the year 1899 are not listed.
                    if (Convert.ToDateTime(dr["AllBeginTime"].ToString()).Year == 1899)
                        continue;
                    strList[0] = dr["RecordName"].ToString();
                    strList[1] = dr["AllBeginTime"].ToString();
                    strList[2] = dtMeterList.Rows[i]["DBName"].ToString();
                    ListViewItem ll = new ListViewItem(strList, 0);
                    // These three stored identifiers are what RecoverData and btnDel_Click later
                    // parse with int.Parse and pass to the Bll calls.
                    ll.Name = dr["Id"].ToString();
                    ll.Tag = dr["MeDataCfgMainId"].ToString();
                    ll.SubItems[0].Tag = dr["FileGetTypeId"].ToString();
                    ListFile.Items.Add(ll);

                }

            }
        }

        /// <summary>
        /// 恢复选择文件
        /// </summary>
        public void RecoverData()
        {
            try
            {
                // With nothing checked, the user is told to select a file and nothing else
                // happens.
                if (ListFile.CheckedItems.Count == 0)
                {
                    System.Windows.Forms.MessageBox.Show(m_R.GetString("MsgSelectBackFile"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                wait.Show(m_R.GetString("MsgBackingFile"));
                foreach (ListViewItem l in ListFile.CheckedItems)
                {
                    // Only items whose update succeeds are removed, so failed records stay in the
                    // list, still checked, and can be retried.
                    if (GetFileStartTimeAndEndTime(int.Parse(l.Name), int.Parse(l.Tag.ToString()), l.SubItems[2].Text, l.SubItems[0].Tag.ToString()))
                        ListFile.Items.Remove(l);
                }


                // The main form's file list is refreshed only when Globle._ShowModel is 0.
                if (Globle._ShowModel == 0)
                    m_MainForm._FirstForm.m_instru._SingelFileInfo.GetFileListView();
                wait.Hide();
            }
            catch
            {
                // Any exception just hides the wait window; items already processed stay removed
                // and the exception is not reported.
                wait.Hide();
            }

        }

        /// <summary>
        /// 获取文件起始时间和结束时间
        /// </summary>
        /// <param name="DataMainId">MeDataMain表主键ID</param>
        /// <param name="MeDataCfgId">MeDataCfg表主键ID</param>
        /// <param name="MeterName">获取DB名称</param>
        /// <param name="Filetype">RecordName：文件名 AllBeginTime：全天起始时间戳  DailyBeginTime：每天起始时间戳  HourID：整点记录起始时间戳</param>
        /// <returns></returns>
        public bool GetFileStartTimeAndEndTime(int DataMainId, int MeDataCfgId, string MeterName, string Filetype)
        {
            try
            {
                string DataTBname = string.Empty;
                string HisDataName = string.Empty;
                string tempBasedb = string.Empty;
                // All lookups use the meter's config database: the detail id of the record, then
                // the data database name for that detail id, then the data table name.
                int DataDtlId = BllMeDataDtl.Instance().GetDataDtlId(HIS_DB.ACCESS_DB_DEFCONN + MeterGroupPath + "\\" + MeterName + HIS_DB.METER_CONFIG_PATH, DataMainId);
                tempBasedb = BllMeDBInfo.Instance().GetDbNameByID(HIS_DB.ACCESS_DB_DEFCONN + MeterGroupPath + "\\" + MeterName + HIS_DB.METER_CONFIG_PATH, DataDtlId);
                // The data database connection string is the default connection prefix, the group
                // path, the meter name and the looked-up database name joined together.
                HisDataName = HIS_DB.ACCESS_DB_DEFCONN + MeterGroupPath + "\\" + MeterName + tempBasedb;
                DataTBname = BllMeDataDtl.Instance().GetTbNameByMeDataMainId(HIS_DB.ACCESS_DB_DEFCONN + MeterGroupPath + "\\" + MeterName + HIS_DB.METER_CONFIG_PATH, DataMainId);

                // FileGetTypeId "1" only sets the record's state to ENABLE. Any other type first
                // reads the latest timestamp from the data table and stores it as the end time
                // along with ENABLE.
                if (Filetype == "1")
                {
                    if (BllMeDataMain.Instance().updateEndTime(HIS_DB.ACCESS_DB_DEFCONN + MeterGroupPath + "\\" + MeterName + HIS_DB.METER_CONFIG_PATH, DataMainId, STATE.ENABLE))
                    {
                        return true;
                    }
                    else
                        return false;
                }
                else
                {
                    DateTime EndTime = BllPubOperate.Instance().GetMaxCountDateTime(HisDataName, DataTBname);
                    if (BllMeDataMain.Instance().updateEndTime(HIS_DB.ACCESS_DB_DEFCONN + MeterGroupPath + "\\" + MeterName + HIS_DB.METER_CONFIG_PATH, DataMainId, EndTime, STATE.ENABLE))
                    {
                        return true;
                    }
                    else
                        return false;
                }
            }
            catch
            {
                // Any exception from a lookup or update is reported to RecoverData as failure.
                return false;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                if (ListFile.CheckedItems.Count == 0)
                {
                    System.Windows.Forms.MessageBox.Show(m_R.GetString("MsgSelectDeleteFile"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                //提醒
                if (System.Windows.Forms.MessageBox.Show(m_R.GetString("MsgNeedDeleteFile"), m_R.GetString("MsgTip"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    // For each checked item, deletion runs as a chain: main row, detail rows, cfg
                    // main row, cfg detail rows, data file, list item. A false result from any of
                    // the first three stops that item's chain, and the item stays in the list.
                    foreach (ListViewItem l in ListFile.CheckedItems)
                    {
                        int DataMainId = int.Parse(l.Name.ToString());
                        int MeDataCfgId = int.Parse(l.Tag.ToString());
                        string MainDB = HIS_DB.ACCESS_DB_DEFCONN + MeterGroupPath + "\\" + l.SubItems[2].Text + HIS_DB.METER_CONFIG_PATH;
                        //删除主表数据
                        if (BllMeDataMain.Instance().Delete(MainDB, DataMainId))
                        {
                            // The detail id is read before the detail rows are deleted on the next
                            // step, because GetDbNameByID needs it afterwards to find the data
                            // file name.
                            int DataDtlId = BllMeDataDtl.Instance().GetDataDtlId(MainDB, DataMainId);
                            //删除详细表数据
                            if (BllMeDataDtl.Instance().Delete(MainDB, DataMainId))
                            {
                                //删除codfMainid中相应的数据
                                if (BllMeDataCfgMain.Instance().Delete(MainDB, MeDataCfgId))
                                {
                                    //删除codfDtlId表中相应的数据
                                    BllMeDataCfgDtl.Instance().Delete(MainDB, MeDataCfgId);
                                    //获得需要删除的数据文件名称
                                    string dbFileName = BllMeDBInfo.Instance().GetDbNameByID(MainDB, DataDtlId);
                                    //删除操作
                                    File.Delete(MeterGroupPath + "\\" + l.SubItems[2].Text + dbFileName);
                                    // The list item is removed only after its data file has been
                                    // deleted.
                                    l.Remove();

                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // An exception at any step ends the whole loop, and the user sees the message
                // about a file in use. Items already deleted stay removed.
                System.Windows.Forms.MessageBox.Show(m_R.GetString("MsgDeleteFileUsing"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            this.RecoverData();
        }

        private void btnSelectALL_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < ListFile.Items.Count; i++)
            {
                ListFile.Items[i].Checked = true;
            }
        }

        private void btnSelectALLOpp_Click(object sender, EventArgs e)
        {
            // Each item's checked state is inverted independently.
            for (int i = 0; i < ListFile.Items.Count; i++)
            {
                if (ListFile.Items[i].Checked)
                {
                    ListFile.Items[i].Checked = false;
                }
                else
                    ListFile.Items[i].Checked = true;
            }
        }
    }
}
