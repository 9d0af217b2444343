/*
 * A WinForms wizard that takes one HDA or HIS data file and stores its channel data in a meter
 * database, either under a newly created temporary project or, through the second wizard page,
 * under the paths held in ProPath and MeterPath. Pressing the transfer button parses the file and
 * writes configuration records in a fixed order: temporary meter, meter database info and key,
 * data-format main and per-channel rows, then data main and detail rows. It then creates the
 * storage table, opens an ADO connection and recordset on it and starts a BackgroundWorker whose
 * progress drives the bar. Later steps reuse the ids that earlier inserts read back with GetMaxID,
 * and each step shows its own message and returns false to stop the chain. The ADO connection,
 * recordset and DataSave parameters are static, so every instance of the form shares them. Closing
 * or cancelling re-enables the main window, refreshes its lists and, for a temporary view, opens
 * the new project there.
 */
namespace ObdaVik.WinForm.SolutionForms
{
    #region namespace
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.IO;
    using System.Resources;
    using System.Runtime.Remoting.Messaging;
    using System.Text;
    using System.Windows.Forms;
    using WeifenLuo.WinFormsUI.Docking;
    using Assistant;
	using ADODB;
    using ZedGraph;
    using Model.DB.MeterCfg;
    using Model.DB.ProjectCfg;
    using Model.DB;
    using Bll.ProjectCfg;
    using Bll.MeterCfg;
    using BasicFile.HDAFile;
    using BasicFile.HISFile;
    #endregion

    public partial class FrmDropForm1 : DockContent
    {
        /// <summary>
        /// Main window that owns this wizard. It supplies the application parameters and the
        /// project list, curve and data windows that CloseWindow refreshes, and it is disabled
        /// while the wizard is loaded.
        /// </summary>
        public MainForm m_Main = null;
        protected delegate void dThreadInsertHDAData();
        protected delegate void dThreadInsertHISData();
        /// <summary>
        /// Source of every localized caption and message-box text. It is created in the constructor
        /// before LoadResource, so no method that shows a message may run before construction
        /// finishes.
        /// </summary>
        private ResourceManager m_Rm = null;
        /// <summary>
        /// Static, so one ADO connection and recordset are shared by every instance of this form.
        /// OpenADODB replaces both, and CloseADODB closes the recordset and then the connection.
        /// </summary>
        private static ADODB.Connection m_Cn = null;
        private static ADODB.Recordset m_Rs = null;
        /// <summary>
        /// Application parameters taken from the main form. Only DefProjectTempPath, the root
        /// folder for temporary projects, is read here.
        /// </summary>
        private AppPara m_AppPara = null;
        /// <summary>
        /// Full path of the chosen data file. It is set by the constructor or btnSelect_Click and
        /// is used to open the file and to derive the record and file names.
        /// </summary>
        public string m_FileLocation = string.Empty;
        /// <summary>
        /// Extension including its dot. It is compared upper-cased with FILE_BACK.HDA and
        /// FILE_BACK.HIS to pick both the parser and the worker branch.
        /// </summary>
        public string m_FileType = string.Empty;
        /// <summary>
        /// Second wizard page, opened when join mode is chosen. It is kept so that an instance that
        /// is still open is reused instead of recreated.
        /// </summary>
        public FrmDropForms2 m_Drop2 = null;
        public float m_SavePlan = 0;

        //创建一个变量，保存class HDA的实例
        private HDA m_TheHDA = null;
        /// <summary>
        /// Parsed HIS file kept after DealwithHISFile, so the background insert can reach it.
        /// Cancelling clears it.
        /// </summary>
        private HIS m_TheHIS = null;
        /// <summary>
        /// Data detail record of the current transfer. It must be set before InitDbConnAndPara,
        /// because OpenADODB opens a recordset on its TableName.
        /// </summary>
        private ModMeDataDtl m_MeDataDtl = null;
        /// <summary>
        /// Static channel count, record id and per-channel decimals for the insert. Each
        /// InitDbConnAndPara call replaces it with a new instance.
        /// </summary>
        private static DataSave m_DataSave = null;
        /// <summary>
        /// These counters are reset to zero whenever a mode is picked, the window closes or the
        /// transfer is cancelled.
        /// </summary>
        private uint m_iData = 0;
        private int m_CountData = 0;
        /// <summary>
        /// Set when the transfer button is pressed. CloseWindow opens the temporary project in the
        /// main window only when this is true and temp mode is checked, and then clears it.
        /// </summary>
        bool boolbtnNext = false;
        /// <summary>
        /// Project and meter paths used in join mode. This file never assigns them, so they must be
        /// filled in from outside before a join transfer starts. btncancels_Click also uses
        /// MeterPath.
        /// </summary>
        public string ProPath = string.Empty;
        public string MeterPath = string.Empty;
        #region 构造函数
        //构造函数
        public FrmDropForm1(string fileLocation, string fileType,MainForm mainFrom)
        {
            // InitializeComponent wires the CheckedChanged handlers first, so the Initemp call
            // below already fires rdbTemp_CheckedChanged.
            InitializeComponent();
            m_Main = mainFrom;
            m_Rm = new ResourceManager(typeof(FrmDropForm1));
            m_AppPara = m_Main.g_AppPara;     // 应用程序参数
            m_FileLocation = fileLocation;
            m_FileType = fileType;
            tbFile.Text = m_FileLocation;
            // Resource strings replace the designer captions. Initemp then selects the temporary
            // view, which enables the transfer button.
            LoadResource();
            Initemp();
        }

        /// <summary>
        /// 加载资源，适应多国语言
        /// </summary>
        public void LoadResource()
        {
            // Only these captions are localized here. The close, browse and select buttons and
            // both labels keep their designer text.
            Text = m_Rm.GetString("MainText");

            gbxDataSwitchType.Text = m_Rm.GetString("GbxDataSwitchTypeText");
            rdbJoin.Text = m_Rm.GetString("RdbJoinText");
            rdbTemp.Text = m_Rm.GetString("RdbTempText");

            gbxFileLocation.Text = m_Rm.GetString("GbxFileLocationText");

            btnNext.Text = m_Rm.GetString("BtnNextText");
            btncancels.Text = m_Rm.GetString("BtnCancelText");
        }
        #endregion

        #region"下一步"按钮
        /// <summary>
        /// Starts the transfer. It locks the mode, file and close controls and leaves only cancel
        /// active, then builds the configuration records and launches the worker through
        /// DealwithHDAFile or DealwithHISFile. Those methods re-enable the controls on a parse
        /// failure, and an exception escaping them is shown here in full.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                // CloseWindow reads this flag to decide whether to open the temporary project in
                // the main window.
                boolbtnNext = true;

                btnNext.Enabled = false;
                btnClose.Enabled = false;
                btncancels.Enabled = true;

                btnSelect.Enabled = false;

                rdbJoin.Enabled = false;
                rdbTemp.Enabled = false;

