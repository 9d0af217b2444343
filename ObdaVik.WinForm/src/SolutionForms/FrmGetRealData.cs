/*
 * Lets the user choose which meters of a project read real-time data, set each meter's read
 * parameters, and then start the external real-time reader. The constructor reads one read record
 * per meter and fills a checkable list with the meters whose configuration file exists. Selecting
 * or checking a row copies that row's record into the editors. "Apply" writes the editor values
 * back to the record and to the meter and project databases. "Start" saves a state for every row
 * and launches the reader executable, unless a collector process is already running. Two pieces of
 * state connect the handlers: the list field, whose indices match the ListView rows, and the isOem
 * flag, which InitButton sets from the selected row's image index.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.IO;
using Model.DB;
using Model.DB.ProjectCfg;
using Bll.ProjectCfg;
using Assistant;
using Bll.MeterCfg;

namespace ObdaVik.WinForm.SolutionForms
{
    public partial class FrmGetRealData : Form
    {
        /// <summary>
        /// Read records for the meters. After InitList runs on a non-empty table, entry n belongs
        /// to RecList.Items[n], and every handler indexes it by row index on that basis.
        /// </summary>
        private List<ModReadHis> list = new List<ModReadHis>();
        /// <summary>
        /// Supplies the localized captions and messages. The ResourceManager is built on this
        /// form's type, so GetString returns null for a key that is missing.
        /// </summary>
        private ResourceManager m_R = null;
       
        private ModReadHis _modReadHis = null;
        /// <summary>
        /// Only its DirectoryPath is used here, to locate the reader executable that btnRead_Click
        /// starts.
        /// </summary>
        private AppPara m_App = null; 
        /// <summary>
        /// Holds the rows GetList returns just before each AddOemCfg call, which receives the same
        /// dictionary back. The value is not read anywhere else in this class.
        /// </summary>
        public Dictionary<int, ModOemCfgInfo> modlist = null;
        /// <summary>
        /// Set only by InitButton. When true, the advanced buttons follow their checkboxes and
        /// txt03AINum accepts 1 to 25 instead of 1 to 32.
        /// </summary>
        private bool isOem=false;

        /// <summary>
        /// The order of these steps matters: tbProPath must hold the project path before the list
        /// load, InitList and GetReadInterVal run, because each of them builds its file path or
        /// connection string from that text.
        /// </summary>
        public FrmGetRealData(ModProjectMain mpMain,DataTable dRec)
        {
            InitializeComponent();
            m_R = new ResourceManager(typeof(FrmGetRealData));
            LoadResource();
            this.m_App = new AppPara();
            this.tbProPath.Text = mpMain.ShmPath;
            // Takes the text after the last backslash, so "D:\Data\Plant1" gives "Plant1". A path
            // with no backslash gives LastIndexOf = -1, +1 = 0, so the whole path is used.
            this.tbProName.Text = mpMain.ShmPath.Substring(mpMain.ShmPath.LastIndexOf(@"\")+1);
            // One record per row of dRec, in the same order. InitList relies on that order when it
            // picks records by row index.
            this.list = BllReadHis.Instance().ListReadInfo(HIS_DB.ACCESS_DB_DEFCONN + this.tbProPath.Text, dRec);
            
            this.QueryConditionListHead();
            this.InitList(dRec);
            // The interval shown at start comes from the project database, or is 1 if the project
            // config file is missing. Row selection later replaces it with the row's own
            // ReadCycle.
            txtInternal.Text = GetReadInterVal().ToString();
            // Index 0 is "0123", the first float byte-order entry the designer adds.
            cmbfloat.SelectedIndex = 0; 
            
        }
        /// <summary>
        /// Replaces the designer captions with localized strings. Controls that are not named here
        /// keep their designer text.
        /// </summary>
        public void LoadResource() 
        {
            ///Form case
            this.Text = m_R.GetString("GetRealData");
            lbProName.Text = m_R.GetString("lbProName");
            lbProKey.Text = m_R.GetString("lbProKey");
            GroupReadItems.Text = m_R.GetString("GroupReadItems");
            lbRecName.Text = m_R.GetString("lbRecName");            
            groupPublic.Text = m_R.GetString("groupPublic");
            btnClose.Text = m_R.GetString("btnClose");
            btnRead.Text = m_R.GetString("btnRead");    
        }
        #region Init
        /// <summary>
        /// Load list  header
        /// </summary>
        public void QueryConditionListHead()
        {
            // Clearing first keeps repeated calls from adding duplicate columns.
            this.RecList.Columns.Clear();
            this.RecList.Columns.Add(m_R.GetString("ListRecName"), 120, HorizontalAlignment.Left);
            // The second column takes the width left after the first; at the designer size that is
            // 433 - 120 = 313 pixels.
            this.RecList.Columns.Add(m_R.GetString("ComType"), RecList.Width - 120, HorizontalAlignment.Left);            
        }
        /// <summary>
        /// Init corrected params
        /// </summary>
        /// <param name="dt"></param>
        public void InitList(DataTable dt)
        {
            // A null table leaves the list empty and leaves the list field as the constructor
            // loaded it.
            if (dt == null)
            {
                return;
            }

            string[] sItem = new string[2];
            // When the table has no rows, list is not replaced, so it keeps whatever ListReadInfo
            // returned.
            if (dt.Rows.Count > 0)
            {
                List<ModReadHis> shown = new List<ModReadHis>();
                foreach (DataRow drRec in dt.Rows)
                {
                    #region Judge whether the configuration file exists


                    // Rows whose meter has no configuration file are left out of both the ListView
                    // and the filtered list. This keeps the two aligned by index.
                    if (File.Exists(tbProPath.Text+@"\" + drRec["DBName"].ToString() + HIS_DB.METER_CONFIG_PATH))
                    {

                        #endregion Determine whether the list of instruments are automatically generated configurations

                        #region Automatically generate configurations have already read the instrument read operation


                        sItem[0] = drRec["DBName"].ToString();
                        // The communication type picks the second column's text: 0 gives "Com", 1
                        // gives "NET", -1 gives "NOCom". RealReadSet and btSet_Click later compare
                        // that text with the "NOCom" string to set state -1.
                        int iMtype = BllMeterInfo.Instance().GetMeterComType(HIS_DB.ACCESS_DB_DEFCONN + this.tbProPath.Text + @"\" + sItem[0] + HIS_DB.METER_CONFIG_PATH, sItem[0]);
                        int iGetResend = BllMeterInfo.Instance().GetMeterRectInfoId(HIS_DB.ACCESS_DB_DEFCONN + this.tbProPath.Text + @"\" + sItem[0] + HIS_DB.METER_CONFIG_PATH, sItem[0]);
                        if (iMtype == 0)
                        {
                            sItem[1] = m_R.GetString("Com");
                        }
                        if (iMtype == 1)
                        {
                            sItem[1] = m_R.GetString("NET");
                        }
                        if (iMtype == -1)
                        {
                            sItem[1] = m_R.GetString("NOCom");
                        }
                        ListViewItem li = new ListViewItem(sItem, 0);
                        // The row Id kept here is later cast with (int) and used as the meter key
                        // for the read record and the config rows, so it must be a boxed int.
                        li.Tag = drRec["Id"];
                        // The image index also acts as a mode flag. Values 80 to 83 switch on the
                        // extended controls through InitButton and the extended branch of SetCfg.
                        li.ImageIndex = iGetResend;
                        RecList.Items.Add(li);
                        // Picks the record at this row's position in the table. This works only
                        // because ListReadInfo returned the records in table order.
                        shown.Add(list[dt.Rows.IndexOf(drRec)]);
                        #endregion
                    }
                  
                }           
                // From here on, list holds only the shown meters, so list[n] matches
                // RecList.Items[n].
                list = shown;
            }
        }
        #endregion Init
        /// <summary>
        /// Initialize the corresponding list of configuration parameters
        /// </summary>
        private void RecList_Click(object sender, EventArgs e)
        {           
            // Loads the selected row's record into the editors. Any exception during loading is
            // swallowed, which can leave the editors partly updated.
            if (RecList.SelectedItems.Count > 0)
            {
                try
                {
                    txt03AINum.ReadOnly = false;
                    this.tbRecName.Text = RecList.SelectedItems[0].SubItems[0].Text;
                    // Copies the row Id into the record, so a later Add or Update in btSet_Click
                    // targets this meter.
                    this.list[RecList.SelectedItems[0].Index].RecID = (int)RecList.SelectedItems[0].Tag;
                    this.txt03DataAddr.Text = this.list[RecList.SelectedItems[0].Index].ReadAddr.ToString();
                    this.txtRegisterNum.Text = this.list[RecList.SelectedItems[0].Index].RegisterNum.ToString();
                    this.chbSin.Checked = this.list[RecList.SelectedItems[0].Index].ReadSin;
                    this.chbOnOff.Checked = this.list[RecList.SelectedItems[0].Index].ReadOnOff;
                    
                   this.txt01DataAddr.Text = this.list[RecList.SelectedItems[0].Index].Read01Addr.ToString();
                    // A stored on-off count of 0 is shown as "1", which is inside the 1 to 200
                    // range that txtAINumber01_Leave enforces.
                    this.txtAINumber01.Text = this.list[RecList.SelectedItems[0].Index].Read01Num.ToString() == "0" ? "1" : this.list[RecList.SelectedItems[0].Index].Read01Num.ToString();         
                    // A stored cycle of -1 is shown as "1", the smallest interval
                    // tbReadInterval_Leave accepts.
                    this.txtInternal.Text = this.list[RecList.SelectedItems[0].Index].ReadCycle.ToString() == "-1" ? "1" : this.list[RecList.SelectedItems[0].Index].ReadCycle.ToString();
                    // A record with no float style shows "0123", the first combo entry.
                    this.cmbfloat.Text = this.list[RecList.SelectedItems[0].Index].FloatStyle == null ? "0123" : this.list[RecList.SelectedItems[0].Index].FloatStyle;
                    // Image index 80, 81, 82 or 83 turns on the extended controls; any other value
                    // disables them.
                    if (RecList.SelectedItems[0].ImageIndex == 81 || RecList.SelectedItems[0].ImageIndex == 82 || RecList.SelectedItems[0].ImageIndex == 83 || RecList.SelectedItems[0].ImageIndex == 80)
                    {
                        InitButton(true);
                    }
                    else
                    {
                        InitButton(false);
                    }
                     // This runs after InitButton so the count is filled in once isOem is known. A
                     // stored 0 is shown as "1".
                     this.txt03AINum.Text = this.list[RecList.SelectedItems[0].Index].RegisterNum.ToString() == "0" ? "1" : this.list[RecList.SelectedItems[0].Index].RegisterNum.ToString();
                }
                catch
                {
                    
                }
            }
        }
        /// <summary>
        /// Enables or disables the address, float-format and on-off editors together and records
        /// the mode in isOem. An advanced button stays visible only when the mode is on and its own
        /// checkbox is checked.
        /// </summary>
        private void InitButton(bool IsEnanble)
        {
            this.btnAdvanceOnOff.Visible = IsEnanble;
            this.lblfloat.Enabled = IsEnanble;
            this.cmbfloat.Enabled = IsEnanble;
            this.txt03DataAddr.Enabled = IsEnanble;
            this.lblAddr.Enabled = IsEnanble;
            this.isOem = IsEnanble;
            this.GroupOnOff.Enabled = IsEnanble;
            this.btnAdvanceSin.Visible = IsEnanble;
            this.btnAdvanceOnOff.Visible = IsEnanble;

            // Depends on the checkbox states the caller has already loaded from the record, so
            // callers must set chbSin and chbOnOff before calling this method.
            if (!this.chbSin.Checked)
            {
                this.btnAdvanceSin.Visible = false;
            }
            if (!this.chbOnOff.Checked)
            {
                this.btnAdvanceOnOff.Visible = false;
            }
            
        }
        /// <summary>
        /// Writes the stored settings of row i to the config tables. Because RecList.Items[i].Index
        /// equals i, list[i] is the row's record.
        /// </summary>
        private void SetCfg(int i)
        {
            int t01 = this.list[this.RecList.Items[i].Index].Read01Num;

            int t03 = this.list[this.RecList.Items[i].Index].RegisterNum;
            if (RecList.Items[i].ImageIndex == 81 || RecList.Items[i].ImageIndex == 82 || RecList.Items[i].ImageIndex == 83 || RecList.Items[i].ImageIndex == 80)
            {
                #region { 前期 }
                // Type 1 is the on-off set. When it is enabled, the existing rows are fetched and
                // passed to AddOemCfg with Read01Num; otherwise the meter's type-1 rows are
                // deleted and the on-off count becomes 0.
                if (this.list[this.RecList.Items[i].Index].ReadOnOff)
                {
                    t01 = this.list[this.RecList.Items[i].Index].Read01Num;
                    this.modlist = BlloemCfgDll.Instance().GetList(HIS_DB.ACCESS_DB_DEFCONN + this.tbProPath.Text + HIS_DB.PROJECT_CONFIG_PATH, int.Parse(this.RecList.Items[i].Tag.ToString()), 1);
                    BlloemCfgDll.Instance().AddOemCfg(HIS_DB.ACCESS_DB_DEFCONN + this.tbProPath.Text + HIS_DB.PROJECT_CONFIG_PATH, this.modlist, int.Parse(this.RecList.Items[i].Tag.ToString()), this.list[this.RecList.Items[i].Index].Read01Num, 1);
                }
                else
                {
                    t01 = 0;
                    BlloemCfgDll.Instance().Delete(HIS_DB.ACCESS_DB_DEFCONN + this.tbProPath.Text + HIS_DB.PROJECT_CONFIG_PATH, (int)RecList.Items[i].Tag, 1);
                }
                // Type 0 is the analog set and is handled the same way, with RegisterNum as the
                // count.
                if (this.list[this.RecList.Items[i].Index].ReadSin)
                {
                    t03 = this.list[this.RecList.Items[i].Index].RegisterNum;
                    this.modlist = BlloemCfgDll.Instance().GetList(HIS_DB.ACCESS_DB_DEFCONN + this.tbProPath.Text + HIS_DB.PROJECT_CONFIG_PATH, int.Parse(this.RecList.Items[i].Tag.ToString()), 0);
                    BlloemCfgDll.Instance().AddOemCfg(HIS_DB.ACCESS_DB_DEFCONN + this.tbProPath.Text + HIS_DB.PROJECT_CONFIG_PATH, this.modlist, int.Parse(this.RecList.Items[i].Tag.ToString()), this.list[this.RecList.Items[i].Index].RegisterNum, 0);
                }
                else
                {
                    t03 = 0;
                    BlloemCfgDll.Instance().Delete(HIS_DB.ACCESS_DB_DEFCONN + this.tbProPath.Text + HIS_DB.PROJECT_CONFIG_PATH, (int)RecList.Items[i].Tag, 0);
                }
                #endregion
                // t03 and t01 are the analog and on-off counts, with 0 for any set that is
                // disabled. For example, ReadSin with 8 registers and ReadOnOff false gives (8,
                // 0).
                BllMeterInfo.Instance().UpdateMeterInfoSate(HIS_DB.ACCESS_DB_DEFCONN + this.tbProPath.Text + "\\" + this.RecList.Items[i].SubItems[0].Text + HIS_DB.METER_CONFIG_PATH, t03, t01);
            }
            else
            {
                // Outside the extended mode, only the analog register count is stored and the
                // on-off count is written as 0.
                BllMeterInfo.Instance().UpdateMeterInfoSate(HIS_DB.ACCESS_DB_DEFCONN + this.tbProPath.Text + "\\" + this.RecList.Items[i].SubItems[0].Text + HIS_DB.METER_CONFIG_PATH, t03, 0);
            }
        }

       
        /// <summary>
        /// Saves a read state for every row, not just the checked ones, and returns false if
        /// nothing is checked or if any step throws.
        /// </summary>
        private bool RealReadSet()
        {
            // btnRead_Click makes the same check before calling this method; the check here also
            // covers any other caller.
            if(this.RecList.CheckedItems.Count<1){
                MessageBox.Show(m_R.GetString("MsgReadRec"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            
            try
            {
                // Indexes list by i, so this relies on list and the rows still matching one to
                // one.
                for (int i = 0; i < RecList.Items.Count; i++)
                {
                    // If a read record already exists for the meter's Id it is updated; otherwise
                    // a new one is added below.
                    if (BllReadHis.Instance().IsExsitRecord(HIS_DB.ACCESS_DB_DEFCONN + this.tbProPath.Text + HIS_DB.PROJECT_CONFIG_PATH, (int)this.RecList.Items[i].Tag))
                    {

                        if (RecList.Items[i].Checked)
                        {
                            SetCfg(i);
                            // State is -1 for a meter with no communication, whether or not it is
                            // checked, 1 for a checked meter and 0 for an unchecked one. Only
                            // checked rows get their config rows rewritten by SetCfg.
                            if (RecList.Items[i].SubItems[1].Text == m_R.GetString("NOCom"))
                            {
                                this.list[i].ReadRealDataState = -1;
                            }
                            else
                                this.list[i].ReadRealDataState = 1;
                            BllReadHis.Instance().Update(HIS_DB.ACCESS_DB_DEFCONN + this.tbProPath.Text + HIS_DB.PROJECT_CONFIG_PATH, this.list[i]);
                            // Marks the meter's database as read-enabled (1) in the project table,
                            // looked up by the row text.
                            BllProjectDB.Instance().updateProDBState(HIS_DB.ACCESS_DB_DEFCONN + this.tbProPath.Text + HIS_DB.PROJECT_CONFIG_PATH, this.RecList.Items[i].Text,1);
                           
                        }
                        else
                        {
                            if (RecList.Items[i].SubItems[1].Text == m_R.GetString("NOCom"))
                            {
                                this.list[i].ReadRealDataState = -1;
                            }
                            else
                                this.list[i].ReadRealDataState = 0;
                            BllReadHis.Instance().Update(HIS_DB.ACCESS_DB_DEFCONN + this.tbProPath.Text + HIS_DB.PROJECT_CONFIG_PATH, this.list[i]);
                            BllProjectDB.Instance().updateProDBState(HIS_DB.ACCESS_DB_DEFCONN + this.tbProPath.Text + HIS_DB.PROJECT_CONFIG_PATH, this.RecList.Items[i].Text, 0);
                        }

                    }
                    else
                    {
                        // The Id must be in the record before Add, because a row that was never
                        // clicked or checked may still carry no Id.
                        this.list[i].RecID = (int)RecList.Items[i].Tag;

                        if (RecList.Items[i].Checked)
                        {
                            SetCfg(i);
                            if (RecList.Items[i].SubItems[1].Text == m_R.GetString("NOCom"))
                            {
                                this.list[i].ReadRealDataState = -1;
                            }
                            else
                                this.list[i].ReadRealDataState = 1;//开启实时读取
                            BllReadHis.Instance().Add(HIS_DB.ACCESS_DB_DEFCONN + this.tbProPath.Text + HIS_DB.PROJECT_CONFIG_PATH, this.list[i]);
                            BllProjectDB.Instance().updateProDBState(HIS_DB.ACCESS_DB_DEFCONN + this.tbProPath.Text + HIS_DB.PROJECT_CONFIG_PATH, RecList.Items[i].SubItems[0].Text, 1);

                        }
                        else
                        {
                            if (RecList.Items[i].SubItems[1].Text == m_R.GetString("NOCom"))
                            {
                                this.list[i].ReadRealDataState = -1;
                            }
                            else
                                this.list[i].ReadRealDataState = 0;
                            BllReadHis.Instance().Add(HIS_DB.ACCESS_DB_DEFCONN + this.tbProPath.Text + HIS_DB.PROJECT_CONFIG_PATH, this.list[i]);
                            BllProjectDB.Instance().updateProDBState(HIS_DB.ACCESS_DB_DEFCONN + this.tbProPath.Text + HIS_DB.PROJECT_CONFIG_PATH, RecList.Items[i].SubItems[0].Text, 0);
                        }
                    }
                    
                }
            }
            catch
            {
                // Any exception ends the loop. Rows already written before it stay written.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns 1 when the project config file is missing; otherwise returns the interval stored
        /// in the project database.
        /// </summary>
        public int GetReadInterVal()
        {
            // The file check uses the bare path, while the database call prefixes the path with
            // ACCESS_DB_DEFCONN.
            if (!File.Exists(this.tbProPath.Text + HIS_DB.PROJECT_CONFIG_PATH))
            {
                return 1;
            }
            return BllReadRealTask.Instance().GetReadRealInter(HIS_DB.ACCESS_DB_DEFCONN + tbProPath.Text + HIS_DB.PROJECT_CONFIG_PATH);
        }

        /// <summary>
        ///Close button events
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Continue event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRead_Click(object sender, EventArgs e)
        {
            // At least one row must be checked before anything is saved or started.
            if (RecList.CheckedItems.Count < 1)
            {
                MessageBox.Show(m_R.GetString("MsgInfo1"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Without the project config file there is nothing to save the settings into, so it
            // stops here.
            if (!File.Exists(this.tbProPath.Text + HIS_DB.PROJECT_CONFIG_PATH))
            {
                MessageBox.Show(m_R.GetString("MsgBreak"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            else
            {
                // Settings are saved before the process check, so they are already stored even
                // when an already-running collector stops the launch below.
                if (!this.RealReadSet())    //实时读取设置是否初始化成功
                {
                    return;     
                }

                // Stops if a process named StartExe.HISEXE or StartExe.RTexe is already running,
                // so a second collector is not started.
                Process[] procs = Process.GetProcesses();
                foreach (Process proc in procs)
                {
                    // Reading ProcessName can throw, for example for a process that has exited;
                    // such processes are skipped.
                    try
                    {
                        if ((proc.ProcessName == StartExe.HISEXE) ||
                             (proc.ProcessName == StartExe.RTexe))
                        {
                            MessageBox.Show("采集软件已经运行,请稍候再试！", m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                    }
                    catch
                    {
                    }
                }

                // An empty interval box skips both the interval save and the launch, without
                // showing a message.
                if (this.txtInternal.Text != "")
                {
                    // int.Parse needs the box to hold an integer. tbReadInterval_Leave keeps it in
                    // the range 1 to 30.
                    BllReadRealTask.Instance().updateReadInter(HIS_DB.ACCESS_DB_DEFCONN + tbProPath.Text + HIS_DB.PROJECT_CONFIG_PATH, int.Parse(this.txtInternal.Text));
                    ProcessStartInfo procInfo = new ProcessStartInfo();
                    try
                    {
                        procInfo.FileName = m_App.DirectoryPath + Path.DirectorySeparatorChar + "Velmeto RT.exe";
                        // The arguments are one quoted, comma-joined string (quoted so that its
                        // backslashes and spaces pass as written): project path, application
                        // directory, the literal "RT", then the UI culture.
                        procInfo.Arguments = "\"" + tbProPath.Text + "," + m_App.DirectoryPath + ",RT," + System.Globalization.CultureInfo.CurrentUICulture.Name + "\"";
                        procInfo.WindowStyle = ProcessWindowStyle.Normal;
                        // The form is closed before the start is attempted, so a failed start
                        // shows its message after the close.
                        this.Close();
                        Process.Start(procInfo);
                    }
                    catch
                    {
                        MessageBox.Show(m_R.GetString("MsgNotExist"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }

        /// <summary>
        /// For text box KeyPress event, this event only allows numbers
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbReadInterval_KeyPress(object sender, KeyPressEventArgs e)
        {
            HISCurrFun.TextBox_KeyPress(sender, e);
        }
        /// <summary>
        /// Checking a row also selects it and unchecking deselects it. The editors are then loaded
        /// the same way RecList_Click does; if nothing is left selected, only the name box is
        /// cleared.
        /// </summary>
        private void RecList_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            this.txt03AINum.ReadOnly = false;
            e.Item.Selected = e.Item.Checked;
         
            // Unchecking the selected row deselects it, so this branch runs.
            if (RecList.SelectedItems.Count < 1)
            {
                this.tbRecName.Text = "";
                
                return;
            }
            try
            {
                this.tbRecName.Text = RecList.SelectedItems[0].SubItems[0].Text;
                this.list[RecList.SelectedItems[0].Index].RecID = (int)RecList.SelectedItems[0].Tag;
                this.txt03DataAddr.Text = this.list[RecList.SelectedItems[0].Index].ReadAddr.ToString();
                this.txtRegisterNum.Text = this.list[RecList.SelectedItems[0].Index].RegisterNum.ToString();
                this.chbSin.Checked = this.list[RecList.SelectedItems[0].Index].ReadSin;
                this.chbOnOff.Checked = this.list[RecList.SelectedItems[0].Index].ReadOnOff;
                this.txt01DataAddr.Text = this.list[RecList.SelectedItems[0].Index].Read01Addr.ToString();
                this.txtAINumber01.Text = this.list[RecList.SelectedItems[0].Index].Read01Num.ToString() == "0" ? "1" : this.list[RecList.SelectedItems[0].Index].Read01Num.ToString();
                this.txtInternal.Text = this.list[RecList.SelectedItems[0].Index].ReadCycle.ToString() == "-1" ? "1" : this.list[RecList.SelectedItems[0].Index].ReadCycle.ToString();
                this.cmbfloat.Text = this.list[RecList.SelectedItems[0].Index].FloatStyle == null ? "0123" : this.list[RecList.SelectedItems[0].Index].FloatStyle;
                if (RecList.SelectedItems[0].ImageIndex == 81 || RecList.SelectedItems[0].ImageIndex == 82 || RecList.SelectedItems[0].ImageIndex == 83 || RecList.SelectedItems[0].ImageIndex==80)
                {
                    InitButton(true);
                }
                else
                {
                    InitButton(false);
                }
                this.txt03AINum.Text = this.list[RecList.SelectedItems[0].Index].RegisterNum.ToString() == "0" ? "1" : this.list[RecList.SelectedItems[0].Index].RegisterNum.ToString();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Adds or deletes the selected meter's type-1 and type-0 config rows according to the two
        /// checkboxes. The RegisterNum and Read01Num values set here are overwritten by
        /// InitListValue, which btSet_Click calls afterwards.
        /// </summary>
        private void SetSinAndOnoff()
        {
            if (this.chbOnOff.Checked)
            {

                this.list[this.RecList.SelectedItems[0].Index].RegisterNum = int.Parse(this.txt03AINum.Text);
                this.modlist = BlloemCfgDll.Instance().GetList(HIS_DB.ACCESS_DB_DEFCONN + this.tbProPath.Text + HIS_DB.PROJECT_CONFIG_PATH, int.Parse(this.RecList.SelectedItems[0].Tag.ToString()), 1);
                BlloemCfgDll.Instance().AddOemCfg(HIS_DB.ACCESS_DB_DEFCONN + this.tbProPath.Text + HIS_DB.PROJECT_CONFIG_PATH, this.modlist, int.Parse(this.RecList.SelectedItems[0].Tag.ToString()), int.Parse(this.txtAINumber01.Text), 1);
            }
            else
            {
                this.list[this.RecList.SelectedItems[0].Index].RegisterNum = 0;
                BlloemCfgDll.Instance().Delete(HIS_DB.ACCESS_DB_DEFCONN + this.tbProPath.Text + HIS_DB.PROJECT_CONFIG_PATH, (int)RecList.SelectedItems[0].Tag, 1);
            }
            if (this.chbSin.Checked)
            {
                this.list[this.RecList.SelectedItems[0].Index].Read01Num = int.Parse(txtAINumber01.Text);
                this.modlist = BlloemCfgDll.Instance().GetList(HIS_DB.ACCESS_DB_DEFCONN + this.tbProPath.Text + HIS_DB.PROJECT_CONFIG_PATH, int.Parse(this.RecList.SelectedItems[0].Tag.ToString()), 0);
                BlloemCfgDll.Instance().AddOemCfg(HIS_DB.ACCESS_DB_DEFCONN + this.tbProPath.Text + HIS_DB.PROJECT_CONFIG_PATH, this.modlist, int.Parse(this.RecList.SelectedItems[0].Tag.ToString()), int.Parse(this.txt03AINum.Text), 0);
            }
            else
            {
                this.list[this.RecList.SelectedItems[0].Index].Read01Num = 0;
                BlloemCfgDll.Instance().Delete(HIS_DB.ACCESS_DB_DEFCONN + this.tbProPath.Text + HIS_DB.PROJECT_CONFIG_PATH, (int)RecList.SelectedItems[0].Tag, 0);
            }
        }

        /// <summary>
        /// Event parameters set from the list
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btSet_Click(object sender, EventArgs e)
        {
            if(RecList.SelectedItems.Count<1)
            {
                MessageBox.Show(m_R.GetString("MsgSet1"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;    
            }
            // At least one of the two read types must be checked.
            if (!this.chbOnOff.Checked && !this.chbSin.Checked)
            {
                MessageBox.Show("至少选择一个读取类型（读取开关量或模拟量）！", m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // This runs before the project file check, so its config-row writes happen even when
            // that check then stops the method.
            SetSinAndOnoff();
            if (!File.Exists(this.tbProPath.Text + HIS_DB.PROJECT_CONFIG_PATH))
            {
                MessageBox.Show(m_R.GetString("MsgBreak"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;

            }           
            // Focuses the selected row; i is the row's index, which is also its record's index in
            // list.
            this.RecList.SelectedItems[0].Focused = true;
            int i = this.RecList.SelectedItems[0].Index;
          
            // Copies the editor values into the record before the state and the database writes
            // use it.
            InitListValue(i);
            if (RecList.SelectedItems[0].SubItems[1].Text == m_R.GetString("NOCom"))
            {
                this.list[RecList.SelectedItems[0].Index].ReadRealDataState = -1;
            }
            else
                this.list[RecList.SelectedItems[0].Index].ReadRealDataState = 1;
            // Stores the register counts InitListValue just set: RegisterNum for analog, Read01Num
            // for on-off, with 0 for any unchecked type.
            BllMeterInfo.Instance().UpdateMeterInfoSate(HIS_DB.ACCESS_DB_DEFCONN + this.tbProPath.Text + "\\" + this.RecList.SelectedItems[0].SubItems[0].Text + HIS_DB.METER_CONFIG_PATH, this.list[RecList.SelectedItems[0].Index].RegisterNum, this.list[RecList.SelectedItems[0].Index].Read01Num);

            // Decides between inserting and updating, and reports success or failure from the
            // result of whichever call is made.
            if (!BllReadHis.Instance().IsExsitRecord(HIS_DB.ACCESS_DB_DEFCONN + this.tbProPath.Text + HIS_DB.PROJECT_CONFIG_PATH, (int)this.RecList.SelectedItems[0].Tag))
            {
                if (BllReadHis.Instance().Add(HIS_DB.ACCESS_DB_DEFCONN + this.tbProPath.Text + HIS_DB.PROJECT_CONFIG_PATH, this.list[RecList.SelectedItems[0].Index]))
                {
                    MessageBox.Show(m_R.GetString("MsgSet"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                    MessageBox.Show(m_R.GetString("MsgF"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                if (BllReadHis.Instance().Update(HIS_DB.ACCESS_DB_DEFCONN + this.tbProPath.Text + HIS_DB.PROJECT_CONFIG_PATH, this.list[RecList.SelectedItems[0].Index]))
                {
                    MessageBox.Show(m_R.GetString("MsgSet"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(m_R.GetString("MsgF"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
           
        }
        /// <summary>
        /// Writes every editor into list[index]. Each int.Parse throws on empty or non-numeric
        /// text, and the Leave handlers normally reset such boxes first.
        /// </summary>
        private void InitListValue(int index)
        {
            // Percent, CurrentChl and ReadState are reset to 0 on every apply.
            this.list[index].Percent = 0;
            this.list[index].CurrentChl = 0;
            this.list[index].ReadState = 0;
            // ChNumber takes the analog count even when the analog type is unchecked, while
            // RegisterNum becomes 0 in that case.
            this.list[index].ChNumber = int.Parse(this.txt03AINum.Text.Trim());
            if (this.chbSin.Checked)
            {
                this.list[index].RegisterNum = int.Parse(this.txt03AINum.Text.Trim());
                if (this.isOem == true)
                {
                    this.btnAdvanceSin.Visible = true;
                }
            }
            else
            {
                this.list[index].RegisterNum = 0;
                if (this.isOem == true)
                {
                    this.btnAdvanceSin.Visible = false;
                }
            }
            this.list[index].ReadAddr = int.Parse(this.txt03DataAddr.Text.Trim());
            this.list[index].FloatStyle = this.cmbfloat.Text;
            this.list[index].Read01Addr = int.Parse(this.txt01DataAddr.Text);
            if (this.chbOnOff.Checked)
            {
                this.list[index].Read01Num = int.Parse(this.txtAINumber01.Text);
                this.btnAdvanceOnOff.Visible = true;
            }
            else
            {
                this.list[index].Read01Num = 0;
                this.btnAdvanceOnOff.Visible = false;
            }
            this.list[index].ReadOnOff = this.chbOnOff.Checked;
            this.list[index].ReadSin = this.chbSin.Checked;
            // txtInternal is limited to 1 to 30 by tbReadInterval_Leave.
            this.list[index].ReadCycle = int.Parse(this.txtInternal.Text);
          
        }

     
        private void AINum_TextChanged(object sender, EventArgs e)
        {
          
        }

        private void AINum_KeyPress(object sender, KeyPressEventArgs e)
        {
            HISCurrFun.CheckNumber(sender, e);
        }

        /// <summary>
        /// Allows intervals from 1 to 30. Any other value, and any text that fails int.Parse
        /// (empty, non-numeric or too large), shows the message and resets the box to "1". For
        /// example, "0" or "45" both become "1".
        /// </summary>
        private void tbReadInterval_Leave(object sender, EventArgs e)
        {
            try
            {
                if (int.Parse(txtInternal.Text) < 1 || int.Parse(txtInternal.Text) > 30)
                {
                    MessageBox.Show(m_R.GetString("MsgtbReadInterVal"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.txtInternal.Text = "1";
                    return;
                }
            }
            catch
            {
                MessageBox.Show(m_R.GetString("MsgtbReadInterVal"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.txtInternal.Text = "1";
            }
        }
              
        /// <summary>
        /// Checks every row. Each row that changes state raises RecList_ItemChecked, which selects
        /// it and reloads the editors.
        /// </summary>
        private void btnSelALL_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem li in RecList.Items)
            {
                li.Checked = true;
            }

            // Reads SelectedItems[0], so a row must be selected at this point to choose the mode
            // passed to InitButton.
            if (RecList.Items.Count > 0)
            {             
                if (RecList.SelectedItems[0].ImageIndex == 81 || RecList.SelectedItems[0].ImageIndex == 82 || RecList.SelectedItems[0].ImageIndex == 83 || RecList.SelectedItems[0].ImageIndex==80)
                {
                    InitButton(true);
                }
                else
                {
                    InitButton(false);
                }
            }

        }

        /// <summary>
        /// A click that leaves no row selected selects the last row and reloads the editors, so the
        /// editors keep showing a meter.
        /// </summary>
        private void RecList_MouseUp(object sender, MouseEventArgs e)
        {
            if (RecList.SelectedItems.Count < 1)
            {
                if (RecList.Items.Count > 0)
                {
                    RecList.Items[RecList.Items.Count - 1].Selected = true;
                    RecList_Click(null, null);
                }
            }
            
        }

        /// <summary>
        /// Arrow keys move the selection without raising Click, so the editors are reloaded here.
        /// </summary>
        private void RecList_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                RecList_Click(null, null);
            }
        }

        /// <summary>
        /// Start addresses are accepted from 0 to 65535. Values outside that range, or text that
        /// fails to parse, reset to "1" after the message.
        /// </summary>
        private void txtDataAddr_Leave(object sender, EventArgs e)
        {
            try
            {
                if (int.Parse(txt03DataAddr.Text) < 0 || int.Parse(txt03DataAddr.Text) > 65535)
                {
                    MessageBox.Show(m_R.GetString("MsgTxtData"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.txt03DataAddr.Text = "1";
                    return;
                }
            }
            catch
            {
                MessageBox.Show(m_R.GetString("MsgTxtData"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.txt03DataAddr.Text = "1";
            }
        }

        private void txtDataAddr_KeyPress(object sender, KeyPressEventArgs e)
        {
            HISCurrFun.CheckNumber(sender, e);
        }

        private void txtRegisterNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            HISCurrFun.CheckNumber(sender, e);
        }

        /// <summary>
        /// The hidden register-count box accepts 1 to 50; a failure resets it to "1".
        /// </summary>
        private void txtRegisterNum_Leave(object sender, EventArgs e)
        {
            try
            {
                if (int.Parse(txtRegisterNum.Text) < 1 || int.Parse(txtRegisterNum.Text) > 50)
                {
                    MessageBox.Show(m_R.GetString("MsgtxtRegisterNum"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.txtRegisterNum.Text = "1";
                    return;
                }
            }
            catch
            {
                MessageBox.Show(m_R.GetString("MsgtxtRegisterNum"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.txtRegisterNum.Text = "1";
            }
        }

        /// <summary>
        /// Opens the on-off advanced dialog modally for the selected meter, with type 1 and the
        /// on-off count. txtAINumber01 must hold an integer.
        /// </summary>
        private void btnAdvance_Click(object sender, EventArgs e)
        {
            if (this.RecList.SelectedItems.Count > 0)
            {
                FrmOemCfg f=new FrmOemCfg(this, (int)RecList.SelectedItems[0].Tag, int.Parse(this.txtAINumber01.Text), this.tbRecName.Text, this.tbProPath.Text, 1);
                f.ShowDialog();
            }
            else
            {
                MessageBox.Show("至少选择一台仪表！", m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Only in the extended mode does the advanced button follow the checkbox; otherwise its
        /// visibility is left as it is.
        /// </summary>
        private void chbSin_CheckedChanged(object sender, EventArgs e)
        {
            if (this.isOem)
            {
                this.btnAdvanceSin.Visible = chbSin.Checked;
            }
        }

        private void chbOnOff_CheckedChanged(object sender, EventArgs e)
        {
            if (this.isOem)
            {
                this.btnAdvanceOnOff.Visible = chbOnOff.Checked;
            }
        }

        /// <summary>
        /// Same 0 to 65535 range and reset to "1" as the analog address, with its own message.
        /// </summary>
        private void txt01DataAddr_Leave(object sender, EventArgs e)
        {
            try
            {
                if (int.Parse(txt01DataAddr.Text) < 0 || int.Parse(txt01DataAddr.Text) > 65535)
                {
                    MessageBox.Show(m_R.GetString("MsgtxtRegisterNum2"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.txt01DataAddr.Text = "1";
                    return;
                }
            }
            catch
            {
                MessageBox.Show(m_R.GetString("MsgtxtRegisterNum2"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.txt01DataAddr.Text = "1";
            }
        }

        /// <summary>
        /// The on-off count is accepted from 1 to 200; values outside that range, or text that
        /// fails to parse, reset to "1".
        /// </summary>
        private void txtAINumber01_Leave(object sender, EventArgs e)
        {
            try
            {
                if (int.Parse(txtAINumber01.Text) < 1 || int.Parse(txtAINumber01.Text) > 200)
                {
                    MessageBox.Show(m_R.GetString("MsgtxtRegisterNum1"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.txtAINumber01.Text = "1";
                    return;
                }
            }
            catch
            {
                MessageBox.Show(m_R.GetString("MsgtxtRegisterNum1"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.txtAINumber01.Text = "1";
            }
        }

        /// <summary>
        /// The limit depends on the mode: 1 to 25 when isOem, otherwise 1 to 32. A value outside
        /// the range, or text that fails to parse, resets to "8" with the mode's message. For
        /// example, "30" is kept in the normal mode but reset in the extended mode.
        /// </summary>
        private void txt03AINum_Leave(object sender, EventArgs e)
        {
            try
            {
                if (this.isOem)
                {
                    if (int.Parse(this.txt03AINum.Text) > 25 || int.Parse(this.txt03AINum.Text.Trim()) < 1)
                    {
                        this.txt03AINum.Text = "8";
                        MessageBox.Show(m_R.GetString("MsgInfo"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                else
                {
                    if (int.Parse(this.txt03AINum.Text) > 32 || int.Parse(this.txt03AINum.Text.Trim()) < 1)
                    {
                        this.txt03AINum.Text = "8";
                        MessageBox.Show(m_R.GetString("MsgInfo2"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
            }
            catch
            {
                if (this.isOem)
                {
                    this.txt03AINum.Text = "8";
                    MessageBox.Show(m_R.GetString("MsgInfo"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    this.txt03AINum.Text = "8";
                    MessageBox.Show(m_R.GetString("MsgInfo2"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Opens the analog advanced dialog modally with type 0 and the analog count taken from
        /// txt03AINum.
        /// </summary>
        private void btnAdvanceSin_Click(object sender, EventArgs e)
        {
            if (this.RecList.SelectedItems.Count > 0)
            {
                FrmOemCfg f = new FrmOemCfg(this, (int)RecList.SelectedItems[0].Tag, int.Parse(this.txt03AINum.Text), this.tbRecName.Text, this.tbProPath.Text, 0);
                f.ShowDialog();
            }
            else
            {
                MessageBox.Show("至少选择一台仪表！", m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void txt01DataAddr_KeyPress(object sender, KeyPressEventArgs e)
        {
            HISCurrFun.CheckNumber(sender, e);
        }

        private void txtAINumber01_KeyPress(object sender, KeyPressEventArgs e)
        {
            HISCurrFun.CheckNumber(sender, e);
        }

        private void GroupSin_Enter(object sender, EventArgs e)
        {

        }


    }
}
