/*
 * Lists the records marked deleted in each sub-database of an instrument group, and lets the user
 * restore one or remove it for good. The constructor must run in order: the resource manager is
 * created before any text or column is loaded, and tbProLocation is filled before the list is
 * built, since every path is formed from it. GetHaveDelListView stores, per row, the DBName folder
 * in sub-item 2, the Id in Name and the MeDataCfgMainId in Tag. RecoverFile and DelInfo read these
 * back from the single selected row to locate the database and rows to change.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Bll.MeterCfg;
using Bll;
using Model.DB;
using System.IO;
using Assistant;
namespace ObdaVik.WinForm.SolutionForms
{
    public partial class FrmHaveDelData : Form
    {
        private MainForm _Main = null;
        /// <summary>
        /// Holds one row per sub-database; only its DBName column is read here, as a folder name
        /// under the group path.
        /// </summary>
        public DataTable m_dtRec = null; //删除过的数据表格


        public FrmHaveDelData(string ProNamePath,DataTable dtTem,MainForm main)
        {
            InitializeComponent();

            m_R = new System.Resources.ResourceManager(typeof(FrmHaveDelData));
            LoadResource();
            m_dtRec = dtTem;
            _Main = main;
            tbProLocation.Text = ProNamePath;
            // Keeps the text after the last backslash, so "C:\a\grp" gives "grp"; with no
            // backslash LastIndexOf returns -1, the start becomes 0 and the whole string is used.
            tbProName.Text = ProNamePath.Substring(ProNamePath.LastIndexOf("\\")+1);
            QueryConditionListHead();
            GetHaveDelListView();
        }
        /// <summary>
        /// LoadResource
        /// </summary>
        public void LoadResource()
        {
            this.Text = m_R.GetString("HaveDelData");
            lbProName.Text = m_R.GetString("lbProName");
            lbProPath.Text = m_R.GetString("lbProPath");
            GroupPro.Text = m_R.GetString("GroupPro");
            恢复删除文件ToolStripMenuItem.Text = m_R.GetString("恢复删除文件ToolStripMenuItem");
            删除文件ToolStripMenuItem.Text = m_R.GetString("删除文件ToolStripMenuItem");
            GroupPro.Text = m_R.GetString("GroupPro"); 
        }
        /// <summary>
        /// QueryConditionListHead
        /// </summary>
        public void QueryConditionListHead()
        {
            DelListView.Columns.Clear();
            DelListView.Columns.Add(m_R.GetString("ListFileName"), 200, HorizontalAlignment.Left);
            DelListView.Columns.Add(m_R.GetString("ListDelTime"), 120, HorizontalAlignment.Left);
            // The third column takes the width left after the first two, e.g. 517 - 240 = 277
            // pixels with the designer's list width.
            DelListView.Columns.Add(m_R.GetString("ListRec"), DelListView.Width - 240, HorizontalAlignment.Left);
        }
        /// <summary>
        /// GetHaveDelListView
        /// </summary>
        public void GetHaveDelListView()
        {
            DelListView.Items.Clear();
            DataTable TempDt = null;
            if (m_dtRec == null) return;
            for (int i = 0; i < m_dtRec.Rows.Count; i++ )
            {
                // A sub-database whose config file is missing is skipped, not reported, so the
                // list shows only readable ones.
                if (!File.Exists(tbProLocation.Text + "\\" + m_dtRec.Rows[i]["DBName"].ToString() + HIS_DB.METER_CONFIG_PATH)) continue;
                // Reads the four columns that the rows below use, limited to rows whose AMState
                // equals STATE.DELETE.
                TempDt = BllMeDataMain.Instance().GetSelectList(HIS_DB.ACCESS_DB_DEFCONN + tbProLocation.Text + @"\" + m_dtRec.Rows[i]["DBName"].ToString() + HIS_DB.METER_CONFIG_PATH, 0, "MeDataCfgMainId,Id,RecordName,DelTime", "AMState=" + STATE.DELETE, "");
                if (TempDt.Rows.Count <= 0) continue;

                string[] arrString = new string[3];
                foreach(DataRow dr in TempDt.Rows)
                {
                    arrString[0] = dr["RecordName"].ToString();
                    arrString[1] = dr["DelTime"].ToString();
                    arrString[2] = m_dtRec.Rows[i]["DBName"].ToString();
                    // Image index 0 is the only image placed in imageList1.
                    var lvItem = new ListViewItem(arrString, 0);
                    // Name and Tag carry the ids that RecoverFile and DelInfo parse back with
                    // int.Parse.
                    lvItem.Name = dr["Id"].ToString();
                    lvItem.Tag = dr["MeDataCfgMainId"].ToString(); 
                    DelListView.Items.Add(lvItem);
                }
            }
        }
        /// <summary>
        /// DelListView右键显示
        /// </summary>
        private void DelListView_MouseUp(object sender, MouseEventArgs e)
        {
            // The menu is attached only while a row is selected, so a right-click with nothing
            // selected opens no menu.
            if (((ListView)sender).SelectedItems.Count >0)  //检查listview是否选中条件选项
                ((ListView)sender).ContextMenuStrip = contextMenuStrip1;
            else
                ((ListView)sender).ContextMenuStrip = null;
        }

        private void 恢复删除文件ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RecoverFile();
        }
        /// <summary>
        /// 恢复文件
        /// </summary>
        public void RecoverFile()
        {
            try
            {
                int NoId;
                if (DelListView.SelectedItems.Count > 0)
                {
                    // NoId here is the record's Id, taken from the item Name set when the list was
                    // filled.
                    NoId = int.Parse(DelListView.SelectedItems[0].Name.ToString());
                    if(!File.Exists(tbProLocation.Text + "\\" + DelListView.SelectedItems[0].SubItems[2].Text + HIS_DB.METER_CONFIG_PATH))
                    {
                        MessageBox.Show(m_R.GetString("MsgBreak"), m_R.GetString("MsgTip"), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                        return;
                    }
                    // Restoring means setting the row's state to STATE.ENABLE; nothing is copied
                    // or moved on disk.
                    if (BllMeDataMain.Instance().UpdateState(HIS_DB.ACCESS_DB_DEFCONN + tbProLocation.Text + @"\" + DelListView.SelectedItems[0].SubItems[2].Text + HIS_DB.METER_CONFIG_PATH, NoId, STATE.ENABLE))
                    {
                        // The main form's file list is refreshed in one of two ways, chosen by
                        // Globle._ShowModel, so the restored record appears there.
                        if (Globle._ShowModel == 0)
                        {
                            _Main._FirstForm.m_instru._SingelFileInfo. GetFileListView();
                        }
                        else
                        {
                            _Main._FirstForm.m_instru._FileInfo.GetFileListView(STATE.ENABLE,false, 
                            DateTime.Now, DateTime.Now, string.Empty);
                        }
                        // The list is rebuilt rather than edited, so the restored row drops out
                        // because its state is no longer DELETE.
                        QueryConditionListHead();
                        GetHaveDelListView();
                    }
                }
                else

                    MessageBox.Show(m_R.GetString("MsgNoSelect"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                // Any failure, including a non-numeric Name, ends in the same MsgBreak message.
                MessageBox.Show(m_R.GetString("MsgBreak"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Permanently removes the selected record after a Yes confirmation, deleting its main row,
        /// detail rows, config rows and then its data file; each step runs only if the previous
        /// Delete returned true.
        /// </summary>
        private void DelInfo()
        {
            try
            {
   
                if (DelListView.SelectedItems.Count >0)
                {
                    if (MessageBox.Show(m_R.GetString("MsgDelInfo"), m_R.GetString("MsgTip"), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                    {
                        if(!File.Exists(tbProLocation.Text+"\\"+ DelListView.SelectedItems[0].SubItems[2].Text+ HIS_DB.METER_CONFIG_PATH))
                        {
                            MessageBox.Show(m_R.GetString("MsgBreak"), m_R.GetString("MsgTip"), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                            return;
                        }
                        string strCon = "";
                        strCon = HIS_DB.ACCESS_DB_DEFCONN + 
                            tbProLocation.Text + @"\" + 
                            DelListView.SelectedItems[0].SubItems[2].Text +
                            HIS_DB.METER_CONFIG_PATH;
                        // MeDataCfgMainId is read from Name, which holds the Id column, and NoId
                        // from Tag, which holds the MeDataCfgMainId column.
                        int MeDataCfgMainId = int.Parse(DelListView.SelectedItems[0].Name.ToString());
                        int NoId = int.Parse(DelListView. SelectedItems[0].Tag.ToString());
                        if (BllMeDataMain.Instance().Delete(strCon, MeDataCfgMainId))
                        {
                            // The detail id is read before the detail rows are deleted, because it
                            // is needed afterwards to find the data file name.
                            int DataDtlId = BllMeDataDtl.Instance().GetDataDtlId(strCon, MeDataCfgMainId);
                            if (BllMeDataDtl.Instance().Delete(strCon, MeDataCfgMainId))
                            {
                                if (BllMeDataCfgMain.Instance ().Delete  (strCon,NoId)) 
                                {
                                    // This result is not checked; the file is deleted whether or
                                    // not this call succeeds.
                                    BllMeDataCfgDtl.Instance().Delete(strCon,NoId);
                                    // The data file name comes from the detail's database id,
                                    // and is joined to the group path and DBName folder.
                                    string FileName= BllMeDBInfo.Instance().GetDbNameByID(strCon,DataDtlId);
                                    // The file path is group path, DBName folder and the name from
                                    // BllMeDBInfo; the row is then removed from the list directly
                                    // instead of reloading it.
                                    File.Delete(tbProLocation.Text +"\\"+DelListView. SelectedItems[0].SubItems[2].Text +FileName);
                                    DelListView.SelectedItems[0].Remove();
                                }
                            }
                        }
                    }
                }
                else
                    MessageBox.Show(m_R.GetString("MsgNoDel"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                // Any exception shows MsgBreak with the same Yes/No buttons as the missing-file
                // case.
                MessageBox.Show(m_R.GetString("MsgBreak"), m_R.GetString("MsgTip"), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// The menu item and btnDel share DelInfo, so both act on the same selected row.
        /// </summary>
        private void 删除文件ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DelInfo();
        }

        /// <summary>
        /// btnOpen and the restore menu item both call RecoverFile.
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            RecoverFile();
        }

        /// <summary>
        /// Close only ends the dialog; changes were already written by the actions above.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            DelInfo();
        }
    }
}
