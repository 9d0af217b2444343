/*
 * Imports a list of data files one at a time into meter-group databases and reports progress in a
 * wizard window. A timer tick calls ParseFileNext, which picks the next path, identifies the file
 * by extension (and, for HDA files, by the first four bytes) and hands it to a DealwithXxxFile
 * method. That method parses the file, writes database-info, channel-configuration and data-record
 * rows into the meter config database, creates the data table, opens an ADODB recordset on it, and
 * starts backgroundWorker1 to insert the samples. The b_Running flag and backgroundWorker1.IsBusy
 * make ticks that arrive while a file is still in progress do nothing, so files never overlap. The
 * static m_Cn, m_Rs and m_DataSave carry the open connection, the recordset and the per-channel
 * decimals from setup to the worker. CloseWindow ends the wizard: it refreshes the main form's
 * lists, re-enables the main form and disposes this form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using Model.DB;
using BasicFile.HDAFile;
using BasicFile.HDGFFile;
using Model.DB.MeterCfg;
using BasicFile.HISFile;
using Model.DB.ProjectCfg;
using Bll.MeterCfg;
using Bll.ProjectCfg;
using Assistant;
using ZedGraph;
using Bll;
using ADODB;

namespace ObdaVik.WinForm.SolutionForms
{
    public partial class FrmDropFiles : DockContent
    {
        /// <summary>
        /// Static, so they belong to the type rather than to one form instance. OpenADODB assigns a
        /// new connection and recordset for each file, and CloseADODB closes both.
        /// </summary>
        private static ADODB.Connection m_Cn = null;
        private static ADODB.Recordset m_Rs = null;
        /// <summary>
        /// Created by InitDbConnAndPara for each file. Its ChanCount sizes the field list built by
        /// CreateADOField, and its ArrayDecimals is filled by the SetXxxDataSaveDecimals methods,
        /// which therefore must run after InitDbConnAndPara.
        /// </summary>
        private static DataSave m_DataSave = null;

        protected delegate void dThreadInsertHDAData();
        protected delegate void dThreadInsertHDGFData();
        protected delegate void dThreadInsertHISData();

        /// <summary>
        /// mainFrom must not be null, because its g_AppPara is read here and the form reads other
        /// members of the main form throughout its life.
        /// </summary>
        public FrmDropFiles(List<string> listFilePath, MainForm mainFrom)
        {
            InitializeComponent();

            m_Main = mainFrom;
            // The resource manager is bound to this form's type and supplies every caption and
            // message text through GetString lookups by key.
            m_Rm = new System.Resources.ResourceManager(typeof(FrmDropFiles));
            m_AppPara = m_Main.g_AppPara;
            m_ListFilePath = listFilePath;

            // Runs after InitializeComponent so the controls exist; it replaces the designer's
            // captions with the resource texts.
            LoadResource();
        }

        #region 变量
        public MainForm m_Main = null;
        private System.Resources.ResourceManager m_Rm = null;
        private AppPara m_AppPara = null;
        /// <summary>
        /// Path of the file being processed. ParseFileNext sets it; CheckHDA opens it, and the
        /// AddMeData overloads derive record and file names from it.
        /// </summary>
        public string m_FileLocation = string.Empty;
        /// <summary>
        /// Extension including its leading dot, taken from the last '.' of m_FileLocation. It is
        /// compared upper-cased with the FILE_BACK constants, both in ParseFileNext and in
        /// backgroundWorker1_DoWork.
        /// </summary>
        public string m_FileType = string.Empty;
        public List<string> m_ListFilePath = new List<string>();
        public FrmDropFilesPro m_DropPro = null;
        public float m_SavePlan = 0;

        /// <summary>
        /// 用于临时查看显示
        /// </summary>
        private BasicFile.HDAFile.HDA m_TheHDA = null;
        private BasicFile.HISFile.HIS m_TheHIS = null;
        private BasicFile.HDGFFile.HDGF m_TheHDGF = null;
        ModMeDataDtl m_MeDataDtl = null;
        /// <summary>
        /// Both counters are reset to zero whenever the mode radio buttons change or the wizard
        /// closes or is cancelled.
        /// </summary>
        uint m_iData = 0;
        int m_CountData = 0;
        /// <summary>
        /// CloseWindow opens the temporary project in the main form only when this flag is true and
        /// rdbTemp is checked, and it clears the flag afterwards.
        /// </summary>
        bool boolbtnNext = false;//判断是否已点击保存按钮
        /// <summary>
        /// One-based position of the current file: it is 0 before the first file, it is incremented
        /// before use, so the list entry read is m_FileIndex - 1, and it reaches Count + 1 once
        /// every file has been handled.
        /// </summary>
        private int m_FileIndex = 0;
        /// <summary>
        /// Set true by TimeNext_Tick when a file starts. It is cleared when setup fails, when the
        /// Dealwith method ends without a running worker, or when progress reaches its maximum.
        /// While it is true, ticks do nothing.
        /// </summary>
        private bool b_Running = false;
        private bool IsInsert = false;
        /// <summary>
        /// These are passed to the Dealwith methods as projectPath and meterPath. MeterPath plus
        /// HIS_DB.METER_CONFIG_PATH locates the meter config database, and btncancels_Click builds
        /// a connection string from MeterPath.
        /// </summary>
        public string ProPath = string.Empty;
        public string MeterPath = string.Empty;

        /// <summary>
        /// True only after ParseFileNext has moved past the last entry. For example, with three
        /// files it becomes true on the fourth call, when m_FileIndex is 4. With an empty list it
        /// becomes true after the first call (1 &gt; 0). The close handlers use it to decide
        /// whether to ask for confirmation.
        /// </summary>
        private bool b_AllComplete
        {
            get
            {
                return (m_FileIndex > m_ListFilePath.Count);
            }
        }

        #endregion

        #region Form事件处理

        /// <summary>
        /// Each caption is looked up by a fixed resource key. A key missing from the resources
        /// gives a null string, and that null is assigned as the caption.
        /// </summary>
        public void LoadResource()
        {
            this.Text = m_Rm.GetString("MainText");
            gbxDataSwitchType.Text = m_Rm.GetString("GbxDataSwitchTypeText");
            rdbJoin.Text = m_Rm.GetString("RdbJoinText");
            rdbTemp.Text = m_Rm.GetString("RdbTempText");
            gbxFileLocation.Text = m_Rm.GetString("GbxFileLocationText");
            btnNext.Text = m_Rm.GetString("BtnNextText");
            btncancels.Text = m_Rm.GetString("BtnCancelText");
            btnClose.Text = m_Rm.GetString("btnClose");
            lbRevert.Text = m_Rm.GetString("lbRevert");
            groupBox1.Text = m_Rm.GetString("groupBox1");
        }

        /// <summary>
        /// Disables btnNext so the batch cannot be started twice, enables the Close button, and
        /// starts the timer. Any exception from the first file's setup is shown in a message box
        /// instead of propagating.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                boolbtnNext = true;
                btnNext.Enabled = false;
                lbPercent.Text = "";
                lbPercent.Visible = true;
                
                btnClose.Enabled = true;
                btncancels.Enabled = false;
                TimeNext.Enabled = true;
                TimeNext.Start();
                // Calling the tick handler directly starts the first file at once instead of after
                // the timer's 2000 ms interval.
                TimeNext_Tick(sender, e);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }


        /// <summary>
        /// The timer fires every 2000 ms for the whole batch. Both guards are needed: IsBusy covers
        /// a worker that is still inserting, and b_Running covers the time between starting a file
        /// and its worker reporting completion.
        /// </summary>
        private void TimeNext_Tick(object sender, EventArgs e)
        {
            if (backgroundWorker1.IsBusy) return;
            if (!b_Running)
            {
                b_Running = true;
                // b_Running is set before parsing, so a tick that comes in while a message box
                // from the setup is open does not start a second file.
                ParseFileNext();
            }
        }

        private void ParseFileNext()
        {
            // Advancing first means a file that fails is never retried: the next tick always moves
            // on to the following entry.
            m_FileIndex++;
            // Past the end, the completion label is shown and the timer is stopped, so no further
            // ticks arrive. b_Running is left as it was.
            if (m_FileIndex > m_ListFilePath.Count)
            {//完成全部对文件进行解析
                lblImportState.Text = m_Rm.GetString("lblImportState");
                lblImportState.Visible = true;
                TimeNext.Stop();
            }
            else
            {
                m_FileLocation = m_ListFilePath[m_FileIndex - 1];
                // For example, "D:\\logs\\run1.hda" gives ".hda", which ToUpper turns into ".HDA"
                // for the comparisons below.
                m_FileType = m_FileLocation.Substring(m_FileLocation.LastIndexOf("."));

                // A file with the HDA extension can hold either HDA or HDGF content. CheckHDA
                // reads its header to choose the parser.
                if (m_FileType.ToUpper() == FILE_BACK.HDA)
                {
                    string HDAType = string.Empty;
                    // If the check fails, an error is shown and b_Running is cleared. The file is
                    // skipped without being added to lbFailedFiles, and the next tick goes on to
                    // the following file.
                    if (!CheckHDA(ref HDAType))
                    {
                        MessageBox.Show(m_Rm.GetString("MsgSaveTblCreateErrorHDA"), m_Rm.GetString("MsgAbout"),
                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        b_Running = false;
                        return;
                    }
                    // Content tagged HDGF goes to DealwithHDGFFile; any other readable header is
                    // parsed as HDA.
                    if (HDAType == FILE_BACK.HDGF)
                    {
                        DealwithHDGFFile(ProPath, MeterPath);  
                    }
                    else
                    {
                        DealwithHDAFile(ProPath, MeterPath);                         
                    }
                }
                else if (m_FileType.ToUpper() == FILE_BACK.HIS)
                {//当前适合于HIS数据文件
                    // Files with the HIS extension skip the header check and go straight to the
                    // HIS parser.
                    DealwithHISFile(ProPath, MeterPath);
                }
               
                // The path is shown after the handler returns, whether the file succeeded or
                // failed.
                tbFile.Text = m_FileLocation;
            }
        }

        /// <summary>
        /// 判断是什么类型的文件（目前仅针对HDA，HISTORY加HDGF文件）
        /// </summary>
        /// <param name="HDAType"></param>
        /// <returns></returns>
        protected bool CheckHDA(ref string HDAType)
        {
            FileStream fileStream = null;
            try
            {
                // A file that does not exist gives false, so ParseFileNext reports the HDA error
                // and skips the file.
                if (!File.Exists(m_FileLocation))
                    return false;
                // FileShare.ReadWrite lets the header be read even while another process holds the
                // file open for writing.
                fileStream = new FileStream(m_FileLocation, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                byte[] bufFlag = new byte[4];
                // At most four bytes are read. A file shorter than four bytes returns false below,
                // because its tag cannot be compared.
                int len = fileStream.Read(bufFlag, 0, bufFlag.Length);
                fileStream.Close();

                if (len < 4)
                    return false;
                // The four bytes are decoded as ASCII and compared with the tag "HDGF". Any other
                // value, including bytes outside the ASCII range, is classified as HDA. Any
                // exception in this method returns false.
                if (Encoding.ASCII.GetString(bufFlag) == "HDGF")
                    HDAType = FILE_BACK.HDGF;
                else
                    HDAType = FILE_BACK.HDA;
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        #endregion

        #region 各种功能函数

        /// <summary>
        /// 设置导入格式控件初始化状态
        /// </summary>
        private void Initemp()
        {
            // Called from the Shown handler. Checking rdbJoin raises rdbJoin_CheckedChanged, which
            // opens the FrmDropFilesPro dialog and disables btnNext. Once the dialog returns, the
            // lines below override that and leave btnNext enabled.
            rdbJoin.Checked = true;
            btnBrowse.Enabled = false;
            btnNext.Enabled = true;
            btncancels.Enabled = false;
            lbPercent.Visible = false;
        }

        /// <summary>
        /// 解析HIS文件
        /// </summary>
        /// <param name="projectPath">工程路径</param>
        /// <param name="meterPath">仪表组路径</param>
        protected void DealwithHISFile(string projectPath, string meterPath)
        {
            // The steps run in a fixed order: parse, optional temporary meter, database info,
            // channel configuration, data record, data table, progress range, ADODB connection,
            // decimals, then the worker. Each step returns at once on failure, and each one shows
            // its own message box.
            try
            {
                HIS theHIS = new HIS();
                try
                {
                    theHIS.fnOpenFile(m_FileLocation);
                    theHIS.fnReadFileToBuf();
                    // A file that opens but fails to parse is listed in lbFailedFiles, and
                    // b_Running is cleared so the next tick moves on.
                    if (theHIS.fnParseFileContent())
                    {//解析HIS文件成功 
                        string meterConfigDBPath = meterPath + HIS_DB.METER_CONFIG_PATH;//仪表组配置数据库路径

                        ModMeterInfo meterInfo = new ModMeterInfo();
                        // In temp-view mode a temporary meter entry is inserted first. If that
                        // insert fails, the file is abandoned before any database-info rows are
                        // written.
                        if (rdbTemp.Checked)
                        {
                            if (!AddMeterIntoTemp(meterConfigDBPath, meterInfo))//添加当前工程下的仪表组，临时表
                                return;
                        }

                        ModMeDBInfo modMeDBInfo = new ModMeDBInfo();
                        // Creates the meter's data database file and registers it. modMeDBInfo
                        // then carries the Id and DBAbsPath that AddMeData and the table creation
                        // need.
                        if (!AddMeterDBInfo(meterPath, modMeDBInfo))//添加仪表组下的数据库信息
                            return;
   
                        ModMeDataCfgMain meDataCfgMain = new ModMeDataCfgMain();
                        if (!AddMeDataCfg(meterConfigDBPath, theHIS, meDataCfgMain))
                            return;

                        ModMeDataDtl meDataDtl = new ModMeDataDtl();
                        if (!AddMeData(meterConfigDBPath, theHIS, modMeDBInfo, meDataCfgMain, meDataDtl))
                            return;
                        //创建数据库表
                        if (!Bll.MeterCfg.BllPubOperate.Instance().CreateMeterDBTbl(HIS_DB.GetSqlConn(modMeDBInfo.DBAbsPath), (int)meDataDtl.HisChanNum, meDataDtl.TableName))
                        {
                            MessageBox.Show(m_Rm.GetString("MsgSaveTblCreateError"), m_Rm.GetString("MsgAbout"), 
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);

                            return;
                        }

                        // These fields hand the parsed file and the detail row to the worker.
                        // ProgressChanged compares the bar's value with this Maximum to detect
                        // that the file is done.
                        m_TheHIS = theHIS;
                        m_CountData = 0;
                        this.progressBar1.Value = 0;
                        //计算进度条最大阈值
                        this.progressBar1.Maximum = (int)theHIS.FileHeader.ChlHisDataNum;
                        m_MeDataDtl = meDataDtl;

                        // m_MeDataDtl must be assigned before this call, because OpenADODB opens
                        // its recordset on m_MeDataDtl.TableName. This call also creates the
                        // m_DataSave that SetHISDataSaveDecimals fills next.
                        if (!InitDbConnAndPara(modMeDBInfo.DBAbsPath, theHIS.FileHeader.ChlNum))
                            return;
                        SetHISDataSaveDecimals(theHIS.FileChlInfo, theHIS.FileHeader.ChlNum);

                        // DoWork runs on a thread-pool thread and receives 0 as its argument. From
                        // this point backgroundWorker1.IsBusy is true, which keeps b_Running set
                        // in the finally block below.
                        this.backgroundWorker1.RunWorkerAsync(0);
                    }
                    else
                    {
                        lbPercent.Text = m_Rm.GetString("MsgSaveTblCreateError1");
                        lbFailedFiles.Items.Add(m_FileLocation);

                        b_Running = false;
                    }
                }
                finally
                {
                    // The finally block runs on every exit, including the early returns: theHIS is
                    // disposed, and b_Running is cleared unless the worker is running, which lets
                    // the next tick continue with the following file.
                    if (theHIS != null)
                        theHIS.Dispose();
                    if (!backgroundWorker1.IsBusy)
                        b_Running = false;
                }
            }
            catch
            {
                
                // Any exception during parsing or setup marks the file as failed and releases the
                // timer for the next file.
                lbPercent.Text = m_Rm.GetString("MsgSaveTblCreateError1");

                b_Running = false;
                lbFailedFiles.Items.Add(m_FileLocation);

            }  
        }

        /// <summary>
        /// 解析HDA文件
        /// </summary>
        /// <param name="projectPath">工程路径</param>
        /// <param name="meterPath">仪表组路径</param>
        public void DealwithHDAFile(string projectPath, string meterPath)
        {

            // Follows DealwithHISFile step for step. It differs in using the HDA overloads, the
            // HISDataNum progress maximum, the ChNum channel count and the FileChlInfoHeader
            // decimals.
            try
            {
                HDA theHDA = new HDA();
                try
                {
                    theHDA.fnOpenFile(m_FileLocation);
                    theHDA.fnReadFileToBuf();
                    // A parse failure is reported with the HDA-specific message text and listed in
                    // lbFailedFiles.
                    if (theHDA.fnParseFileContent())
                    {//解析HDA文件成功 
                        string meterConfigDBPath = meterPath + HIS_DB.METER_CONFIG_PATH;//仪表组配置数据库路径

                        ModMeterInfo meterInfo = new ModMeterInfo();
                        if (rdbTemp.Checked)
                        {
                            if (!AddMeterIntoTemp(meterConfigDBPath, meterInfo))//添加当前工程下的仪表组，临时表
                                return;
                        }
                        ModMeDBInfo modMeDBInfo = new ModMeDBInfo();
                        if (!AddMeterDBInfo(meterPath, modMeDBInfo))//添加仪表组下的数据库信息
                            return;

                        ModMeDataCfgMain meDataCfgMain = new ModMeDataCfgMain();
                        if (!AddMeDataCfg(meterConfigDBPath, theHDA, meDataCfgMain))
                            return;

                        ModMeDataDtl meDataDtl = new ModMeDataDtl();
                        if (!AddMeData(meterConfigDBPath, theHDA, modMeDBInfo, meDataCfgMain, meDataDtl))
                            return;
                        //创建数据库表
                        if (!Bll.MeterCfg.BllPubOperate.Instance().CreateMeterDBTbl(HIS_DB.GetSqlConn(modMeDBInfo.DBAbsPath), (int)meDataDtl.HisChanNum, meDataDtl.TableName))
                        {
                            MessageBox.Show(m_Rm.GetString("MsgSaveTblCreateError"), m_Rm.GetString("MsgAbout"), 
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }

                        m_TheHDA = theHDA;
                        m_CountData = 0;
                        this.progressBar1.Value = 0;
                        //计算进度条最大阈值
                        this.progressBar1.Maximum = (int)theHDA.FileHeader.HISDataNum;

                        m_MeDataDtl = meDataDtl;

                        if (!InitDbConnAndPara(modMeDBInfo.DBAbsPath, theHDA.FileHeader.ChNum))
                            return;
                        // The decimals come from each channel's ChlPoint in FileChlInfoHeader, one
                        // entry per channel up to ChNum.
                        SetHDADataSaveDecimals(theHDA.FileChlInfoHeader, theHDA.FileHeader.ChNum);

                        this.backgroundWorker1.RunWorkerAsync(0);
                    }
                    else
                    {
                        lbPercent.Text = m_Rm.GetString("MsgSaveTblCreateErrorHDA");
                        lbFailedFiles.Items.Add(m_FileLocation);

                        b_Running = false;
                    }
                }
                finally
                {
                    // theHDA is disposed on every exit. b_Running is cleared only when no worker
                    // was started.
                    if (theHDA != null)
                        theHDA.Dispose();
                    if (!backgroundWorker1.IsBusy)
                        b_Running = false;
                }
            }
            catch
            {
                lbPercent.Text = m_Rm.GetString("MsgSaveTblCreateErrorHDA");
                b_Running = false;
                lbFailedFiles.Items.Add(m_FileLocation);
            }
        }

        private void invokeThreadInsertHDGFData(BackgroundWorker work, DoWorkEventArgs e)
        {
        }

        /// <summary>
        /// Builds the list of recordset field names: the time field first, then FIELD_CODE.DB
        /// followed by the one-based channel number. For example, ChanCount 3 gives four names:
        /// TIME_TEMP, DB+"1", DB+"2" and DB+"3". InitDbConnAndPara must have created m_DataSave
        /// before this is called.
        /// </summary>
        protected object[] CreateADOField()
        {
            int addfieldTime = 1;
            int iDigit = 1;
            object[] iFieldId = new object[m_DataSave.ChanCount + addfieldTime];
            iFieldId[0] = FIELD_CODE.TIME_TEMP;
            for (int i = 0; i < m_DataSave.ChanCount; i++)
                iFieldId[i + addfieldTime] = FIELD_CODE.DB + (i + iDigit).ToString();

            return iFieldId;
        }

        /// <summary>
        /// Adds up the progress steps over all data headers. Each header is parsed in place, then
        /// contributes singlegroup_pages divided (integer division) by the maximum pages per group,
        /// plus one. For example, 25 pages with a maximum of 10 gives 2 + 1 = 3.
        /// </summary>
        protected int GetProBarMaxNum(List<DataHeader> listHeader, HDGF theHDGF)
        {
            int maxNum = 0;
            for (int i = 0; i < listHeader.Count; i++)
            {
                DataHeader Header = listHeader[i];
                theHDGF.ParseDataHeaderItem(ref Header);
                maxNum += Header.dataHdItem.singlegroup_pages / theHDGF.GetMaxSingleGroupPages((int)Header.LogGroupCount) + 1;
            }
            return maxNum;
        }

        /// <summary>
        /// Writes the same end time and enabled state to the data-main row and then to its detail
        /// rows. If the main update fails, false is returned and the detail update is skipped.
        /// </summary>
        protected bool UpdateMeDataHDGF(string meterConfigDBPath, ModMeDataDtl meDataDtl, DateTime dataRecTime)
        {
            if (!Bll.MeterCfg.BllMeDataMain.Instance().updateEndTime(HIS_DB.GetSqlConn(meterConfigDBPath), meDataDtl.MeDataMainId, dataRecTime, STATE.ENABLE))
                return false;
            if (!Bll.MeterCfg.BllMeDataDtl.Instance().updateEndTimeByMeDataMainId(HIS_DB.GetSqlConn(meterConfigDBPath), meDataDtl.MeDataMainId, dataRecTime, STATE.ENABLE))
                return false;
            return true;
        }

        /// <summary>
        /// Inserts a configuration row marked NOT_ENABLE and takes the highest ID as its Id. It
        /// then inserts one detail row per channel (REC_NUM of them) and only then switches the row
        /// to ENABLE, so a configuration whose channel inserts failed stays NOT_ENABLE. Any
        /// exception shows a message and returns false.
        /// </summary>
        protected bool AddMeDataCfg(string meterConfigDBPath, HDGF theHDGF, DataHeader theHDGFHeader, 
            ModMeDataCfgMain meDataCfgMain)
        {
            try
            {
                ColorSymbolRotator colorRotator = new ColorSymbolRotator();//生成曲线颜色
                //填充ModMeDataCfgMain实体结构 合为一个函数
                meDataCfgMain.Desc = HIS_DB.METER_DB_TEMP_CODE;
                meDataCfgMain.IntervalTime = (int)theHDGFHeader.LogInterval;
                meDataCfgMain.IntervalTimeTypeId = 0;//采集周期的单位为HDGF
                meDataCfgMain.DataFormId = (short)theHDGF.FHeader.ItemType;
                meDataCfgMain.NumAI = (short)theHDGFHeader.REC_NUM;
                meDataCfgMain.CollectCycle = (short)1000;
                meDataCfgMain.RefCycle = (int)1000;
                meDataCfgMain.MeterState = (short)STATE.NOT_ENABLE;

                if (!BllMeDataCfgMain.Instance().AddNoReturn(HIS_DB.GetSqlConn(meterConfigDBPath), meDataCfgMain))
                {
                    MessageBox.Show(m_Rm.GetString("MsgAddMeConfigErrorReTry"), m_Rm.GetString("MsgAbout"),
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }

                // The new row's Id is read back as the table's maximum ID, which relies on the row
                // just inserted being the highest.
                meDataCfgMain.Id = (short)BllMeDataCfgMain.Instance().GetMaxID(HIS_DB.GetSqlConn(meterConfigDBPath));
                //填充ModMeDataCfgDtl实体结构
                int iChlNum = (short)theHDGFHeader.REC_NUM;

                // A single detail object is reused for every channel: each iteration overwrites
                // its fields before the insert.
                ModMeDataCfgDtl modMeDataCfgDtl = new ModMeDataCfgDtl();
                int iNum = 0, i = 0;
                for (i = 0; i < iChlNum; i++)
                {
                    iNum = i + 1;
                    modMeDataCfgDtl.MeDataCfgId = meDataCfgMain.Id;
                    modMeDataCfgDtl.HisChlNum = iNum;
                    modMeDataCfgDtl.RlyChlName = HIS_CHAN_DEFCODE.HIS_CHL + iNum;
                    // Header strings are trimmed of surrounding whitespace, and every NUL
                    // character is removed from them.
                    modMeDataCfgDtl.Tag = theHDGFHeader.ChanArry[i].ChanTag.Trim().Replace("\0", "");
                    modMeDataCfgDtl.Unit = theHDGFHeader.ChanArry[i].ChanUnit.Trim().Replace("\0", "");
                    modMeDataCfgDtl.ChlDescNO = theHDGFHeader.ChanArry[i].ChanOpenDesc.Trim().Replace("\0", "");
                    modMeDataCfgDtl.ChlDescOFF = theHDGFHeader.ChanArry[i].ChanCloseDesc.Trim().Replace("\0", "");

                    modMeDataCfgDtl.Decimals = (int)theHDGFHeader.ChanArry[i].DataMode;
                    modMeDataCfgDtl.AISample = 0;
                    // Only the exact case of both bounds being zero is replaced, by 0 and 1. Equal
                    // nonzero bounds such as 5 and 5 pass through unchanged, and 0 and 5 are kept
                    // as they are.
                    if (theHDGFHeader.ChanArry[i].Min == 0 && theHDGFHeader.ChanArry[i].Max == 0)
                    {//防止量程相同不会有图形显示
                        modMeDataCfgDtl.ChlRangeL = 0;
                        modMeDataCfgDtl.ChlRangeH = 1;
                    }
                    else
                    {
                        modMeDataCfgDtl.ChlRangeL = (double)theHDGFHeader.ChanArry[i].Min;
                        modMeDataCfgDtl.ChlRangeH = (double)theHDGFHeader.ChanArry[i].Max;
                    }
                    // A description that is empty or whitespace falls back to DESC_CHL plus the
                    // channel number, for example DESC_CHL + 3 for the third channel.
                    if (!string.IsNullOrWhiteSpace(theHDGFHeader.ChanArry[i].ChanDesc))
                    {
                        modMeDataCfgDtl.ChlDesc = theHDGFHeader.ChanArry[i].ChanDesc;
                    }
                    else
                    {
                        modMeDataCfgDtl.ChlDesc = HIS_CHAN_DEFCODE.DESC_CHL + iNum;
                    }

                    modMeDataCfgDtl.ChlUserInfo = HIS_CHAN_DEFCODE.USER_CHL + iNum;

                    //防止HIS文件信息获取不到（还没有到达时候读取）
                    if (modMeDataCfgDtl.Tag.Length == 0) modMeDataCfgDtl.Tag = HIS_CHAN_DEFCODE.TAG_CHL + iNum;
                    if (modMeDataCfgDtl.Unit.Length == 0) modMeDataCfgDtl.Unit = HIS_CHAN_DEFCODE.UNIT_CHL + iNum;
                    if (modMeDataCfgDtl.ChlDescNO.Length == 0) modMeDataCfgDtl.ChlDescNO = HIS_CHAN_DEFCODE.DESON_CHL + iNum;
                    if (modMeDataCfgDtl.ChlDescOFF.Length == 0) modMeDataCfgDtl.ChlDescOFF = HIS_CHAN_DEFCODE.DESOFF_CHL + iNum;

                    // Channels whose DataMode is 30 get ChlType 1; every other value gives 0.
                    modMeDataCfgDtl.ChlType = modMeDataCfgDtl.Decimals == 30 ? (short)1 : (short)0;
                    modMeDataCfgDtl.Check = 1;//默认选中 
                    // The rotator gives the next color on each call, so channels get colors in a
                    // fixed sequence. The ARGB value is stored as a decimal string.
                    modMeDataCfgDtl.ChlColor = colorRotator.NextColor.ToArgb().ToString();

                    if (!BllMeDataCfgDtl.Instance().AddNoReturn(HIS_DB.GetSqlConn(meterConfigDBPath), modMeDataCfgDtl))
                    {
                        MessageBox.Show(m_Rm.GetString("MsgAddMeConfigErrorReTry"), m_Rm.GetString("MsgAbout"), 
                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                }

                meDataCfgMain.MeterState = (short)STATE.ENABLE;
                if (!BllMeDataCfgMain.Instance().Update(HIS_DB.GetSqlConn(meterConfigDBPath), meDataCfgMain))
                {
                    MessageBox.Show(m_Rm.GetString("MsgAddMeConfigErrorReTry"), m_Rm.GetString("MsgAbout"),
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            }
            catch
            {
                MessageBox.Show(m_Rm.GetString("MsgAddMeConfigInfoError"), m_Rm.GetString("MsgAbout"), 
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Uses an existing meDataDtl.FileName as the record name when one is set. Otherwise it
        /// uses the temporary name in temp mode, or the file name after the last backslash. The
        /// begin time comes from dataRecTime and the end time from the header.
        /// </summary>
        protected bool AddMeData(string meterConfigDBPath, DataHeader theHDGFHeader, ModMeDBInfo modMeDBInfo, ModMeDataCfgMain meDataCfgMain,
         ModMeDataDtl meDataDtl, DateTime dataRecTime)
        {

            try
            {
                ModMeDataMain meDataMain = new ModMeDataMain();
                if (meDataDtl.FileName.Length == 0)
                {
                    if (rdbTemp.Checked)
                    {
                        meDataMain.RecordName = m_Rm.GetString("RecordNameTempText");
                    }
                    else
                    {
                        // If there is no backslash, LastIndexOf returns -1, so the start index
                        // becomes 0 and the whole path is kept. "D:\\logs\\a.hda" gives "a.hda".
                        meDataMain.RecordName = m_FileLocation.Substring(m_FileLocation.LastIndexOf("\\") + 1);
                    }

                }
                else
                {
                    meDataMain.RecordName = meDataDtl.FileName;
                }
                meDataMain.MeDataCfgMainId = meDataCfgMain.Id;
                meDataMain.AllBeginTime = dataRecTime;
                meDataMain.AllEndTime = theHDGFHeader.EndTime;
                meDataMain.GridColor = DEF_MULCURVE_PARA_SETTING.GRID_COLOR;
                meDataMain.BackColor = DEF_MULCURVE_PARA_SETTING.BACK_COLOR;
                meDataMain.XGrid = DEF_MULCURVE_PARA_SETTING.XGRID;
                meDataMain.YGrid = DEF_MULCURVE_PARA_SETTING.YGRID;
                meDataMain.ShowGrid = (int)ShowGrid.NoGrid;
                meDataMain.AMState = (short)STATE.NOT_ENABLE;
                meDataMain.DelTime = string.Empty;
                meDataMain.ReadChlNum = (int)meDataCfgMain.NumAI;//允许选择数据源的个数

                if (!BllMeDataMain.Instance().AddNoReturn(HIS_DB.GetSqlConn(meterConfigDBPath), meDataMain))
                {
                    MessageBox.Show(m_Rm.GetString("MsgAddMeConfigErrorReTry"), m_Rm.GetString("MsgAbout"),
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }

                // As with the configuration row, the data-main Id is taken as the table's highest
                // ID right after the insert.
                meDataMain.Id = BllMeDataMain.Instance().GetMaxID(HIS_DB.GetSqlConn(meterConfigDBPath));

                meDataDtl.MeDataMainId = meDataMain.Id;
                meDataDtl.FileGetTypeId = (short)0;
                if (meDataDtl.FileName.Length == 0)
                {
                    meDataDtl.FileName = m_FileLocation.Remove(0, m_FileLocation.LastIndexOf("\\") + 1);
                }
                meDataDtl.HisChanNum = meDataCfgMain.NumAI;
                meDataDtl.BeginTime = dataRecTime;
                meDataDtl.EndTime = theHDGFHeader.EndTime;
                meDataDtl.SaveDBInfoId = modMeDBInfo.Id;
                meDataDtl.TableName = HISCurrFun.GetDBTblName(modMeDBInfo.DBAbsPath);
                // This detail row is stored with ADState NOT_ENABLE, whereas the HIS and HDA
                // overloads store ENABLE.
                meDataDtl.ADState = (short)STATE.NOT_ENABLE;

                if (!BllMeDataDtl.Instance().AddNoReturn(HIS_DB.GetSqlConn(meterConfigDBPath), meDataDtl))
                {
                    MessageBox.Show(m_Rm.GetString("MsgAddMeConfigErrorReTry"), m_Rm.GetString("MsgAbout"), 
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }

                // The data-main row becomes ENABLE only after its detail row has been inserted.
                meDataMain.AMState = (short)STATE.ENABLE;
                if (!BllMeDataMain.Instance().Update(HIS_DB.GetSqlConn(meterConfigDBPath), meDataMain))
                {
                    MessageBox.Show(m_Rm.GetString("MsgAddMeConfigErrorReTry"), m_Rm.GetString("MsgAbout"), 
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            }
            catch
            {
                MessageBox.Show(m_Rm.GetString("MsgAddMeDataError"), m_Rm.GetString("MsgAbout"), 
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Copies each channel's DataMode into a new array of iChlNum entries. ChanArry must hold
        /// at least iChlNum entries, and m_DataSave must already exist.
        /// </summary>
        protected bool SetHDGFDataSaveDecimals(ChanInfo[] ChanArry, uint iChlNum)
        {
            m_DataSave.ArrayDecimals = new uint[iChlNum];
            for (int i = 0; i < iChlNum; i++)
            {
                m_DataSave.ArrayDecimals[i] = ChanArry[i].DataMode;
            }

            return true;
        }

        /// <summary>
        /// Resets m_DataSave for the new file and opens the database. Any exception, including a
        /// failure to open the connection or the recordset, returns false, and the caller abandons
        /// the file.
        /// </summary>
        protected bool InitDbConnAndPara(string strDbPath, uint iChlNum)
        {
            try
            {
                m_DataSave = new DataSave();
                m_DataSave.Id = 0;
                m_DataSave.ChanCount = iChlNum;

                OpenADODB(strDbPath);
            }
            catch
            {
                return false;
            }

            return true;
        }

        protected bool SetHDADataSaveDecimals(HDAChlInfoHeader[] FileChlInfoHeader, uint iChlNum)
        {
            m_DataSave.ArrayDecimals = new uint[iChlNum];
            for (int i = 0; i < iChlNum; i++)
            {
                m_DataSave.ArrayDecimals[i] = FileChlInfoHeader[i].ChlPoint;
            }

            return true;
        }

        /// <summary>
        /// HIS通道小数点
        /// </summary>
        /// <param name="FileChlInfo"></param>
        /// <param name="iChlNum"></param>
        /// <returns></returns>
        protected bool SetHISDataSaveDecimals(HISFileChlInfo[] FileChlInfo, uint iChlNum)
        {
            m_DataSave.ArrayDecimals = new uint[iChlNum];
            for (int i = 0; i < iChlNum; i++)
            {
                m_DataSave.ArrayDecimals[i] = FileChlInfo[i].ChlPoint;
            }

            return true;
        }

        /// <summary>
        /// The connection string is HIS_DB.GetSqlConn(strDbPath) with Assistant.PassWord.Constr
        /// appended. The recordset selects the whole data table with a keyset cursor and optimistic
        /// locking, so the worker can add and update rows through it.
        /// </summary>
        protected  void OpenADODB(string strDbPath)
        {
            string strCon = HIS_DB.GetSqlConn(strDbPath);
            m_Cn = new ADODB.Connection();
            m_Cn.ConnectionString = strCon + Assistant.PassWord.Constr;
            m_Cn.Open(m_Cn.ConnectionString, "", "", -1);
            m_Rs = new ADODB.Recordset();
            m_Rs.Open("select * from " + m_MeDataDtl.TableName, m_Cn, CursorTypeEnum.adOpenKeyset,
            LockTypeEnum.adLockOptimistic, (int)CommandTypeEnum.adCmdText);
        }

        /// <summary>
        /// The recordset is closed before the connection it was opened on.
        /// </summary>
        protected void CloseADODB()
        {
            m_Rs.Close();
            m_Cn.Close();
        }

        /// <summary>
        /// Fills the temporary meter with placeholder values (Id 1, resource name, CommTypeId -1,
        /// enabled), inserts it, and replaces Id with the table's highest ID cast to short. A
        /// negative result counts as failure.
        /// </summary>
        protected bool AddMeterIntoTemp(string meterConfigDBPath, ModMeterInfo meterInfo)
        {
            meterInfo.Id = 1;
            meterInfo.MeterName = m_Rm.GetString("TempMeterName");
            meterInfo.CommTypeId = -1;
            meterInfo.MeterState = (short)STATE.ENABLE;
            try
            {
                if (!BllMeterInfo.Instance().AddNoReturn(HIS_DB.GetSqlConn(meterConfigDBPath), meterInfo))
                {
                    MessageBox.Show(m_Rm.GetString("MsgAddMeterInfoError"), m_Rm.GetString("MsgAbout"), 
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                meterInfo.Id = (short)BllMeterInfo.Instance().GetMaxID(HIS_DB.GetSqlConn(meterConfigDBPath));
                if (meterInfo.Id < 0)
                {
                    MessageBox.Show(m_Rm.GetString("MsgAddMeterInfoError"), m_Rm.GetString("MsgAbout"), 
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            }
            catch
            {
                MessageBox.Show(m_Rm.GetString("MsgAddMeterInfoError"), m_Rm.GetString("MsgAbout"), 
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Resolves the data database's paths and name, copies a template database file there, and
        /// registers it in the meter config database with a new random key. It then writes the same
        /// key into the new database's key table, so the two copies of the key match.
        /// </summary>
        protected bool AddMeterDBInfo(string meterPath, ModMeDBInfo modMeDB)
        {
            string meterDBDiscPath = string.Empty;
            string meterDBRelPath = string.Empty;
            string meterDBName = string.Empty;

            try
            {
                if (!HISCurrFun.GetMeterDBPath(meterPath, ref meterDBRelPath, ref meterDBDiscPath, ref meterDBName))
                {
                    MessageBox.Show(m_Rm.GetString("MsgMeterDBPathError"), m_Rm.GetString("MsgAbout"), 
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }

                // The copy must come before the key insert below, which connects to the database
                // file at meterDBRelPath.
                HISCurrFun.CopyMeterDBToFile(meterDBRelPath, true);

                modMeDB.DBName = meterDBName;
                modMeDB.DBKey = (CharDeal.GenerateCheckCode(KEY_HIS.RANDOM_METER_DB_LENGTH));
                modMeDB.DBAbsPath = meterDBRelPath;
                modMeDB.DBDiscPath = meterDBDiscPath;
                modMeDB.DBState = (short)STATE.ENABLE;
                if (!BllMeDBInfo.Instance().AddNoReturn(HIS_DB.GetSqlConn(meterPath + HIS_DB.METER_CONFIG_PATH), modMeDB))
                {
                    MessageBox.Show(m_Rm.GetString("MsgAddMeConfigErrorReTry"), m_Rm.GetString("MsgAbout"), 
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }

                // The Id read back here becomes SaveDBInfoId in the detail row written by
                // AddMeData.
                modMeDB.Id = BllMeDBInfo.Instance().GetMaxID(HIS_DB.GetSqlConn(meterPath + HIS_DB.METER_CONFIG_PATH));

                ModDBKey modDBKey = new ModDBKey();
                modDBKey.Id = (short)0;
                modDBKey.KeyCode = modMeDB.DBKey;
                modDBKey.CreateTime = DateTime.Now;
                if (!BllDBKey.Instance().AddNoReturn(HIS_DB.GetSqlConn(meterDBRelPath), modDBKey))
                {
                    MessageBox.Show(m_Rm.GetString("MsgAddMeConfigErrorReTry"), m_Rm.GetString("MsgAbout"), 
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            }
            catch
            {
                MessageBox.Show(m_Rm.GetString("MsgAddMeDBInfoError"), m_Rm.GetString("MsgAbout"), 
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            return true;
        }

        /// <summary>
        /// The HIS variant of the configuration insert. It uses the same NOT_ENABLE, insert, read
        /// highest ID, details, ENABLE sequence. The interval unit type is 1, whereas the HDA and
        /// HDGF variants use 0.
        /// </summary>
        protected bool AddMeDataCfg(string meterConfigDBPath, HIS theHIS, ModMeDataCfgMain meDataCfgMain)
        {
            try
            {
                ColorSymbolRotator colorRotator = new ColorSymbolRotator();//生成曲线颜色
                //填充ModMeDataCfgMain实体结构 合为一个函数
                meDataCfgMain.Desc = HIS_DB.METER_DB_TEMP_CODE;
                meDataCfgMain.IntervalTime = (int)theHIS.FileHeader.RecTimeInv;

                meDataCfgMain.IntervalTimeTypeId = 1;
                meDataCfgMain.DataFormId = (short)theHIS.FileHeader.HisDataType;
                meDataCfgMain.NumAI = (short)theHIS.FileHeader.ChlNum;
                meDataCfgMain.CollectCycle = (short)1000;
                meDataCfgMain.RefCycle = (int)1000;
                meDataCfgMain.MeterState = (short)STATE.NOT_ENABLE;

                if (!BllMeDataCfgMain.Instance().AddNoReturn(HIS_DB.GetSqlConn(meterConfigDBPath), meDataCfgMain))
                {
                    MessageBox.Show(m_Rm.GetString("MsgAddMeConfigErrorReTry"), m_Rm.GetString("MsgAbout"), 
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                meDataCfgMain.Id = (short)BllMeDataCfgMain.Instance().GetMaxID(HIS_DB.GetSqlConn(meterConfigDBPath));
                //填充ModMeDataCfgDtl实体结构
                int iChlNum = theHIS.FileHeader.ChlNum;
                HISFileChlInfo[] FileChlInfo = theHIS.FileChlInfo;
                HISFileChlInfo_EX[] FileChlInfo_EX = theHIS.FileChlInfo_EX;

                ModMeDataCfgDtl modMeDataCfgDtl = new ModMeDataCfgDtl();
                int iNum = 0, i = 0;
                for (i = 0; i < iChlNum; i++)
                {
                    iNum = i + 1;
                    modMeDataCfgDtl.MeDataCfgId = meDataCfgMain.Id;
                    modMeDataCfgDtl.HisChlNum = iNum;
                    modMeDataCfgDtl.RlyChlName = HIS_CHAN_DEFCODE.HIS_CHL + iNum;
                    modMeDataCfgDtl.Tag = FileChlInfo[i].ChlTag.Trim().Replace("\0", "");
                    if (modMeDataCfgDtl.Tag.Length == 0) modMeDataCfgDtl.Tag = HIS_CHAN_DEFCODE.TAG_CHL + iNum;
                    modMeDataCfgDtl.Decimals = (int)FileChlInfo[i].ChlPoint;
                    modMeDataCfgDtl.AISample = 0;
                    // Unit and description are assigned only when the file's field is not null.
                    // Empty results fall back to the UNIT_CHL and DESC_CHL defaults plus the
                    // channel number.
                    if (FileChlInfo[i].ChlUnit != null)
                    {
                        modMeDataCfgDtl.Unit = FileChlInfo[i].ChlUnit.Trim().Replace("\0", "");
                    }
                    if (modMeDataCfgDtl.Unit.Length == 0) modMeDataCfgDtl.Unit = HIS_CHAN_DEFCODE.UNIT_CHL + iNum;
                    // Ranges are copied as they are; this variant does not replace a 0-to-0 range.
                    modMeDataCfgDtl.ChlRangeL = (double)FileChlInfo[i].ChlRangL;
                    modMeDataCfgDtl.ChlRangeH = (double)FileChlInfo[i].ChlRangH;
                    if (FileChlInfo_EX[i].ChlDes != null)
                    {
                        modMeDataCfgDtl.ChlDesc = FileChlInfo_EX[i].ChlDes.Trim().Replace("\0", "");
                    }
                    if (modMeDataCfgDtl.ChlDesc.Length == 0) modMeDataCfgDtl.ChlDesc = HIS_CHAN_DEFCODE.DESC_CHL + iNum;
                    modMeDataCfgDtl.ChlUserInfo = HIS_CHAN_DEFCODE.USER_CHL + iNum;
                    // HIS channels always get the default on and off descriptions and ChlType 0.
                    modMeDataCfgDtl.ChlDescNO = HIS_CHAN_DEFCODE.DESON_CHL + iNum;
                    modMeDataCfgDtl.ChlDescOFF = HIS_CHAN_DEFCODE.DESOFF_CHL + iNum;

                    modMeDataCfgDtl.ChlType = (0);
                    modMeDataCfgDtl.Check = 1;//默认选中 
                    modMeDataCfgDtl.ChlColor = colorRotator.NextColor.ToArgb().ToString();

                    if (!BllMeDataCfgDtl.Instance().AddNoReturn(HIS_DB.GetSqlConn(meterConfigDBPath), modMeDataCfgDtl))
                    {
                        MessageBox.Show(m_Rm.GetString("MsgAddMeConfigErrorReTry"), m_Rm.GetString("MsgAbout"), 
                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                }

                meDataCfgMain.MeterState = (short)STATE.ENABLE;
                if (!BllMeDataCfgMain.Instance().Update(HIS_DB.GetSqlConn(meterConfigDBPath), meDataCfgMain))
                {
                    MessageBox.Show(m_Rm.GetString("MsgAddMeConfigErrorReTry"), m_Rm.GetString("MsgAbout"), 
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            }
            catch
            {
                MessageBox.Show(m_Rm.GetString("MsgAddMeConfigInfoError"), m_Rm.GetString("MsgAbout"), 
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            return true;
        }

        /// <summary>
        /// The HDA variant of the configuration insert, with the same NOT_ENABLE, insert, read
        /// highest ID, details, ENABLE sequence.
        /// </summary>
        protected bool AddMeDataCfg(string meterConfigDBPath, HDA theHDA, ModMeDataCfgMain meDataCfgMain)
        {
            try
            {
                ColorSymbolRotator colorRotator = new ColorSymbolRotator();//生成曲线颜色

                //填充ModMeDataCfgMain实体结构 合为一个函数
                meDataCfgMain.Desc = HIS_DB.METER_DB_TEMP_CODE;
                // The interval is taken from the last data block, at index IndexNum - 1. An
                // IndexNum of 0 gives index -1, which throws, and the catch then reports an error
                // and returns false.
                meDataCfgMain.IntervalTime = (int)theHDA.BlockData[theHDA.FileHeader.IndexNum - 1].HISDataInterval;
                meDataCfgMain.IntervalTimeTypeId = 0;//采集周期的单位为HDA
                meDataCfgMain.DataFormId = (short)theHDA.FileHeader.HISDataType;
                meDataCfgMain.NumAI = (short)theHDA.FileHeader.ChNum;
                meDataCfgMain.CollectCycle = (short)1000;
                meDataCfgMain.RefCycle = (int)1000;
                meDataCfgMain.MeterState = (short)STATE.NOT_ENABLE;

                if (!BllMeDataCfgMain.Instance().AddNoReturn(HIS_DB.GetSqlConn(meterConfigDBPath), meDataCfgMain))
                {
                    MessageBox.Show(m_Rm.GetString("MsgAddMeConfigErrorReTry"), m_Rm.GetString("MsgAbout"), 
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                meDataCfgMain.Id = (short)BllMeDataCfgMain.Instance().GetMaxID(HIS_DB.GetSqlConn(meterConfigDBPath));
                //填充ModMeDataCfgDtl实体结构
                int iChlNum = (short)theHDA.FileHeader.ChNum;
                HDAChlInfoHeader[] FileChlInfo = theHDA.FileChlInfoHeader;
                HDAChlInfoHeader_EX[] FileChlInfo_EX = theHDA.FileChlInfoHeader_EX;

                ModMeDataCfgDtl modMeDataCfgDtl = new ModMeDataCfgDtl();
                int iNum = 0, i = 0;
                for (i = 0; i < iChlNum; i++)
                {
                    iNum = i + 1;
                    modMeDataCfgDtl.MeDataCfgId = meDataCfgMain.Id;
                    modMeDataCfgDtl.HisChlNum = iNum;
                    modMeDataCfgDtl.RlyChlName = HIS_CHAN_DEFCODE.HIS_CHL + iNum;

                    // Channels with ExType NOT_EXT take tag, unit and on/off texts from the base
                    // header. All other channels take them from the Unicode extension header at
                    // the same index.
                    if (FileChlInfo[i].ExType == HDA_HEAD_EXT_TYPE.NOT_EXT)
                    {
                        modMeDataCfgDtl.Tag = FileChlInfo[i].ChlTag.Trim().Replace("\0", "");
                        modMeDataCfgDtl.Unit = FileChlInfo[i].ChlUnit.Trim().Replace("\0", "");
                        modMeDataCfgDtl.ChlDescNO = FileChlInfo[i].ChlDesOn.Trim().Replace("\0", "");
                        modMeDataCfgDtl.ChlDescOFF = FileChlInfo[i].ChlDesOff.Trim().Replace("\0", "");
                    }
                    else
                    {
                        modMeDataCfgDtl.Tag = FileChlInfo_EX[i].ChlTag_Unicode.Trim().Replace("\0", "");
                        modMeDataCfgDtl.Unit = FileChlInfo_EX[i].ChlUnit_Unicode.Trim().Replace("\0", "");
                        modMeDataCfgDtl.ChlDescNO = FileChlInfo_EX[i].ChlDesOn_Unicode.Trim().Replace("\0", "");
                        modMeDataCfgDtl.ChlDescOFF = FileChlInfo_EX[i].ChlDesOff_Unicode.Trim().Replace("\0", "");
                    }
                    modMeDataCfgDtl.Decimals = (int)FileChlInfo[i].ChlPoint;
                    modMeDataCfgDtl.AISample = 0;
                    // As in the HDGF variant, only a range of exactly 0 to 0 is replaced by 0 to
                    // 1.
                    if (FileChlInfo[i].ChlRangeL == 0 && FileChlInfo[i].ChlRangeH == 0)
                    {//防止量程相同不会有图形显示
                        modMeDataCfgDtl.ChlRangeL = 0;
                        modMeDataCfgDtl.ChlRangeH = 1;
                    }
                    else
                    {
                        modMeDataCfgDtl.ChlRangeL = (double)FileChlInfo[i].ChlRangeL;
                        modMeDataCfgDtl.ChlRangeH = (double)FileChlInfo[i].ChlRangeH;
                    }
                    modMeDataCfgDtl.ChlDesc = HIS_CHAN_DEFCODE.DESC_CHL + iNum;
                    modMeDataCfgDtl.ChlUserInfo = HIS_CHAN_DEFCODE.USER_CHL + iNum;

                    //防止HDA文件信息获取不到（还没有到达时候读取）
                    if (modMeDataCfgDtl.Tag.Length == 0) modMeDataCfgDtl.Tag = HIS_CHAN_DEFCODE.TAG_CHL + iNum;
                    if (modMeDataCfgDtl.Unit.Length == 0) modMeDataCfgDtl.Unit = HIS_CHAN_DEFCODE.UNIT_CHL + iNum;
                    if (modMeDataCfgDtl.ChlDescNO.Length == 0) modMeDataCfgDtl.ChlDescNO = HIS_CHAN_DEFCODE.DESON_CHL + iNum;
                    if (modMeDataCfgDtl.ChlDescOFF.Length == 0) modMeDataCfgDtl.ChlDescOFF = HIS_CHAN_DEFCODE.DESOFF_CHL + iNum;

                    // Unlike the HIS and HDGF variants, the channel type is copied straight from
                    // the file.
                    modMeDataCfgDtl.ChlType = (FileChlInfo[i].ChlType);
                    modMeDataCfgDtl.Check = 1;//默认选中 
                    modMeDataCfgDtl.ChlColor = colorRotator.NextColor.ToArgb().ToString();

                    if (!BllMeDataCfgDtl.Instance().AddNoReturn(HIS_DB.GetSqlConn(meterConfigDBPath), modMeDataCfgDtl))
                    {
                        MessageBox.Show(m_Rm.GetString("MsgAddMeConfigErrorReTry"), m_Rm.GetString("MsgAbout"), 
                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                }

                meDataCfgMain.MeterState = (short)STATE.ENABLE;
                if (!BllMeDataCfgMain.Instance().Update(HIS_DB.GetSqlConn(meterConfigDBPath), meDataCfgMain))
                {
                    MessageBox.Show(m_Rm.GetString("MsgAddMeConfigErrorReTry"), m_Rm.GetString("MsgAbout"), 
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            }
            catch
            {
                MessageBox.Show(m_Rm.GetString("MsgAddMeConfigInfoError"), m_Rm.GetString("MsgAbout"), 
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Record and detail times come from the first data block only: BlockData[0].StTime and
        /// BlockData[0].EndTime.
        /// </summary>
        protected bool AddMeData(string meterConfigDBPath, HIS theHIS, ModMeDBInfo modMeDBInfo, ModMeDataCfgMain meDataCfgMain,
            ModMeDataDtl meDataDtl)
        {
            try
            {
                ModMeDataMain meDataMain = new ModMeDataMain();
                if (rdbTemp.Checked)
                    meDataMain.RecordName = m_Rm.GetString("RecordNameTempText");
                else
                    meDataMain.RecordName = m_FileLocation.Substring(m_FileLocation.LastIndexOf("\\") + 1);

                meDataMain.MeDataCfgMainId = meDataCfgMain.Id;
                meDataMain.AllBeginTime = theHIS.BlockData[0].StTime;
                meDataMain.AllEndTime = theHIS.BlockData[0].EndTime;
                meDataMain.GridColor = DEF_MULCURVE_PARA_SETTING.GRID_COLOR;
                meDataMain.BackColor = DEF_MULCURVE_PARA_SETTING.BACK_COLOR;
                meDataMain.XGrid = DEF_MULCURVE_PARA_SETTING.XGRID;
                meDataMain.YGrid = DEF_MULCURVE_PARA_SETTING.YGRID;
                meDataMain.ShowGrid = (int)ShowGrid.NoGrid;
                meDataMain.AMState = (short)STATE.NOT_ENABLE;
                meDataMain.DelTime = string.Empty;
                meDataMain.ReadChlNum = (int)meDataCfgMain.NumAI;//允许选择数据源的个数

                if (!BllMeDataMain.Instance().AddNoReturn(HIS_DB.GetSqlConn(meterConfigDBPath), meDataMain))
                {
                    MessageBox.Show(m_Rm.GetString("MsgAddMeConfigErrorReTry"), m_Rm.GetString("MsgAbout"), 
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }

                meDataMain.Id = BllMeDataMain.Instance().GetMaxID(HIS_DB.GetSqlConn(meterConfigDBPath));

                meDataDtl.MeDataMainId = meDataMain.Id;
                meDataDtl.FileGetTypeId = (short)0;
                // The stored file name is the part after the last backslash, the same text as the
                // record name outside temp mode.
                meDataDtl.FileName = m_FileLocation.Remove(0, m_FileLocation.LastIndexOf("\\") + 1);
                meDataDtl.HisChanNum = (short)theHIS.FileHeader.ChlNum;
                meDataDtl.BeginTime = theHIS.BlockData[0].StTime;
                meDataDtl.EndTime = theHIS.BlockData[0].EndTime;
                meDataDtl.SaveDBInfoId = modMeDBInfo.Id;
                meDataDtl.TableName = HISCurrFun.GetDBTblName(modMeDBInfo.DBAbsPath);
                meDataDtl.ADState = (short)STATE.ENABLE;

                if (!BllMeDataDtl.Instance().AddNoReturn(HIS_DB.GetSqlConn(meterConfigDBPath), meDataDtl))
                {
                    MessageBox.Show(m_Rm.GetString("MsgAddMeConfigErrorReTry"), m_Rm.GetString("MsgAbout"), 
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }

                meDataMain.AMState = (short)STATE.ENABLE;
                if (!BllMeDataMain.Instance().Update(HIS_DB.GetSqlConn(meterConfigDBPath), meDataMain))
                {
                    MessageBox.Show(m_Rm.GetString("MsgAddMeConfigErrorReTry"), m_Rm.GetString("MsgAbout"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            }
            catch
            {
                MessageBox.Show(m_Rm.GetString("MsgAddMeDataError"), m_Rm.GetString("MsgAbout"), 
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Like the HIS overload, except that begin and end times come from the HDA file header
        /// rather than a data block.
        /// </summary>
        protected bool AddMeData(string meterConfigDBPath, HDA theHDA, ModMeDBInfo modMeDBInfo, ModMeDataCfgMain meDataCfgMain,
            ModMeDataDtl meDataDtl)
        {

            try
            {
                ModMeDataMain meDataMain = new ModMeDataMain();
                if (rdbTemp.Checked)
                    meDataMain.RecordName = m_Rm.GetString("RecordNameTempText");
                else
                    meDataMain.RecordName = m_FileLocation.Substring(m_FileLocation.LastIndexOf("\\") + 1);

                meDataMain.MeDataCfgMainId = meDataCfgMain.Id;
                meDataMain.AllBeginTime = theHDA.FileHeader.StartTime;
                meDataMain.AllEndTime = theHDA.FileHeader.EndTime;
                meDataMain.GridColor = DEF_MULCURVE_PARA_SETTING.GRID_COLOR;
                meDataMain.BackColor = DEF_MULCURVE_PARA_SETTING.BACK_COLOR;
                meDataMain.XGrid = DEF_MULCURVE_PARA_SETTING.XGRID;
                meDataMain.YGrid = DEF_MULCURVE_PARA_SETTING.YGRID;
                meDataMain.ShowGrid = (int)ShowGrid.NoGrid;
                meDataMain.AMState = (short)STATE.NOT_ENABLE;
                meDataMain.DelTime = string.Empty;
                meDataMain.ReadChlNum = (int)meDataCfgMain.NumAI;//允许选择数据源的个数

                if (!BllMeDataMain.Instance().AddNoReturn(HIS_DB.GetSqlConn(meterConfigDBPath), meDataMain))
                {
                    MessageBox.Show(m_Rm.GetString("MsgAddMeConfigErrorReTry"), m_Rm.GetString("MsgAbout"), 
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }

                meDataMain.Id = BllMeDataMain.Instance().GetMaxID(HIS_DB.GetSqlConn(meterConfigDBPath));

                meDataDtl.MeDataMainId = meDataMain.Id;
                meDataDtl.FileGetTypeId = (short)0;
                meDataDtl.FileName = m_FileLocation.Remove(0, m_FileLocation.LastIndexOf("\\") + 1);
                meDataDtl.HisChanNum = (short)theHDA.FileHeader.ChNum;
                meDataDtl.BeginTime = theHDA.FileHeader.StartTime;
                meDataDtl.EndTime = theHDA.FileHeader.EndTime;
                meDataDtl.SaveDBInfoId = modMeDBInfo.Id;
                meDataDtl.TableName = HISCurrFun.GetDBTblName(modMeDBInfo.DBAbsPath);
                meDataDtl.ADState = (short)STATE.ENABLE;

                if (!BllMeDataDtl.Instance().AddNoReturn(HIS_DB.GetSqlConn(meterConfigDBPath), meDataDtl))
                {
                    MessageBox.Show(m_Rm.GetString("MsgAddMeConfigErrorReTry"), m_Rm.GetString("MsgAbout"), 
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }

                meDataMain.AMState = (short)STATE.ENABLE;
                if (!BllMeDataMain.Instance().Update(HIS_DB.GetSqlConn(meterConfigDBPath), meDataMain))
                {
                    MessageBox.Show(m_Rm.GetString("MsgAddMeConfigErrorReTry"), m_Rm.GetString("MsgAbout"), 
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            }
            catch
            {
                MessageBox.Show(m_Rm.GetString("MsgAddMeDataError"), m_Rm.GetString("MsgAbout"), 
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Makes sure the temp project root exists, then builds a temporary project. If that fails,
        /// the new project directory is deleted when present, so a later attempt can create it
        /// again.
        /// </summary>
        protected void InitProjectTemp(ref string tempProPath, ref string meterPath)
        {
            if (!Directory.Exists(m_AppPara.DefProjectTempPath))
            {
                Directory.CreateDirectory(m_AppPara.DefProjectTempPath);
            }
            
            ModProjectMain modProMain = new ModProjectMain();

            if (!AddProjectTemp(modProMain, ref tempProPath, ref meterPath))
            {
                if (Directory.Exists(tempProPath))
                {
                    Directory.Delete(tempProPath);
                }
            }
        }

        /// <summary>
        /// Order matters: the project main row and directory come first, then the meter path
        /// derived from the project path, then the meter directory, the project DB row and finally
        /// the TEMP_PR0 state. A meter directory that already exists counts as failure and is never
        /// reused.
        /// </summary>
        protected bool AddProjectTemp(ModProjectMain modProMain, ref string tempProPath, ref string meterPath)
        {
            int iProMainId_HIS = 0, iProMainId_Pro = 0;

            if (!AddProjectMain(modProMain, ref iProMainId_HIS, ref iProMainId_Pro, ref tempProPath))
            {
                return false;
            }

            string meterDbName = string.Empty;

            if (!HISCurrFun.GetProjectDBPath(tempProPath, ref meterPath, ref meterDbName))
            {
                MessageBox.Show(m_Rm.GetString("MsgCreateProjectDBPath"), m_Rm.GetString("MsgAbout"), 
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            if (!Directory.Exists(meterPath))
            {
                Directory.CreateDirectory(meterPath);
            }
            else
            {
                MessageBox.Show(m_Rm.GetString("MsgCreateProjectDBPath"), m_Rm.GetString("MsgAbout"), 
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }


            // The project config database lives at tempProPath plus PROJECT_CONFIG_PATH, the file
            // that AddProjectMain copied into place.
            if (!AddProjectDB(iProMainId_Pro, (tempProPath + HIS_DB.PROJECT_CONFIG_PATH), meterPath, meterDbName))
            {
                MessageBox.Show(m_Rm.GetString("MsgCreateProjectDBPath"), m_Rm.GetString("MsgAbout"), 
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            //成功创建工程之后设置工程状态为：打开
            Bll.ProjectCfg.BllProjectMain.Instance().UpdateStateById(HIS_DB.GetSqlConn(tempProPath + HIS_DB.PROJECT_CONFIG_PATH), iProMainId_Pro, STATE.TEMP_PR0);

            return true;
        }

        /// <summary>
        /// Requires a fresh directory: a temp project path that already exists, or an XML or config
        /// file already inside it, is reported and returns false. The project name is the last path
        /// segment, and both times use the "yyyy-MM-dd HH:mm:ss" format.
        /// </summary>
        protected bool AddProjectMain(ModProjectMain modProMain, ref int iProMainId_HIS, ref int iProMainId_Pro, ref string tempProPath)
        {
            if (!HISCurrFun.GetTempProjectPath(m_AppPara.DefProjectTempPath, ref tempProPath))
            {
                MessageBox.Show(m_Rm.GetString("MsgProPathError"), m_Rm.GetString("MsgAbout"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            if (!Directory.Exists(tempProPath))
            {
                Directory.CreateDirectory(tempProPath);
            }
            else
            {
                MessageBox.Show(m_Rm.GetString("MsgProPathError"), m_Rm.GetString("MsgAbout"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            string shmProXmlPath = tempProPath + HIS_DB.SHM_PROJECT_TEMP_PATH;
            string proConfigDBPath = tempProPath + HIS_DB.PROJECT_CONFIG_PATH;
            if (File.Exists(shmProXmlPath))
            {
                MessageBox.Show(m_Rm.GetString("MsgFileExist").Replace(KEY_HIS.ADAPTER_REPLACE, shmProXmlPath), m_Rm.GetString("MsgAbout"), 
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            if (File.Exists(proConfigDBPath))
            {
                MessageBox.Show(m_Rm.GetString("MsgFileExist").Replace(KEY_HIS.ADAPTER_REPLACE, proConfigDBPath), m_Rm.GetString("MsgAbout"), 
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            modProMain.ProName = tempProPath.Substring(tempProPath.LastIndexOf("\\") + 1);
            modProMain.CreateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            modProMain.ModifyTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            modProMain.ShmKey = (CharDeal.GenerateCheckCode(KEY_HIS.RANDOM_PROJECT_LENGTH));
            modProMain.State = STATE.TEMP_PR0;
            modProMain.ShmPath = tempProPath;

            HISCurrFun.CreatXmlFile(modProMain.ProName, modProMain.ShmKey, shmProXmlPath,
                modProMain.CreateTime, modProMain.ModifyTime);
            // The config database is copied before the project row is added to it, because
            // AddNoReturn connects to that file.
            HISCurrFun.CopyProConfigDBToFile(proConfigDBPath, true);
            BllProjectMain.Instance().AddNoReturn(HIS_DB.GetSqlConn(proConfigDBPath), modProMain);
            // Only in temp mode is the project also added to the HIS database. iProMainId_Pro is
            // then set to that table's highest ID; otherwise it keeps the value passed in.
            if (rdbTemp.Checked)
            {
                if (BllProjectMain.Instance().AddNoReturn(HIS_DB.GetHisSqlConn(), modProMain))
                {
                    iProMainId_Pro = BllProjectMain.Instance().GetMaxId(HIS_DB.GetHisSqlConn());
                }
            }

            return true;
        }

        /// <summary>
        /// Registers the meter database in the project config. DBName is the part after the first
        /// backslash of meterDiscPath, so "Meters\\M1" gives "M1". The method then writes the meter
        /// XML file and copies the meter config template. Any exception returns false.
        /// </summary>
        protected bool AddProjectDB(int iProMainId_Pro, string proConfigDBPath, string meterPath, string meterDiscPath)
        {
            try
            {
                ModProjectDB modProjDB = new ModProjectDB();

                modProjDB.ProjectMainId = iProMainId_Pro;
                modProjDB.DBName = meterDiscPath.Substring(meterDiscPath.IndexOf("\\") + 1);
                modProjDB.DBDiscPath = meterDiscPath + HIS_DB.METER_CONFIG_PATH;
                modProjDB.DBAbsPath = meterPath + HIS_DB.METER_CONFIG_PATH;
                modProjDB.DBKey = CharDeal.GenerateCheckCode(KEY_HIS.RANDOM_METER_LENGTH);
                modProjDB.DBType = (short)1;
                modProjDB.CreateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                modProjDB.DBCreateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                modProjDB.ModifyTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                modProjDB.DBState = (short)STATE.ENABLE;

                BllProjectDB.Instance().Add(HIS_DB.GetSqlConn(proConfigDBPath), modProjDB);

                HISCurrFun.CreatXmlFile(modProjDB.DBKey , meterPath + HIS_DB.DEF_SHJ_METER_PATH, modProjDB.CreateTime,
                        modProjDB.ModifyTime);
                HISCurrFun.CopyMeterConfigToFile(meterPath + HIS_DB.METER_CONFIG_PATH, true);
            }
            catch
            {
                return false;
            }

            return true;
        }

        #endregion

        /// <summary>
        /// Bound to btnClose. While the batch is incomplete the user must confirm, and answering No
        /// leaves the wizard open. Otherwise the main form is restored and this form closes.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {//取消按钮
            if (!b_AllComplete)//未完成全部导入，卡住不能关闭FORM
            {
                if (MessageBox.Show(m_Rm.GetString("MsgCancel1"), m_Rm.GetString("MsgTip"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No) return;
                        
            }
                CloseWindow();
                this.Close();
     
        }

        /// <summary>
        /// Runs when the wizard ends, whether closed, cancelled from the dialog or after a worker
        /// error. It restores the main form and disposes this one. Even if any step throws, the
        /// catch re-shows and re-enables the main form, so the application is not left disabled.
        /// </summary>
        public void CloseWindow()
        {
            try
            {
                // When a curve window exists, both it and the data window are disposed before the
                // main form is refreshed.
                if (m_Main._Curve != null)
                {
                    m_Main._Curve.Dispose();
                    m_Main._Data.Dispose();
                }

                // CancelAsync only sets CancellationPending; the worker stops only where it checks
                // that flag.
                if (backgroundWorker1.IsBusy)
                {
                    backgroundWorker1.CancelAsync();
                }
                #region 源于MDI方式，曲线区域，数据表区域都可以被操作；对话框方式下不能；如不关闭应创建线程

                // Only after a temp-mode import was started: the main list is reloaded, its last
                // item is selected and given image index 0, and the project is opened through
                // OpenPro2 before the curve and data windows are shown.
                if (rdbTemp.Checked && boolbtnNext)
                {
                    m_Main.boolTempPro = true;
                    m_Main._FirstForm.GetListViewData();
                    if (m_Main._FirstForm.listViewMain.Items.Count > 0)
                    {
                        m_Main._FirstForm.listViewMain.Items[m_Main._FirstForm.listViewMain.Items.Count - 1].Selected = true;
                        //设置图像
                        m_Main._FirstForm.listViewMain.Items[m_Main._FirstForm.listViewMain.Items.Count - 1].ImageIndex = 0;
                    }    

                    m_Main._FirstForm.OpenPro2();                   
                    if (m_Main._Curve != null)
                    {
                        m_Main._Curve.Show();
                        m_Main._Data.DockHandler.Activate();
                    }

                    boolbtnNext = false;
                    m_Main.boolTempPro = false;
                }

                #endregion
                btnNext.Enabled = false;
                btnBrowse.Enabled = false;

                m_iData = 0;
                m_TheHDA = null;
                m_CountData = 0;

                // File list views are refreshed only for the info windows that exist; a null
                // window is skipped.
                if (m_Main._FirstForm.m_instru._SingelFileInfo !=
                    null)
                {
                    m_Main._FirstForm.m_instru._SingelFileInfo.ChCfgListView.Items.Clear();
                    m_Main._FirstForm.m_instru._SingelFileInfo.GetFileListView();
                }
                if (m_Main._FirstForm.m_instru._FileInfo != null)
                {
                    m_Main._FirstForm.m_instru._FileInfo.GetFileListView(STATE.ENABLE, false, DateTime.Now, DateTime.Now,
                                                                     string.Empty);
                    m_Main._FirstForm.m_instru._FileInfo.ChCfgListView.Items.Clear();
                }

                m_Main.WindowState = FormWindowState.Maximized;
                m_Main.Enabled = true;
                m_Main.ControlBox = true;
                m_Main.Show();
                // Clearing m_form1 drops the first form's reference to this wizard before it is
                // disposed.
                m_Main._FirstForm.m_form1 = null;
                this.Dispose(true);
            }
            catch
            {
                m_Main.Show();
                m_Main.Enabled = true;
                m_Main._FirstForm.m_form1 = null;
                this.Dispose(true);
            }
        }

        #region 后台线程类
        /// <summary>
        /// Runs on the worker thread and chooses the insert routine from m_FileType. A cancellation
        /// already pending when the worker starts marks the run as cancelled without inserting
        /// anything.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            if (backgroundWorker1.CancellationPending == true)
            {
                e.Cancel = true;
                return;
            }
            if (m_FileType.ToUpper() == FILE_BACK.HDA)
            {
                invokeThreadInsertHDAData(backgroundWorker1, e);
            }
            else if (m_FileType.ToUpper() == FILE_BACK.HDGF)
            {
                invokeThreadInsertHDGFData(backgroundWorker1, e);
            }
            else if (m_FileType.ToUpper() == FILE_BACK.HIS)
            {
                invokeThreadInsertHISData(backgroundWorker1, e);
            }
        }

        /// <summary>
        /// Runs on the UI thread. The value must not exceed Maximum, or setting it throws. The
        /// percentage uses integer arithmetic: with a maximum of 400, a progress of 150 shows 37%.
        /// </summary>
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.progressBar1.Value = e.ProgressPercentage;
            lbPercent.Text = (e.ProgressPercentage * 100 / progressBar1.Maximum).ToString() + "%";
            // Reaching the maximum marks the file done. For a file whose worker was started, this
            // is where b_Running is cleared so the next tick can start the following file.
            if (this.progressBar1.Value == this.progressBar1.Maximum)
            {

                lbPercent.Text = m_Rm.GetString("MsgSuc");
                btnClose.Enabled = true;
                btncancels.Enabled = false;
                lbPercent.Visible = true;
                b_Running = false;
            }
        }

        /// <summary>
        /// A worker error is shown and ends the wizard through CloseWindow, and a cancelled run
        /// disposes the form. A normal completion does nothing here; the next file waits for the
        /// timer.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message, m_Rm.GetString("MsgTip"), 
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                CloseWindow();
            }
            else if (e.Cancelled)
            {
                this.Dispose();
            }
        }

        #endregion

        /// <summary>
        /// Temp mode needs no extra dialog: the save button is enabled straight away and the
        /// per-file counters are reset.
        /// </summary>
        private void rdbTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbTemp.Checked)
            {//暂时为不选中
                btnBrowse.Enabled = false;
                btnNext.Enabled = true;
                m_iData = 0;
                m_TheHDA = null;
                m_CountData = 0;
            }
        }

        /// <summary>
        /// Join mode hides this wizard and shows the FrmDropFilesPro dialog modally, reusing it
        /// unless it has been disposed. Cancelling that dialog unchecks rdbJoin and closes the
        /// wizard; unchecking does not reopen the dialog, because the handler acts only when
        /// Checked is true.
        /// </summary>
        private void rdbJoin_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbJoin.Checked)
            {
                btnBrowse.Enabled = true;
                btnNext.Enabled = false;
                m_iData = 0;
                m_TheHDA = null;
                m_CountData = 0;
                if ((m_DropPro == null) || (m_DropPro.IsDisposed))
                    m_DropPro = new FrmDropFilesPro(m_Main, this);
                Visible = false;

                m_DropPro.TopMost = true;
                if (m_DropPro.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                {
                    rdbJoin.Checked = false;
                    DialogResult = DialogResult.Cancel;
                    CloseWindow();
                    Close();
                    return;
                }
                TopMost = true;
            }
        }
			
        private void btnBrowse_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Asks for confirmation; answering No re-enables the main form and returns. In join mode
        /// it deletes the data-main row with the highest ID from MeterPath's config database, and
        /// in temp mode the project row with the highest ID from the HIS database. It then cancels
        /// the worker, disposes the form and restores the main form.
        /// </summary>
        private void btncancels_Click(object sender, EventArgs e)
        {
            try
            {
                int maxId;

                    if (MessageBox.Show(m_Rm.GetString("MsgCancel1"), m_Rm.GetString("MsgTip"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                    {
                        m_Main.Enabled = true;
                        return;
                    }
                //对于临时查看模式，如果用户停止执行转存，即将方案，仪表组，数据表删除
                if (rdbJoin.Checked)
                {
                    maxId = Bll.MeterCfg.BllMeDataMain.Instance().GetMaxID(HIS_DB.ACCESS_DB_DEFCONN + MeterPath + HIS_DB.METER_CONFIG_PATH);
                    Bll.MeterCfg.BllMeDataMain.Instance().Delete(HIS_DB.ACCESS_DB_DEFCONN + MeterPath + HIS_DB.METER_CONFIG_PATH, maxId);
                }
                if (rdbTemp.Checked)
                {

                    maxId = Bll.ProjectCfg.BllProjectMain.Instance().GetMaxId(HIS_DB.GetHisSqlConn());
                    Bll.ProjectCfg.BllProjectMain.Instance().Delete(HIS_DB.GetHisSqlConn(), maxId);
                }
                btnNext.Enabled = false;
                btnBrowse.Enabled = false;

                m_iData = 0;
                m_TheHDA = null;
                m_TheHIS = null;
                m_CountData = 0;

                if (backgroundWorker1.IsBusy)
                {
                    backgroundWorker1.CancelAsync();
                }
                Dispose(true);

                // The catch path repeats the dispose and the main-form restore, so the main form
                // is enabled again even if a deletion throws.
                GC.Collect();
                m_Main.Enabled = true;
                m_Main.ControlBox = true;
                m_Main.Show();
            }
            catch
            {
                Dispose(true);
                m_Main.Enabled = true;
                m_Main.ControlBox = true;
                m_Main.Show();
            }
        }

        /// <summary>
        /// Every close path passes through here, so CloseWindow runs even when the form is closed
        /// with the title-bar button.
        /// </summary>
        private void FrmDropFiles_FormClosed(object sender, FormClosedEventArgs e)
        {

            CloseWindow();
        }

        /// <summary>
        /// The main form stays disabled while the wizard is open. CloseWindow or btncancels_Click
        /// enables it again.
        /// </summary>
        private void FrmDropFiles_Load(object sender, EventArgs e)
        {

            m_Main.Enabled = false;
        }

        /// <summary>
        /// Initemp runs only once the form is on screen, so the dialog that rdbJoin opens appears
        /// after the wizard has been shown.
        /// </summary>
        private void FrmDropFiles_Shown(object sender, EventArgs e)
        {
            Initemp();
        }

        /// <summary>
        /// Closing is confirmed only while files remain; answering No cancels the close. After the
        /// last file has been handled, the form closes without asking.
        /// </summary>
        private void FrmDropFiles_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!b_AllComplete)
            {
                if (MessageBox.Show(m_Rm.GetString("MsgCancel1"), m_Rm.GetString("MsgTip"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                    e.Cancel = true;
                return;
            }
           
        }
    }
}