                // Temp mode makes a new temporary project and meter folder on every press. Join
                // mode writes into the paths held in ProPath and MeterPath.
                if (rdbTemp.Checked)
                {
                    btnBrowse.Enabled = false;
                    String proPath = String.Empty;
                    String meterPath = String.Empty;
                    // InitProjectTemp reports no result. If it fails, it removes the project
                    // folder, and the file is still processed with whatever paths were filled in,
                    // which may be empty.
                    InitProjectTemp(ref proPath, ref meterPath);
                    // ToUpper makes '.hda' and '.HDA' match alike. An extension that matches
                    // neither constant processes nothing.
                    if (m_FileType.ToUpper() == FILE_BACK.HDA)
                    {
                        DealwithHDAFile(proPath, meterPath);
                    }
                    else if (m_FileType.ToUpper() == FILE_BACK.HIS)
                    {
                        DealwithHISFile(proPath, meterPath);
                    }
                }
                else
                {
                    if (m_FileType.ToUpper() == FILE_BACK.HDA)
                    {
                        DealwithHDAFile(ProPath, MeterPath);
                    }
                    else if (m_FileType.ToUpper() == FILE_BACK.HIS)
                    {
                        DealwithHISFile(ProPath, MeterPath);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Sets the initial state: temp mode selected, transfer possible, cancel off and the
        /// percentage label hidden until the transfer finishes.
        /// </summary>
        private void Initemp()
        {
            // This fires rdbTemp_CheckedChanged, which also enables btnNext and resets the
            // counters.
            rdbTemp.Checked = true;
            btnBrowse.Enabled = false;
            btnNext.Enabled = true;
            btncancels.Enabled = false;
            lbPercent.Visible = false;
        }

        #region 处理HIS文件
        /// <summary>
        /// Parses the HIS file, then writes configuration in dependency order. The meter DB record
        /// supplies the database path and id, the format record supplies the config id, and
        /// AddMeData links both and names the storage table. Each helper shows its own message and
        /// returns false to stop here. Once the table exists, the shared ADO objects are opened and
        /// the worker is started with argument 0.
        /// </summary>
        protected void DealwithHISFile(string projectPath, string meterPath)
        {
            try
            {
                using (HIS theHIS = new HIS())
                {
                    // Open, buffer and parse must run in this order. Only a true result from
                    // parsing means the header and channel arrays can be read.
                    theHIS.fnOpenFile(m_FileLocation);
                    theHIS.fnReadFileToBuf();
                    bool bSucc = theHIS.fnParseFileContent();
                    // A parse failure restores every control the transfer button disabled, so the
                    // user can pick another file or mode.
                    if (bSucc == false)
                    {
                        MessageBox.Show(m_Rm.GetString("MsgSaveTblCreateError1"), m_Rm.GetString("MsgAbout"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        btncancels.Enabled = false;
                        btnClose.Enabled = true;
                        btnBrowse.Enabled = true;
                        btnSelect.Enabled = true;
                        btnNext.Enabled = true;

                        rdbJoin.Enabled = true;
                        rdbTemp.Enabled = true;
                        return;
                    }

                    // Path of the meter configuration database inside the meter folder. The
                    // temporary meter, format and data records all go there.
                    string meterConfigDBPath = meterPath + HIS_DB.METER_CONFIG_PATH;
                    ModMeterInfo meterInfo = new ModMeterInfo();
                    // Only temp mode adds a placeholder meter; in join mode the meter
                    // configuration is used as found.
                    if (rdbTemp.Checked && (AddMeterIntoTemp(meterConfigDBPath, meterInfo) == false)) return;  // 在temp中自动添加一个仪表信息

                    ModMeDBInfo modMeDB = new ModMeDBInfo();
                    if (AddMeterDBInfo(meterPath, modMeDB) == false) return;     // 增加仪表库信息和仪表库访问用户信息

                    ModMeDataCfgMain meDataCfgMain = new ModMeDataCfgMain();
                    if (AddMeDataCfg(meterConfigDBPath, theHIS, meDataCfgMain) == false) return;     // 增加数据格式信息

                    ModMeDataDtl meDataDtl = new ModMeDataDtl();
                    if (AddMeData(meterConfigDBPath, theHIS, modMeDB,meDataCfgMain,meDataDtl) == false) return;   // 增加数据信息

                    // Creates the storage table named by AddMeData inside the new meter database,
                    // sized by HisChanNum, the file's channel count.
                    if (BllPubOperate.Instance().CreateMeterDBTbl(HIS_DB.GetSqlConn(modMeDB.DBAbsPath), (int)meDataDtl.HisChanNum, meDataDtl.TableName) == false)
                    {
                        MessageBox.Show(m_Rm.GetString("MsgSaveTblCreateError"), m_Rm.GetString("MsgAbout"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // 异步线程显示属于自己的数据
                    m_TheHIS = theHIS;
                    // The bar counts records, not percent: Maximum is the number of history
                    // records per channel, and ProgressChanged divides by it.
                    progressBar1.Maximum = (int)theHIS.FileHeader.ChlHisDataNum;

                    // This must come before InitDbConnAndPara, whose OpenADODB opens a recordset
                    // on this record's TableName.
                    m_MeDataDtl = meDataDtl;
                    if (InitDbConnAndPara(modMeDB.DBAbsPath, theHIS.FileHeader.ChlNum) == false) return;

                    // This must come after InitDbConnAndPara, which creates the DataSave that this
                    // fills.
                    SetHISDataSaveDecimals(theHIS.FileChlInfo, theHIS.FileHeader.ChlNum);

                    // Hands off to backgroundWorker1_DoWork, which dispatches on m_FileType.
                    // Progress and completion events come back on the UI thread.
                    backgroundWorker1.RunWorkerAsync(0);
                }
            }
            catch
            {
                // Any exception during parsing or setup gets the same message and control reset as
                // a parse failure.
                MessageBox.Show(m_Rm.GetString("MsgSaveTblCreateError1"), m_Rm.GetString("MsgAbout"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                btncancels.Enabled = false;
                btnClose.Enabled = true;
                btnBrowse.Enabled = true;
                btnSelect.Enabled = true;
                btnNext.Enabled = true;

                rdbJoin.Enabled = true;
                rdbTemp.Enabled = true;
            }
        }
        #endregion
        #region 处理HDA文件
        /// <summary>
        /// Same sequence as DealwithHISFile, for an HDA file. It differs in using the HDA overloads
        /// of the helpers, HISDataNum as the bar's record count and ChNum as the channel count.
        /// </summary>
        public void DealwithHDAFile(string projectPath,string meterPath)
        {
            try
            {
                using (HDA TheHDA = new HDA())
                {
                    TheHDA.fnOpenFile(m_FileLocation);
                    TheHDA.fnReadFileToBuf();
                    bool bSucc = TheHDA.fnParseFileContent();
                    if (bSucc == false)
                    {
                        MessageBox.Show(m_Rm.GetString("MsgSaveTblCreateErrorHDA"), m_Rm.GetString("MsgAbout"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        btncancels.Enabled = false;
                        btnClose.Enabled = true;
                        btnBrowse.Enabled = true;
                        btnSelect.Enabled = true;
                        btnNext.Enabled = true;

                        rdbJoin.Enabled = true;
                        rdbTemp.Enabled = true;
                        return;
                    }
                    string meterConfigDBPath = meterPath +HIS_DB.METER_CONFIG_PATH;
                    ModMeterInfo meterInfo = new ModMeterInfo();
                    if (rdbTemp.Checked && (AddMeterIntoTemp(meterConfigDBPath, meterInfo) == false)) return;  // 在temp中自动添加一个仪表信息

                    ModMeDBInfo modMeDB = new ModMeDBInfo();
                    if (AddMeterDBInfo(meterPath, modMeDB) == false) return;     // 增加仪表库信息和仪表库访问用户信息

                    ModMeDataCfgMain meDataCfgMain = new ModMeDataCfgMain();
                    if (AddMeDataCfg(meterConfigDBPath, TheHDA, meDataCfgMain) == false) return;     // 增加数据格式信息

                    ModMeDataDtl meDataDtl = new ModMeDataDtl();
                    if (AddMeData(meterConfigDBPath, TheHDA, modMeDB, meDataCfgMain, meDataDtl) == false) return;   // 增加数据信息

                    if (BllPubOperate.Instance().CreateMeterDBTbl(HIS_DB.GetSqlConn(modMeDB.DBAbsPath), (int)meDataDtl.HisChanNum, meDataDtl.TableName) == false)
                    {
                        MessageBox.Show(m_Rm.GetString("MsgSaveTblCreateError"), m_Rm.GetString("MsgAbout"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // 异步线程显示属于自己的数据
                    m_TheHDA = TheHDA;
                    // Number of records in the file, not a percentage; see
                    // backgroundWorker1_ProgressChanged.
                    progressBar1.Maximum = (int)TheHDA.FileHeader.HISDataNum;
                    m_MeDataDtl = meDataDtl;
                    if (InitDbConnAndPara(modMeDB.DBAbsPath, TheHDA.FileHeader.ChNum) == false) return;
                    SetHDADataSaveDecimals(TheHDA.FileChlInfoHeader, TheHDA.FileHeader.ChNum);
                    backgroundWorker1.RunWorkerAsync(0);
                }
            }
            catch
            {
                MessageBox.Show(m_Rm.GetString("MsgSaveTblCreateErrorHDA"), m_Rm.GetString("MsgAbout"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                btncancels.Enabled = false;
                btnClose.Enabled = true;
                btnBrowse.Enabled = true;
                btnSelect.Enabled = true;
                btnNext.Enabled = true;

                rdbJoin.Enabled = true;
                rdbTemp.Enabled = true;
            }
        }
        #endregion

        /// <summary>
        /// Builds the field-name list for one recordset row. Index 0 is the time column, and
        /// indexes 1 to ChanCount are FIELD_CODE.DB followed by a 1-based channel number. With
        /// ChanCount 3 the result is {TIME_TEMP, DB+'1', DB+'2', DB+'3'}, four entries. It reads
        /// m_DataSave, so it must run after InitDbConnAndPara.
        /// </summary>
        protected object[] CreateADOField()
        {
            int iStart = 1;         // 数组下标基指数
            int iAdd = 1;           // 从几开始计数
            object[] fldName = new object[m_DataSave.ChanCount + iStart];
            fldName[0] = Model.DB.FIELD_CODE.TIME_TEMP;
            for (int i = 0; i < m_DataSave.ChanCount; i++)
            {
                // i + iStart skips the time slot at index 0, and i + iAdd makes the channel names
                // start at 1.
                fldName[i + iStart] = FIELD_CODE.DB + (i + iAdd).ToString();
            }

            return fldName;
        }

        /// <summary>
        /// Resets the shared DataSave for this file and opens the ADO connection. Any exception,
        /// from the path or from the open, is swallowed and reported only as false, which makes the
        /// caller stop. OpenADODB reads m_MeDataDtl, so that field must already be set.
        /// </summary>
        protected bool InitDbConnAndPara(string strDbPath, uint iChlNum)
        {
            try
            {
                //保存参数信息
                m_DataSave = new DataSave();
                m_DataSave.Id = 0;
                // ChanCount sizes CreateADOField and must match the length of the decimals array
                // filled next.
                m_DataSave.ChanCount = iChlNum;

                // 打开数据库
                OpenADODB(strDbPath);
            }
            catch
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// Copies each channel's decimal-point count from the HDA channel headers into DataSave,
        /// index for index. The header array must hold at least iChlNum entries, or indexing
        /// throws. The method returns true whenever it returns.
        /// </summary>
        protected bool SetHDADataSaveDecimals(HDAChlInfoHeader[] FileChlInfoHeader, uint iChlNum)
        {
            m_DataSave.ArrayDecimals = new uint[iChlNum];
            for (int i = 0; i < iChlNum; i++)
                m_DataSave.ArrayDecimals[i] = FileChlInfoHeader[i].ChlPoint;

            return true;
        }

        /// <summary>
        /// HIS counterpart of SetHDADataSaveDecimals, with the same index-for-index copy and the
        /// same requirement on array length.
        /// </summary>
        protected bool SetHISDataSaveDecimals(HISFileChlInfo[] FileChlInfo, uint iChlNum)
        {
            m_DataSave.ArrayDecimals = new uint[iChlNum];
            for (int i = 0; i < iChlNum; i++)
                m_DataSave.ArrayDecimals[i] = FileChlInfo[i].ChlPoint;

            return true;
        }

        /// <summary>
        /// Opens the shared connection on the meter database, then a keyset-cursor, optimistic-lock
        /// recordset over the whole data table, so rows can be added and updated through it. Option
        /// -1 on Connection.Open is ADO's unspecified option, and 1 on Recordset.Open marks the
        /// source as command text.
        /// </summary>
        protected void OpenADODB(string strDbPath)
        {
            string strConn = HIS_DB.GetSqlConn(strDbPath);
            // 连接数据库
            m_Cn = new Connection();
            // The connection string from HIS_DB is extended with Assistant.PassWord.Constr, then
            // passed again as the first Open argument, with empty user and password.
            m_Cn.ConnectionString = strConn + Assistant.PassWord.Constr;
            m_Cn.Open(m_Cn.ConnectionString, "", "", -1);

            m_Rs = new Recordset();
            m_Rs.Open("select * from " + m_MeDataDtl.TableName, m_Cn, CursorTypeEnum.adOpenKeyset, LockTypeEnum.adLockOptimistic, 1);
        }

        /// <summary>
        /// Closes the recordset first, since it depends on the connection.
        /// </summary>
        protected void CloseADODB()
        {
            m_Rs.Close();
            m_Cn.Close();
        }

        #region 添加一个仪表
        //处理
        protected bool AddMeterIntoTemp(string meterConfigDBPath, ModMeterInfo meterInfo)
        {
            meterInfo.Id = 1;
            meterInfo.MeterName = m_Rm.GetString("TempMeterName");
            meterInfo.CommTypeId = -1;
            meterInfo.MeterState = (short)STATE.ENABLE;

            try
            {
                bool bSucc = BllMeterInfo.Instance().AddNoReturn(HIS_DB.GetSqlConn(meterConfigDBPath), meterInfo);
                if (bSucc == false)
                {
                    MessageBox.Show(m_Rm.GetString("MsgAddMeterInfoError"), m_Rm.GetString("MsgAbout"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // The insert returns no key, so the largest id is taken to be the new row's. That
                // holds only if nothing else inserts into the table in between.
                meterInfo.Id = (int)BllMeterInfo.Instance().GetMaxID(HIS_DB.GetSqlConn(meterConfigDBPath));     // 取得当前id
                bSucc = (meterInfo.Id < 0) ? false : true;
                
                if (bSucc == false)
                {
                    MessageBox.Show(m_Rm.GetString("MsgAddMeterInfoError"), m_Rm.GetString("MsgAbout"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
			}
			catch
			{
				MessageBox.Show(m_Rm.GetString("MsgAddMeterInfoError"), m_Rm.GetString("MsgAbout"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
			}

            return true;
        }
        #endregion

        #region 增加仪表库信息和仪表库访问用户信息
        /// <summary>
        /// Works out the meter database paths, creates the database file and records it with a
        /// fresh random key in the meter configuration DB. It then stores the same key in the new
        /// database's key table, so both sides carry it. modMeDB comes back filled with name, key,
        /// paths and the id read back by GetMaxID, which AddMeData and the table creation use.
        /// </summary>
        protected bool AddMeterDBInfo(string meterPath,ModMeDBInfo modMeDB)
        {
            string dbName = String.Empty;
            string dbAbsPath = String.Empty;
            string dbDiscPath = String.Empty;
            try
            {
                // Fills the absolute path, the relative disc path and the name from the meter
                // folder; false means no path could be made.
                bool bSucc = HISCurrFun.GetMeterDBPath(meterPath, ref dbAbsPath,ref dbDiscPath,ref dbName);
                if (bSucc == false)
                {
                    MessageBox.Show(m_Rm.GetString("MsgMeterDBPathError"), m_Rm.GetString("MsgAbout"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // The database file must exist before BllDBKey writes into it below.
                HISCurrFun.CopyMeterDBToFile(dbAbsPath, true);                            // 创建仪表库文件

                modMeDB.DBName = dbName;
                modMeDB.DBKey = Assistant.CharDeal.GenerateCheckCode(KEY_HIS.RANDOM_METER_DB_LENGTH);
                modMeDB.DBAbsPath = dbAbsPath;
                modMeDB.DBDiscPath = dbDiscPath;
                modMeDB.DBState = (short)STATE.ENABLE;

                bSucc = BllMeDBInfo.Instance().AddNoReturn(HIS_DB.GetSqlConn(meterPath + HIS_DB.METER_CONFIG_PATH), modMeDB);
                if (bSucc == false)
                {
                    MessageBox.Show(m_Rm.GetString("MsgAddMeConfigErrorReTry"), m_Rm.GetString("MsgAbout"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                modMeDB.Id = BllMeDBInfo.Instance().GetMaxID(HIS_DB.GetSqlConn(meterPath + HIS_DB.METER_CONFIG_PATH));

                ModDBKey modKey = new ModDBKey();
                modKey.Id = 0;
                modKey.KeyCode = modMeDB.DBKey;
                modKey.CreateTime = System.DateTime.Now;
                // The key row goes into the new meter database itself, not into the configuration
                // DB.
                bSucc = BllDBKey.Instance().AddNoReturn(HIS_DB.GetSqlConn(dbAbsPath), modKey);
                if (bSucc == false)
                {
                    MessageBox.Show(m_Rm.GetString("MsgAddMeConfigErrorReTry"), m_Rm.GetString("MsgAbout"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            catch
            {
                MessageBox.Show(m_Rm.GetString("MsgAddMeDBInfoError"), m_Rm.GetString("MsgAbout"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }
        #endregion

        #region 增加数据格式信息
        /// <summary>
        /// Writes the data-format main record marked not enabled, reads its id back, then adds one
        /// detail row per channel. Only after that is the main record marked enabled, so an
        /// interrupted run leaves it disabled. A single ModMeDataCfgDtl object is reused and
        /// overwritten for every row. Any failed insert or exception shows a message and returns
        /// false.
        /// </summary>
        protected bool AddMeDataCfg(string meterConfigDBPath, HIS theHIS,ModMeDataCfgMain meDataCfgMain)
        {
            try
            {
                ColorSymbolRotator c = new ColorSymbolRotator();
                meDataCfgMain.Desc = HIS_DB.METER_DB_TEMP_CODE;
                // HIS stores the recording interval in milliseconds, so the unit is msec; the HDA
                // overload uses seconds.
                meDataCfgMain.IntervalTime = (int)theHIS.FileHeader.RecTimeInv;
                meDataCfgMain.IntervalTimeTypeId = (int)IntervalTimeType.msec;
                meDataCfgMain.DataFormId = (short)theHIS.FileHeader.HisDataType;
                meDataCfgMain.NumAI = (short)theHIS.FileHeader.ChlNum;
                meDataCfgMain.CollectCycle = (short)1000;
                meDataCfgMain.RefCycle = 1000;
                meDataCfgMain.MeterState = (short)STATE.NOT_ENABLE;

                bool bSucc = BllMeDataCfgMain.Instance().AddNoReturn(HIS_DB.GetSqlConn(meterConfigDBPath), meDataCfgMain);
                if (bSucc == false)
                {
                    MessageBox.Show(m_Rm.GetString("MsgAddMeConfigErrorReTry"), m_Rm.GetString("MsgAbout"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // Id read back as the largest id in the table, cast to short.
                meDataCfgMain.Id = (short)BllMeDataCfgMain.Instance().GetMaxID(HIS_DB.GetSqlConn(meterConfigDBPath));

                int iChlNum = theHIS.FileHeader.ChlNum;
                HISFileChlInfo[] modChlInfo = theHIS.FileChlInfo;
                HISFileChlInfo_EX[] modChlInfo_Ex = theHIS.FileChlInfo_EX;
                ModMeDataCfgDtl meDataCfgDtl = new ModMeDataCfgDtl();

                // Stored channel numbers are 1-based: index 0 becomes HisChlNum 1, and default
                // names end in the same number.
                for (int i = 0; i < iChlNum; i++)
                {
                    meDataCfgDtl.MeDataCfgId = (int)meDataCfgMain.Id;
                    meDataCfgDtl.HisChlNum = i + 1;
                    meDataCfgDtl.RlyChlName = HIS_CHAN_DEFCODE.HIS_CHL + (i + 1);
                    // Trim does not remove NUL padding, so Replace strips it. A tag left empty
                    // becomes TAG_CHL plus the channel number; index 2, for example, gives TAG_CHL
                    // + '3'.
                    meDataCfgDtl.Tag = modChlInfo[i].ChlTag.Trim().Replace("\0", "");
                    if (meDataCfgDtl.Tag.Length == 0) meDataCfgDtl.Tag = HIS_CHAN_DEFCODE.TAG_CHL + (i + 1);
                    meDataCfgDtl.Decimals = (int)modChlInfo[i].ChlPoint;
                    meDataCfgDtl.AISample = 0;
                    if (modChlInfo[i].ChlUnit != null) meDataCfgDtl.Unit = modChlInfo[i].ChlUnit.Trim().Replace("\0", "");
                    if (meDataCfgDtl.Unit.Length == 0) meDataCfgDtl.Unit = HIS_CHAN_DEFCODE.UNIT_CHL + (i + 1);
                    meDataCfgDtl.ChlRangeL = (double)modChlInfo[i].ChlRangL;
                    meDataCfgDtl.ChlRangeH = (double)modChlInfo[i].ChlRangH;
                    if (modChlInfo_Ex[i].ChlDes != null) meDataCfgDtl.ChlDesc = modChlInfo_Ex[i].ChlDes.Trim().Replace("\0", "");
                    if (meDataCfgDtl.ChlDesc.Length == 0) meDataCfgDtl.ChlDesc = HIS_CHAN_DEFCODE.DESC_CHL + (i + 1);
                    meDataCfgDtl.ChlUserInfo = HIS_CHAN_DEFCODE.USER_CHL + (i + 1);
                    meDataCfgDtl.ChlDescNO = HIS_CHAN_DEFCODE.DESON_CHL + (i + 1);
                    meDataCfgDtl.ChlDescOFF = HIS_CHAN_DEFCODE.DESOFF_CHL + (i + 1);

                    // Every HIS channel gets the general data type and is marked as chosen. Colors
                    // come from the rotator in turn, so consecutive channels differ.
                    meDataCfgDtl.ChlType =(int) DataType.GeneralData;
                    meDataCfgDtl.Check = (int)DataChoose.Choosed;
                    meDataCfgDtl.ChlColor = c.NextColor.ToArgb().ToString();

                    bSucc = BllMeDataCfgDtl.Instance().AddNoReturn(HIS_DB.GetSqlConn(meterConfigDBPath), meDataCfgDtl);
                    if (bSucc == false)
                    {
                        MessageBox.Show(m_Rm.GetString("MsgAddMeConfigErrorReTry"), m_Rm.GetString("MsgAbout"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
                // The main record is enabled only after every detail row has been added.
                meDataCfgMain.MeterState = (short)STATE.ENABLE;
                bSucc = BllMeDataCfgMain.Instance().Update(HIS_DB.GetSqlConn(meterConfigDBPath), meDataCfgMain);
                if (bSucc == false)
                {
                    MessageBox.Show(m_Rm.GetString("MsgAddMeConfigErrorReTry"), m_Rm.GetString("MsgAbout"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }                
            }
            catch
            {
                MessageBox.Show(m_Rm.GetString("MsgAddMeConfigInfoError"), m_Rm.GetString("MsgAbout"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// HDA version of the format writer. It differs in the source and unit of the interval, the
        /// choice between old and extended channel headers, the default 0 to 1 range and the
        /// channel type copied from the file.
        /// </summary>
        protected bool AddMeDataCfg(string meterConfigDBPath, HDA theHDA, ModMeDataCfgMain meDataCfgMain)
        {
            try
            {
                ColorSymbolRotator c = new ColorSymbolRotator();
                meDataCfgMain.Desc = HIS_DB.METER_DB_TEMP_CODE;

                // The interval comes from the last index block, IndexNum - 1. An IndexNum of 0
                // makes the index -1, which throws and ends in the catch message.
                meDataCfgMain.IntervalTime = (int)theHDA.BlockData[theHDA.FileHeader.IndexNum - 1].HISDataInterval;
                meDataCfgMain.IntervalTimeTypeId = (int)(IntervalTimeType.sec);   // 记录单位
                meDataCfgMain.DataFormId = (short)theHDA.FileHeader.HISDataType;
                meDataCfgMain.NumAI = (short)theHDA.FileHeader.ChNum;	
                meDataCfgMain.CollectCycle = (short)1000;
                meDataCfgMain.RefCycle = 1000;
                meDataCfgMain.MeterState = (short)STATE.NOT_ENABLE;

                bool bSucc = BllMeDataCfgMain.Instance().AddNoReturn(HIS_DB.GetSqlConn(meterConfigDBPath), meDataCfgMain);
                if (bSucc == false)
                {
                    MessageBox.Show(m_Rm.GetString("MsgAddMeConfigErrorReTry"), m_Rm.GetString("MsgAbout"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                meDataCfgMain.Id = (short)BllMeDataCfgMain.Instance().GetMaxID(HIS_DB.GetSqlConn(meterConfigDBPath));

                // Channel count taken from the header and cast through short.
                Int32 iChlNum = (short)theHDA.FileHeader.ChNum;
                HDAChlInfoHeader[] modChlInfo = theHDA.FileChlInfoHeader;
                HDAChlInfoHeader_EX[] modChlInfo_Ex = theHDA.FileChlInfoHeader_EX;

                ModMeDataCfgDtl meDataCfgDtl = new ModMeDataCfgDtl();		

                for (int i = 0; i < iChlNum; i++)
                {
                    meDataCfgDtl.MeDataCfgId = (int)meDataCfgMain.Id;
                    meDataCfgDtl.HisChlNum = i + 1;
                    meDataCfgDtl.RlyChlName = HIS_CHAN_DEFCODE.HIS_CHL + (i + 1);

                    // Old headers carry plain strings. Extended headers carry Unicode fields in
                    // the parallel _EX array at the same index.
                    if (modChlInfo[i].ExType == HDA_HEAD_EXT_TYPE.NOT_EXT)
                    {                   // 老24字节头检查：如果为空，则重新启动一个默认名称给他
                        meDataCfgDtl.Tag = modChlInfo[i].ChlTag.Trim().Replace("\0", "");
                        meDataCfgDtl.Unit = modChlInfo[i].ChlUnit.Trim().Replace("\0", "");
                        meDataCfgDtl.ChlDescNO = modChlInfo[i].ChlDesOn.Trim().Replace("\0", "");
                        meDataCfgDtl.ChlDescOFF = modChlInfo[i].ChlDesOff.Trim().Replace("\0", "");
                    }
                    else
                    {                   // 新24字节头检查
                        meDataCfgDtl.Tag = modChlInfo_Ex[i].ChlTag_Unicode.Trim().Replace("\0", "");
                        meDataCfgDtl.Unit = modChlInfo_Ex[i].ChlUnit_Unicode.Trim().Replace("\0", "");
                        meDataCfgDtl.ChlDescNO = modChlInfo_Ex[i].ChlDesOn_Unicode.Trim().Replace("\0", "");
                        meDataCfgDtl.ChlDescOFF = modChlInfo_Ex[i].ChlDesOff_Unicode.Trim().Replace("\0", "");
                    }
                    meDataCfgDtl.Decimals = (int)modChlInfo[i].ChlPoint;
                    meDataCfgDtl.AISample = 0;
                    // A range of 0 to 0 is replaced by 0 to 1, so the channel keeps a non-empty
                    // span.
                    if (modChlInfo[i].ChlRangeL == 0 && modChlInfo[i].ChlRangeH == 0)
                    {
                        meDataCfgDtl.ChlRangeL = 0.0;
                        meDataCfgDtl.ChlRangeH = 1.0;
                    }
                    else
                    {
                        meDataCfgDtl.ChlRangeL = (double)modChlInfo[i].ChlRangeL;
                        meDataCfgDtl.ChlRangeH = (double)modChlInfo[i].ChlRangeH;
                    }
                    // HDA headers give no description, so each channel gets the default one. Empty
                    // tag, unit and on/off texts are defaulted below, after either header kind has
                    // been read.
                    meDataCfgDtl.ChlDesc = HIS_CHAN_DEFCODE.DESC_CHL + (i + 1);
                    meDataCfgDtl.ChlUserInfo = HIS_CHAN_DEFCODE.USER_CHL + (i + 1);
                    if (meDataCfgDtl.Tag.Length == 0) meDataCfgDtl.Tag = HIS_CHAN_DEFCODE.TAG_CHL + (i + 1);
                    if (meDataCfgDtl.Unit.Length == 0) meDataCfgDtl.Unit = HIS_CHAN_DEFCODE.UNIT_CHL + (i + 1);
                    if (meDataCfgDtl.ChlDescNO.Length == 0) meDataCfgDtl.ChlDescNO = HIS_CHAN_DEFCODE.DESON_CHL + (i + 1);
                    if (meDataCfgDtl.ChlDescOFF.Length == 0) meDataCfgDtl.ChlDescOFF = HIS_CHAN_DEFCODE.DESOFF_CHL + (i + 1);

                    // Unlike the HIS overload, the channel type comes from the file header.
                    meDataCfgDtl.ChlType = modChlInfo[i].ChlType;
                    meDataCfgDtl.Check = (int)DataChoose.Choosed;
                    meDataCfgDtl.ChlColor = c.NextColor.ToArgb().ToString();

                    bSucc = BllMeDataCfgDtl.Instance().AddNoReturn(HIS_DB.GetSqlConn(meterConfigDBPath), meDataCfgDtl);
                    if (bSucc == false)
                    {
                        MessageBox.Show(m_Rm.GetString("MsgAddMeConfigErrorReTry"), m_Rm.GetString("MsgAbout"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
                meDataCfgMain.MeterState = (short)STATE.ENABLE;
                bSucc = BllMeDataCfgMain.Instance().Update(HIS_DB.GetSqlConn(meterConfigDBPath), meDataCfgMain);
                if (bSucc == false)
                {
                    MessageBox.Show(m_Rm.GetString("MsgAddMeConfigErrorReTry"), m_Rm.GetString("MsgAbout"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            catch
            {
                MessageBox.Show(m_Rm.GetString("MsgAddMeConfigInfoError"), m_Rm.GetString("MsgAbout"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        #endregion

        #region 增加数据信息
        /// <summary>
        /// Creates the data main record, disabled, and reads its id back. It then adds the detail
        /// record, which links that id to the meter database and names the storage table, and
        /// finally enables the main record. meDataDtl is filled in place, and the caller later uses
        /// it for table creation and the ADO recordset. Times come from the first data block.
        /// </summary>
        protected bool AddMeData(string meterConfigDBPath,HIS theHIS, ModMeDBInfo modMeDBInfo, ModMeDataCfgMain meDataCfgMain, ModMeDataDtl meDataDtl)
        {
            try
            {
                ModMeDataMain meDataMain = new ModMeDataMain();

                // A temporary view gets a fixed resource name. A join uses the file name after the
                // last separator ('\' or '/', which a dialog under Mono gives), and a path with none
                // gives index -1 + 1 = 0, which keeps the whole string.
                if (rdbTemp.Checked) meDataMain.RecordName = m_Rm.GetString("RecordNameTempText");
                else meDataMain.RecordName =m_FileLocation.Substring(m_FileLocation.LastIndexOfAny(new[] { '\\', '/' }) + 1) ;
                meDataMain.MeDataCfgMainId = meDataCfgMain.Id;
                // Only block 0 is read, so the record spans that block's start and end times.
                meDataMain.AllBeginTime = theHIS.BlockData[0].StTime;
                meDataMain.AllEndTime = theHIS.BlockData[0].EndTime;
                meDataMain.GridColor = DEF_MULCURVE_PARA_SETTING.GRID_COLOR;
                meDataMain.BackColor = DEF_MULCURVE_PARA_SETTING.BACK_COLOR;
                meDataMain.XGrid = DEF_MULCURVE_PARA_SETTING.XGRID;
                meDataMain.YGrid = DEF_MULCURVE_PARA_SETTING.YGRID;
                meDataMain.ShowGrid = (int)ShowGrid.YesGrid;
                meDataMain.AMState = (short)STATE.NOT_ENABLE;
                meDataMain.DelTime = String.Empty;
                // Channel count copied from the format record written by AddMeDataCfg.
                meDataMain.ReadChlNum = meDataCfgMain.NumAI;

                bool bSucc = BllMeDataMain.Instance().AddNoReturn(HIS_DB.GetSqlConn(meterConfigDBPath), meDataMain);
                if (bSucc == false)
                {
                    MessageBox.Show(m_Rm.GetString("MsgAddMeConfigErrorReTry"), m_Rm.GetString("MsgAbout"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // Id read back as the largest id, as in the other insert helpers; the detail
                // record links to it next.
                meDataMain.Id = BllMeDataMain.Instance().GetMaxID(HIS_DB.GetSqlConn(meterConfigDBPath));

                //增加数据详细附加列
                meDataDtl.MeDataMainId = meDataMain.Id;                                     // 挂接到主表 mod_MeDataMain.Id_
                meDataDtl.FileGetTypeId = (short)FileGetTypeId.Download;
                // Remove(0, index + 1) drops everything up to and including the last separator,
                // which leaves just the file name.
                meDataDtl.FileName = m_FileLocation.Remove(0, m_FileLocation.LastIndexOfAny(new[] { '\\', '/' }) + 1);
                meDataDtl.HisChanNum = (short)theHIS.FileHeader.ChlNum;
                meDataDtl.BeginTime = theHIS.BlockData[0].StTime;
                meDataDtl.EndTime = theHIS.BlockData[0].EndTime;
                meDataDtl.SaveDBInfoId = modMeDBInfo.Id;       // 挂接到仪表库信息 mod_MeDBInfo.Id_
                // Table name derived from the meter database path. CreateMeterDBTbl and OpenADODB
                // both use it.
                meDataDtl.TableName = HISCurrFun.GetDBTblName(modMeDBInfo.DBAbsPath);
                meDataDtl.ADState = (short)STATE.ENABLE;

                bSucc = BllMeDataDtl.Instance().AddNoReturn(HIS_DB.GetSqlConn(meterConfigDBPath), meDataDtl);
                if (bSucc == false)
                {
                    MessageBox.Show(m_Rm.GetString("MsgAddMeConfigErrorReTry"), m_Rm.GetString("MsgAbout"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                meDataMain.AMState = (short)STATE.ENABLE;
                bSucc = BllMeDataMain.Instance().Update(HIS_DB.GetSqlConn(meterConfigDBPath), meDataMain);
                if (bSucc == false)
                {
                    MessageBox.Show(m_Rm.GetString("MsgAddMeConfigErrorReTry"), m_Rm.GetString("MsgAbout"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            catch
            {
                MessageBox.Show(m_Rm.GetString("MsgAddMeDataError"), m_Rm.GetString("MsgAbout"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// HDA version of AddMeData. It differs only in taking the times from the file header and
        /// the channel count from ChNum.
        /// </summary>
        protected bool AddMeData(string meterConfigDBPath, HDA theHDA, ModMeDBInfo modMeDBInfo, ModMeDataCfgMain meDataCfgMain, ModMeDataDtl meDataDtl)
        {
            try
            {
                ModMeDataMain meDataMain = new ModMeDataMain();

                // Same naming rule as the HIS overload: fixed resource text in temp mode, the file
                // name otherwise.
                if (rdbTemp.Checked) meDataMain.RecordName = m_Rm.GetString("RecordNameTempText");
                else meDataMain.RecordName = m_FileLocation.Substring(m_FileLocation.LastIndexOfAny(new[] { '\\', '/' }) + 1);
                
                meDataMain.MeDataCfgMainId = meDataCfgMain.Id;
                meDataMain.AllBeginTime = theHDA.FileHeader.StartTime;
                meDataMain.AllEndTime = theHDA.FileHeader.EndTime;
                meDataMain.GridColor = DEF_MULCURVE_PARA_SETTING.GRID_COLOR;
                meDataMain.BackColor = DEF_MULCURVE_PARA_SETTING.BACK_COLOR;
                meDataMain.XGrid = DEF_MULCURVE_PARA_SETTING.XGRID;
                meDataMain.YGrid = DEF_MULCURVE_PARA_SETTING.YGRID;
                meDataMain.ShowGrid = (int)ShowGrid.YesGrid;
                meDataMain.AMState = (short)STATE.NOT_ENABLE;
                meDataMain.DelTime = String.Empty;
                meDataMain.ReadChlNum = meDataCfgMain.NumAI;

                bool bSucc = BllMeDataMain.Instance().AddNoReturn(HIS_DB.GetSqlConn(meterConfigDBPath), meDataMain);
                if (bSucc == false)
                {
                    MessageBox.Show(m_Rm.GetString("MsgAddMeConfigErrorReTry"), m_Rm.GetString("MsgAbout"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                meDataMain.Id =BllMeDataMain.Instance().GetMaxID(HIS_DB.GetSqlConn(meterConfigDBPath));

                //增加数据详细附加列
                meDataDtl.MeDataMainId = meDataMain.Id;                                     // 挂接到主表 mod_MeDataMain.Id_
                meDataDtl.FileGetTypeId = (short)FileGetTypeId.Download;
                meDataDtl.FileName = m_FileLocation.Remove(0, m_FileLocation.LastIndexOfAny(new[] { '\\', '/' }) + 1);
                meDataDtl.HisChanNum = (short)theHDA.FileHeader.ChNum;
                meDataDtl.BeginTime = theHDA.FileHeader.StartTime;
                meDataDtl.EndTime = theHDA.FileHeader.EndTime;
                meDataDtl.SaveDBInfoId = modMeDBInfo.Id;       // 挂接到仪表库信息 mod_MeDBInfo.Id_
                meDataDtl.TableName = HISCurrFun.GetDBTblName(modMeDBInfo.DBAbsPath);
                meDataDtl.ADState = (short)STATE.ENABLE;

                bSucc = BllMeDataDtl.Instance().AddNoReturn(HIS_DB.GetSqlConn(meterConfigDBPath), meDataDtl);
                if (bSucc == false)
                {
                    MessageBox.Show(m_Rm.GetString("MsgAddMeConfigErrorReTry"), m_Rm.GetString("MsgAbout"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                meDataMain.AMState = (short)STATE.ENABLE;
                bSucc = BllMeDataMain.Instance().Update(HIS_DB.GetSqlConn(meterConfigDBPath), meDataMain);
                if (bSucc == false)
                {
                    MessageBox.Show(m_Rm.GetString("MsgAddMeConfigErrorReTry"), m_Rm.GetString("MsgAbout"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            catch
            {
                MessageBox.Show(m_Rm.GetString("MsgAddMeDataError"), m_Rm.GetString("MsgAbout"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }
        #endregion



        #region 添加数据及表的信息
        /// <summary>
        /// Makes sure the root folder for temporary projects exists, then builds a temporary
        /// project through AddProjectTemp, which fills tempProPath and meterPath. On failure, the
        /// project folder, if one was made, is deleted, and the paths keep whatever values were set
        /// before the failing step.
        /// </summary>
        protected void InitProjectTemp(ref string tempProPath,ref string meterPath)
        {
            if (false == System.IO.Directory.Exists(m_AppPara.DefProjectTempPath))
            {
                System.IO.Directory.CreateDirectory(m_AppPara.DefProjectTempPath);
            }

            ModProjectMain modProMain = new ModProjectMain();
            if (AddProjectTemp(modProMain, ref tempProPath, ref meterPath) == false)
            {
                if (System.IO.Directory.Exists(tempProPath) == true)
                {
                    System.IO.Directory.Delete(tempProPath);
                }
            }
        }

        /// <summary>
        /// Creates the project folder and its files through AddProjectMain, derives the meter
        /// folder from the project path and requires that folder to be new. It then registers the
        /// meter database in the project configuration DB and marks the project as temporary by id.
        /// Each failing check after AddProjectMain shows the same path-error message.
        /// </summary>
        protected bool AddProjectTemp(ModProjectMain modProMain, ref string tempProPath, ref string meterPath)
        {
            // The project id stays 0 unless temp mode is on and the insert into the shared HIS
            // database succeeds in AddProjectMain.
            int iProMainId_HIS = 0,iProMainId_Pro = 0;

            if (AddProjectMain(modProMain, ref iProMainId_HIS, ref iProMainId_Pro, ref tempProPath) == false) return false;
            string meterDiscPath = string.Empty;
            if (HISCurrFun.GetProjectDBPath(tempProPath, ref meterPath, ref meterDiscPath) == false)            // 根据方案位置获取仪表库的绝对路径
            {
                MessageBox.Show(m_Rm.GetString("MsgCreateProjectDBPath"), m_Rm.GetString("MsgAbout"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            //指定目录下创建仪表配置文件目录
            if (System.IO.Directory.Exists(meterPath) == false) System.IO.Directory.CreateDirectory(meterPath);
            else
            {
                // An existing meter folder is refused, not reused.
                MessageBox.Show(m_Rm.GetString("MsgCreateProjectDBPath"), m_Rm.GetString("MsgAbout"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            //增加默认的仪表库信息，数据形成
            if (AddProjectDB(iProMainId_Pro, tempProPath + HIS_DB.PROJECT_CONFIG_PATH, meterPath, meterDiscPath) == false)
            {
                MessageBox.Show(m_Rm.GetString("MsgCreateProjectDBPath"), m_Rm.GetString("MsgAbout"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // The result is not checked. The project is marked TEMP_PR0 in its own configuration
            // DB, using the id taken from the shared HIS database.
            BllProjectMain.Instance().UpdateStateById(HIS_DB.GetSqlConn(tempProPath + HIS_DB.PROJECT_CONFIG_PATH),iProMainId_Pro,STATE.TEMP_PR0);

            return true;
        }

        /// <summary>
        /// Picks a new temporary project path and refuses it if the folder, its shm file or its
        /// configuration DB already exists. It then creates the folder, writes the shm XML, copies
        /// in the configuration DB and inserts the project record there. In temp mode the record is
        /// also inserted into the shared HIS database, and its newest id is returned as
        /// iProMainId_Pro.
        /// </summary>
        protected bool AddProjectMain(ModProjectMain modProMain, ref int iProMainId_HIS, ref int iProMainId_Pro,ref string tempProPath)
        {
            if (HISCurrFun.GetTempProjectPath(m_AppPara.DefProjectTempPath, ref tempProPath) == false)         // 取得当前自建 shj 文件名称
            {
                MessageBox.Show(m_Rm.GetString("MsgProPathError"), m_Rm.GetString("MsgAbout"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            
            //指定目录下创建文件夹
            if (System.IO.Directory.Exists(tempProPath) == false) System.IO.Directory.CreateDirectory(tempProPath);
            else
            {
                MessageBox.Show(m_Rm.GetString("MsgProPathError"), m_Rm.GetString("MsgAbout"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            string ShmFilePath = tempProPath + HIS_DB.SHM_PROJECT_TEMP_PATH;
            string ProShmPath = tempProPath + HIS_DB.PROJECT_CONFIG_PATH;


            if (System.IO.File.Exists(ShmFilePath) == true)
            {
                MessageBox.Show(m_Rm.GetString("MsgFileExist").Replace(KEY_HIS.ADAPTER_REPLACE, ShmFilePath), m_Rm.GetString("MsgAbout"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            
            if (System.IO.File.Exists(ProShmPath) == true)
			{
                MessageBox.Show(m_Rm.GetString("MsgFileExist").Replace(KEY_HIS.ADAPTER_REPLACE, ProShmPath), m_Rm.GetString("MsgAbout"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
			}

            // The project name is the last segment after a backslash. A path with none gives index
            // -1 + 1 = 0 and keeps the whole string.
            modProMain.ProName = tempProPath.Substring(tempProPath.LastIndexOf("\\") + 1);
            // Both times use 24-hour year-month-day hour:minute:second text. DateTime.Now is read
            // separately for each, so the two may differ.
            modProMain.CreateTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            modProMain.ModifyTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            modProMain.ShmKey = Assistant.CharDeal.GenerateCheckCode(KEY_HIS.RANDOM_PROJECT_LENGTH);
            
            modProMain.State = STATE.TEMP_PR0;
            modProMain.ShmPath = tempProPath;

            HISCurrFun.CreatXmlFile(modProMain.ProName, modProMain.ShmKey, ShmFilePath, modProMain.CreateTime, modProMain.ModifyTime);   // 创建 shm 文件
            HISCurrFun.CopyProConfigDBToFile(ProShmPath,true);    // 创建方案配置库文件

			// The insert result is ignored, and the method still returns true.
			BllProjectMain.Instance().AddNoReturn(HIS_DB.GetSqlConn(ProShmPath), modProMain);          // 将方案插入 [方案配置库]

            if (rdbTemp.Checked)  // 如果模式为"临时查看"
            {
                // Only a successful insert sets the id; otherwise it stays at the caller's 0.
                if (BllProjectMain.Instance().AddNoReturn(HIS_DB.GetHisSqlConn(), modProMain) == true)
                {
                    iProMainId_Pro = BllProjectMain.Instance().GetMaxId(HIS_DB.GetHisSqlConn());
                }
            }
            return true;
        }

        /// <summary>
        /// Registers the meter database in the project configuration DB, then creates the meter
        /// folder's shm XML and configuration DB file. Any exception gives false with no message;
        /// the caller shows one.
        /// </summary>
        protected bool AddProjectDB(int iProMainId_Pro, string proConfigDBPath,string meterPath, string meterDiscPath)
        {
            try
            {
                ModProjectDB modProDB = new ModProjectDB();									//增加默认的仪表库信息
                modProDB.ProjectMainId = iProMainId_Pro;	                                    // 挂接到方案信息 ProjectMain0.Id
                // The name is whatever follows the first backslash of the relative path: 'x\meter'
                // gives 'meter', and a path without a backslash gives the whole string.
                modProDB.DBName = meterDiscPath.Substring(meterDiscPath.IndexOf("\\") + 1);
                modProDB.DBDiscPath = meterDiscPath + HIS_DB.METER_CONFIG_PATH;
                modProDB.DBAbsPath = meterPath + HIS_DB.METER_CONFIG_PATH;
                // Key length comes from KEY_HIS.RANDOM_METER_LENGTH; the same key is written into
                // the shm file below.
                modProDB.DBKey = Assistant.CharDeal.GenerateCheckCode(KEY_HIS.RANDOM_METER_LENGTH);
                modProDB.DBType = (short)DBType.HisDB;
                modProDB.CreateTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                modProDB.DBCreateTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                modProDB.ModifyTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                modProDB.DBState = (short)STATE.ENABLE;

                BllProjectDB.Instance().Add(HIS_DB.GetSqlConn(proConfigDBPath), modProDB); 

                HISCurrFun.CreatXmlFile(modProDB.DBKey, meterPath + HIS_DB.DEF_SHJ_METER_PATH, modProDB.CreateTime, modProDB.ModifyTime);     //创建仪表库 shm 文件
                HISCurrFun.CopyMeterConfigToFile(meterPath + HIS_DB.METER_CONFIG_PATH,true);		// 创建仪表配置库文件
            }

            catch
            {
                return false;
            }

            return true;
        }
        #endregion

        #endregion

        #region"取消"按钮
        /// <summary>
        /// Wired to the close button. CloseWindow restores the main window and disposes this form
        /// before Close is called.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            CloseWindow();
            this.Close();
        }

        /// <summary>
        /// Tears the wizard down and hands control back to the main window. It disposes the main
        /// window's curve and data windows and asks a running worker to stop. In temp mode, once a
        /// transfer was started, it refreshes the project list, selects and opens the newest
        /// project and shows the curve. It then resets this form's controls and counters, refreshes
        /// the file lists, re-enables and maximizes the main window, clears its reference to this
        /// form and disposes it. If a step throws, the main window is still shown and enabled, and
        /// the form is disposed.
        /// </summary>
        public void CloseWindow()
        {
            try
            {
                // Only _Curve is tested; _Data is disposed along with it.
                if (m_Main._Curve != null)
                {
                    m_Main._Curve.Dispose();
                    m_Main._Data.Dispose();
                }
                if (backgroundWorker1.IsBusy)
                {
                    // This is only a request; DoWork checks CancellationPending once, before it
                    // dispatches.
                    backgroundWorker1.CancelAsync();
                }
                if (rdbTemp.Checked && boolbtnNext)
                {
                    
                    // boolTempPro is true only while the list is refreshed and the project opened.
                    m_Main.boolTempPro = true;
                    m_Main._FirstForm.GetListViewData();
                    // The newest project is taken to be the last list item. It is selected and
                    // given image 0 before OpenPro2 runs.
                    if (m_Main._FirstForm.listViewMain.Items.Count > 0)
                    {
                        m_Main._FirstForm.listViewMain.Items[m_Main._FirstForm.listViewMain.Items.Count - 1].Selected = true;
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

                btnNext.Enabled = false;
                btnBrowse.Enabled = false;
                // Clearing Checked raises CheckedChanged, but both handlers act only when a button
                // becomes checked, so no dialog opens.
                rdbJoin.Checked = false;
                rdbTemp.Checked = false;

                btnSelect.Enabled = true;

                rdbJoin.Enabled = true;
                rdbTemp.Enabled = true;
                m_iData = 0;
                m_TheHDA = null;
                m_CountData = 0;
                // Each file info view is refreshed only if it exists.
                if(m_Main._FirstForm.m_instru._SingelFileInfo != null)
                {
                    m_Main._FirstForm.m_instru._SingelFileInfo.ChCfgListView.Items.Clear();
                    m_Main._FirstForm.m_instru._SingelFileInfo.GetFileListView();
                }
                if (m_Main._FirstForm.m_instru._FileInfo != null)
                {
                    m_Main._FirstForm.m_instru._FileInfo.GetFileListView(STATE.ENABLE, false, System.DateTime.Now, System.DateTime.Now, String.Empty);
                    m_Main._FirstForm.m_instru._FileInfo.ChCfgListView.Items.Clear();
                }

                m_Main.WindowState = FormWindowState.Maximized;

                m_Main.Enabled = true;
                m_Main.ControlBox = true;
                m_Main.Show();

                // Clears the main window's reference to this form before disposing it.
                m_Main._FirstForm.m_form1 = null;
                Dispose(true);
            }
            catch
            {
                m_Main.Show();
                m_Main.Enabled = true;
                m_Main._FirstForm.m_form1 = null;
                Dispose(true);
            }
        }
        #endregion

        #region 进度条相关处理

        /// <summary>
        /// Runs on a thread-pool thread. If cancel was requested before it started, it returns at
        /// once as cancelled. Otherwise it passes the worker and its event args to the insert
        /// routine for the file type, and ProgressChanged treats each value that routine reports as
        /// a record count.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            if (backgroundWorker1.CancellationPending == true)
            {
                e.Cancel = true;
                return;
            }
            // m_FileType is read from the worker thread; btnSelect is disabled during a transfer,
            // so the value does not change meanwhile.
            if (m_FileType.ToUpper() == FILE_BACK.HDA)
            {
                invokeThreadInsertHDAData(backgroundWorker1, e);
            }
            else if (m_FileType.ToUpper() == FILE_BACK.HIS)
            {
                invokeThreadInsertHISData(backgroundWorker1, e);
            }
        }

        /// <summary>
        /// Runs on the UI thread. The reported value is a record count and goes straight into the
        /// bar. The percentage is count * 100 / Maximum in integer math, so 250 of 1000 records
        /// gives 25%. The label stays hidden until the last record; then it shows the success text,
        /// close is re-enabled and cancel is disabled.
        /// </summary>
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBar1.Value = e.ProgressPercentage;
            lbPercent.Text = ((e.ProgressPercentage * 100) / progressBar1.Maximum).ToString() + "%";

            if (progressBar1.Value == progressBar1.Maximum)
            {
                lbPercent.Visible = true;
                lbPercent.Text = HDAANDHIS.suc;
                btnClose.Enabled = true;
                btncancels.Enabled = false;
            }
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An error closes the window through CloseWindow and cancellation disposes the form. A
            // normal finish leaves it open so the success text stays visible.
            if (e.Error != null)
            {
                // The worker's exception message is shown before the window is torn down.
                MessageBox.Show(e.Error.Message, m_Rm.GetString("MsgTip"),MessageBoxButtons.OK,MessageBoxIcon.Error);
                CloseWindow();
                return;
            }
            else if (e.Cancelled == true)
            {
                // Cancellation disposes the form without CloseWindow, so the main window is not
                // touched here.
                Dispose();
            }
        }
        #endregion

        /// <summary>
        /// Picking temp mode allows an immediate transfer and clears the counters and the held HDA
        /// file.
        /// </summary>
        private void rdbTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbTemp.Checked == true)
            {
                btnBrowse.Enabled = false;
                btnNext.Enabled = true;
                m_iData = 0;
                m_TheHDA = null;
                m_CountData = 0;
            }
        }

        /// <summary>
        /// Picking join mode disables transfer, hides this form and shows the second wizard page
        /// modally, reusing it while it is still alive. That page receives the main window and this
        /// form, and ShowDialog blocks here until it closes.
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
                if (m_Drop2 == null || m_Drop2.IsDisposed)
                {
                    m_Drop2 = new FrmDropForms2(m_Main,this);
                }
                this.Visible = false;
                m_Drop2.TopMost = true;
                m_Drop2.ShowDialog();
            }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Asks for confirmation. No only re-enables the main window and leaves the wizard as it
        /// is. Yes deletes the newest record written for the current mode, asks the worker to stop,
        /// disposes this form, forces a garbage collection, then re-enables and shows the main
        /// window. An exception leads to the same ending.
        /// </summary>
        private void btncancels_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show(m_Rm.GetString("MsgCancel1"), m_Rm.GetString("MsgTip"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    m_Main.Enabled = true;
                }
                else
                {
                    if (rdbJoin.Checked)
                    {
                        // Join mode removes the data main record with the largest id from the
                        // meter configuration DB under MeterPath, taking it to be the one this
                        // transfer added.
                        int maxId = Bll.MeterCfg.BllMeDataMain.Instance().GetMaxID(HIS_DB.ACCESS_DB_DEFCONN + MeterPath + HIS_DB.METER_CONFIG_PATH);
                        Bll.MeterCfg.BllMeDataMain.Instance().Delete(HIS_DB.ACCESS_DB_DEFCONN + MeterPath + HIS_DB.METER_CONFIG_PATH, maxId);
                    }
                    if (rdbTemp.Checked)
                    {
                        // Temp mode removes the newest project from the shared HIS database; its
                        // folders and files on disk stay.
                        int maxId = Bll.ProjectCfg.BllProjectMain.Instance().GetMaxId(HIS_DB.GetHisSqlConn());
                        Bll.ProjectCfg.BllProjectMain.Instance().Delete(HIS_DB.GetHisSqlConn(), maxId);
                    }
                    btnNext.Enabled = false;
                    btnBrowse.Enabled = false;
                    rdbJoin.Checked = false;
                    rdbTemp.Checked = false;
                    m_iData = 0;
                    m_TheHDA = null;
                    m_TheHIS = null;
                    m_CountData = 0;
                    if (backgroundWorker1.IsBusy)
                    {
                        backgroundWorker1.CancelAsync();
                    }
                    Dispose(true);
                    GC.Collect(); 	
                    m_Main.Enabled = true;
                    m_Main.ControlBox = true;
                    m_Main.Show();
                }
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
        /// Closing the window by any route runs the same teardown.
        /// </summary>
        private void FrmDropForm1_FormClosed(object sender, FormClosedEventArgs e)
        {
            CloseWindow();
        }

        /// <summary>
        /// Lets the user pick another file. The extension is the text from the last dot on, so
        /// 'run.hda' gives '.hda', which btnNext_Click later compares with the FILE_BACK constants.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            OFDlgInput.Filter = m_Rm.GetString("TxtOFDlgInput");
            OFDlgInput.Title = m_Rm.GetString("TxtOFDlgInput2");
            // Cleared so the dialog does not propose the designer's default name.
            OFDlgInput.FileName = "";
            if (OFDlgInput.ShowDialog() == DialogResult.OK)
            {
                string fileType;
                StringBuilder pathName = new StringBuilder(OFDlgInput.FileName);
                int startPos = pathName.ToString().LastIndexOf(".");
                fileType = pathName.ToString().Substring(startPos);
                m_FileLocation = pathName.ToString();
                m_FileType = fileType;
                tbFile.Text = m_FileLocation;
            }
        }

        private void FrmDropForm1_Load(object sender, EventArgs e)
        {
            // The main window stays disabled while the wizard is open; CloseWindow and
            // btncancels_Click enable it again.
            m_Main.Enabled = false;
        }

        private void FrmDropForm1_MouseMove(object sender, MouseEventArgs e)
        {
        }
    }
}
