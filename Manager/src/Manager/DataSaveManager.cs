/*
 * Saves readings of real-time meters on a background thread and writes main and detail rows
 * describing each meter's data file into the meter configuration database. Init stores the meter
 * list and database adapter and starts SaveThread. That thread polls every 20 ms, saves a
 * real-time meter's data whenever its send interval has passed and registers its rows once. Exit
 * stops the thread, waits for it, updates the rows of real-time meters, adds rows for historical
 * meters and disposes each meter's command. The meDataDtl detail object and the m_MyCom command
 * field are shared between these paths, so earlier values carry over.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Device;
using System.Threading;
using Assistant;
using Bll.MeterCfg;
using Bll.ProjectCfg;
using Model.DB;
using Model.DB.MeterCfg;
using System.Data.OleDb;
using System.IO;

namespace Manager
{

    public class DataSaveManager
    {
        DBAccess.MeterDBSave meterDBSave = DBAccess.MeterDBSave.Instance;
        protected Thread _DataSaveThread;
        /// <summary>
        /// Starts true, so nothing runs until Init clears it; SaveThread checks it once per pass
        /// and leaves its loop when it is true.
        /// </summary>
        protected bool _exit = true;
        protected List<Meter> _meterList;
        protected General.IDBAdapter _dbAdapter;
        /// <summary>
        /// Init must run before Exit, since Exit walks _meterList. The thread is created inside the
        /// try and started only after it, so a failure while creating it shows a message box,
        /// leaves no running thread and returns false.
        /// </summary>
        public bool Init(List<Meter> meterList, General.IDBAdapter dbAdapter)
        {
            this._exit = false;
            this._meterList = meterList;
            this._dbAdapter = dbAdapter;
            try
            {
                this._DataSaveThread = new Thread(new ThreadStart(this.SaveThread));
                this._DataSaveThread.Name = "DataSaveThread";
                // A background thread does not keep the process alive; Exit is what stops it in
                // order.
                this._DataSaveThread.IsBackground = true;
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message);
                return false;
            }
            this._DataSaveThread.Start();
            return true;
        }
        //密码版本临时存放
        private OleDbConnection m_MyCon = null;
        private OleDbCommand m_MyCom = null;
        private OleDbCommand M_MyCom_ProjectConfig = null;

        /// <summary>
        /// One detail object reused by AddRTRecord and Exit; fields a call does not set keep their
        /// previous value, as FileGetTypeId set in SaveThread just before AddRTRecord is called.
        /// </summary>
        ModMeDataDtl meDataDtl = new ModMeDataDtl();
        #region 智能远传数据存储begin
        ADODB.Connection m_Cn = null;
        ADODB.Recordset m_Rs = null;

        DataSave m_DataSave = null;

        #endregion
        /// <summary>
        /// 新建抄表记录
        /// </summary>
        /// <returns></returns>
        public bool AddRTRecord(Meter meter)
        {
            // Meters whose ReadRealDataState is not 1 add nothing and count as success.
            if (meter.ModReadHis.ReadRealDataState == 1)//如果是有效实时表
            {
                // The folder is found by cutting the database name plus four more characters off
                // the end of the full path: D:\Data\M1.mdb (14 characters) with name M1 gives
                // Substring(0, 8), which is D:\Data\. A path shorter than the name plus four makes
                // Substring throw.
                string dataSavepath = meter.controlerInfo.MeterDBPath.Substring(0, meter.controlerInfo.MeterDBPath.Length - meter.controlerInfo.MeterDBName.Length - 4);
                string myConnPath1 = dataSavepath + HIS_DB.METER_CONFIG;

                ModMeDataMain modMeDataMain = new ModMeDataMain();
                modMeDataMain.RecordName = meter.controlerInfo.MeterDBName;
                modMeDataMain.MeDataCfgMainId = meter.controlerInfo.modMeDataCfgMain.Id;
                modMeDataMain.AllBeginTime = Convert.ToDateTime(meter.StartTime);
                modMeDataMain.AllEndTime = Convert.ToDateTime(meter.EndTime);
                modMeDataMain.GridColor = Assistant.DEF_MULCURVE_PARA_SETTING.GRID_COLOR;
                modMeDataMain.BackColor = Assistant.DEF_MULCURVE_PARA_SETTING.BACK_COLOR;
                modMeDataMain.XGrid = Assistant.DEF_MULCURVE_PARA_SETTING.XGRID;
                modMeDataMain.YGrid = Assistant.DEF_MULCURVE_PARA_SETTING.YGRID;
                modMeDataMain.ShowGrid = 1;
                modMeDataMain.AMState = (short)STATE.NOT_ENABLE;
                modMeDataMain.DelTime = string.Empty;
                // The main row counts both channel kinds here, whereas Exit writes ChNumber alone
                // for real-time meters.
                modMeDataMain.ReadChlNum = meter.viewModMeterInfo.ChNumber + meter.viewModMeterInfo.OnOffChNumber;
                if (!((Bll.Base.MeterCfg.BllMeDataMain)BllMeDataMain.Instance()).AddNoReturn(HIS_DB.GetSqlConn(myConnPath1), modMeDataMain))
                {
                    return false;
                }

                //更新数据详细表内容
                meDataDtl.MeDataMainId = BllMeDataMain.Instance().GetMaxID(HIS_DB.GetSqlConn(myConnPath1));//新建的详细数据的对应主表的ID
                meDataDtl.FileName = meter.controlerInfo.MeterDBName;
                meDataDtl.HisChanNum = (short)meter.generalInfo.numAI;
                meDataDtl.BeginTime = modMeDataMain.AllBeginTime;
                meDataDtl.EndTime = modMeDataMain.AllEndTime;
                meDataDtl.SaveDBInfoId = meter.MeDBInfoId;
                meDataDtl.TableName = meter.controlerInfo.MeterDBName;
                meDataDtl.ADState = (short)STATE.NOT_ENABLE;
                if (!((Bll.Base.MeterCfg.BllMeDataDtl)BllMeDataDtl.Instance()).AddNoReturn(HIS_DB.GetSqlConn(myConnPath1), meDataDtl))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Real-time meters with data update their existing rows; historical meters get new rows.
        /// _exit is set first and SaveThread is waited for before any meter is processed. A
        /// failed Update returns at once; later meters are not processed.
        /// </summary>
        public void Exit()
        {
            // Set before the Join so SaveThread sees it at the top of its next pass; the Join then
            // waits only for the pass in progress and its 20 ms sleep.
            this._exit = true;
            if (this._DataSaveThread != null && this._DataSaveThread.IsAlive)
            {
                this._DataSaveThread.Join();
            }
            for (int i = 0; i < this._meterList.Count; i++)
            {
                if (_meterList[i].ModReadHis.ReadRealDataState == 1 && _meterList[i].AIData != null)
                {
                    string dataSavepath = _meterList[i].controlerInfo.MeterDBPath.Substring(0, _meterList[i].controlerInfo.MeterDBPath.Length - _meterList[i].controlerInfo.MeterDBName.Length - 4);
                    string myConnPath1 = dataSavepath + HIS_DB.METER_CONFIG;

                    ModMeDataMain modMeDataMain = new ModMeDataMain();
                    modMeDataMain.RecordName = _meterList[i].controlerInfo.MeterDBName;
                    modMeDataMain.MeDataCfgMainId = _meterList[i].controlerInfo.modMeDataCfgMain.Id;
                    Syslog.Instance.DumpLog(Syslog.LOG_LEVEL.MESSAGE, "使用ID：" + modMeDataMain.MeDataCfgMainId);

                    // If the adapter cannot read the stored times, the meter's own StartTime and
                    // EndTime strings are converted instead; a failed conversion there is not
                    // caught.
                    try
                    {
                        //AllBeginTime通过数据库来读取这个值
                        modMeDataMain.AllBeginTime = _dbAdapter.GetStartTime(this._meterList[i].M_MyCom_MeterConfig, this._meterList[i].controlerInfo.MeterDBName);
                        modMeDataMain.AllEndTime = _dbAdapter.GetEndTime(this._meterList[i].M_MyCom_MeterConfig, this._meterList[i].controlerInfo.MeterDBName);
                    }
                    catch
                    {
                        modMeDataMain.AllBeginTime = Convert.ToDateTime(_meterList[i].StartTime);
                        modMeDataMain.AllEndTime = Convert.ToDateTime(_meterList[i].EndTime);
                    }

                    modMeDataMain.GridColor = Assistant.DEF_MULCURVE_PARA_SETTING.GRID_COLOR;
                    modMeDataMain.BackColor = Assistant.DEF_MULCURVE_PARA_SETTING.BACK_COLOR;
                    modMeDataMain.XGrid = Assistant.DEF_MULCURVE_PARA_SETTING.XGRID;
                    modMeDataMain.YGrid = Assistant.DEF_MULCURVE_PARA_SETTING.YGRID;
                    modMeDataMain.ShowGrid = 1;
                    // The main row is enabled only when both times are known, with
                    // DateTime.MinValue treated as a time not obtained.
                    if (modMeDataMain.AllBeginTime == DateTime.MinValue || modMeDataMain.AllEndTime == DateTime.MinValue)
                    {
                        modMeDataMain.AMState = (short)STATE.NOT_ENABLE;
                    }
                    else
                    {
                        modMeDataMain.AMState = (short)STATE.ENABLE;
                    }
                    modMeDataMain.DelTime = string.Empty;
                    modMeDataMain.ReadChlNum = (int)(_meterList[i].viewModMeterInfo.ChNumber);
                    if (!((Bll.Base.MeterCfg.BllMeDataMain)BllMeDataMain.Instance()).Update(HIS_DB.GetSqlConn(myConnPath1), modMeDataMain))
                    {
                        return;
                    }
                    //更新数据详细表内容
                    meDataDtl.MeDataMainId = BllMeDataMain.Instance().GetMaxID(HIS_DB.GetSqlConn(myConnPath1));//新建的详细数据的对应主表的ID
                    meDataDtl.FileName = _meterList[i].controlerInfo.MeterDBName;
                    meDataDtl.HisChanNum = (short)_meterList[i].generalInfo.numAI;
                    meDataDtl.BeginTime = modMeDataMain.AllBeginTime;
                    meDataDtl.EndTime = modMeDataMain.AllEndTime;
                    meDataDtl.SaveDBInfoId = _meterList[i].MeDBInfoId;
                    meDataDtl.TableName = _meterList[i].controlerInfo.MeterDBName;
                    // Real-time detail rows are flagged as read from the meter and enabled
                    // whatever times were found above.
                    meDataDtl.FileGetTypeId = (short)GETFILE_TYPE.READMETER;
                    meDataDtl.ADState = (short)STATE.ENABLE;
                    if (!((Bll.Base.MeterCfg.BllMeDataDtl)BllMeDataDtl.Instance()).Update(HIS_DB.GetSqlConn(myConnPath1), meDataDtl))
                    {
                        return;
                    }
                }

                // A meter that took the real-time branch cannot take this one, since
                // ReadRealDataState is tested for 1 there and 0 here; a meter with neither data
                // set only reaches the dispose step.
                if (this._meterList[i].ModReadHis.ReadRealDataState == 0 && this._meterList[i].controlerHISData != null)//如果是有效历史表
                {
                    string dataSavepath = _meterList[i].controlerInfo.MeterDBPath.Substring(0, _meterList[i].controlerInfo.MeterDBPath.Length - _meterList[i].controlerInfo.MeterDBName.Length - 4);
                    string myConnPath1 = dataSavepath + HIS_DB.METER_CONFIG;

                    ModMeDataMain modMeDataMain = new ModMeDataMain();
                    modMeDataMain.RecordName = _meterList[i].controlerInfo.MeterDBName;
                    modMeDataMain.MeDataCfgMainId = _meterList[i].controlerInfo.modMeDataCfgMain.Id;

                    //特殊处理
                    try
                    {
                        // Without a command object the times are not read, and any exception from
                        // the adapter is ignored, so the times stay as the new ModMeDataMain holds
                        // them.
                        if (this._meterList[i].M_MyCom_MeterConfig != null)
                        {
                            modMeDataMain.AllBeginTime = _dbAdapter.GetStartTime(this._meterList[i].M_MyCom_MeterConfig, this._meterList[i].controlerInfo.MeterDBName);
                            modMeDataMain.AllEndTime = _dbAdapter.GetEndTime(this._meterList[i].M_MyCom_MeterConfig, this._meterList[i].controlerInfo.MeterDBName);
                        }
                    }
                    catch
                    {
                    }

                    modMeDataMain.GridColor = Assistant.DEF_MULCURVE_PARA_SETTING.GRID_COLOR;
                    modMeDataMain.BackColor = Assistant.DEF_MULCURVE_PARA_SETTING.BACK_COLOR;
                    modMeDataMain.XGrid = Assistant.DEF_MULCURVE_PARA_SETTING.XGRID;
                    modMeDataMain.YGrid = Assistant.DEF_MULCURVE_PARA_SETTING.YGRID;
                    modMeDataMain.ShowGrid = 1;
                    modMeDataMain.ReadChlNum = _meterList[i].ModReadHis.ChNumber;
                    //只要完成，并且时间不为最小值，就设置启用状态
                    if (this._meterList[i].commStatistic.ReceivePercent == 100
                        && modMeDataMain.AllBeginTime != DateTime.MinValue
                        && modMeDataMain.AllEndTime != DateTime.MinValue)
                    {
                        // Reached only when ReceivePercent is exactly 100 and both times were
                        // read; 99 with both times still gives NOT_ENABLE, and ADState of the
                        // detail row below uses the same three checks.
                        modMeDataMain.AMState = (short)STATE.ENABLE;
                    }
                    else
                    {
                        modMeDataMain.AMState = (short)STATE.NOT_ENABLE;
                    }
                    modMeDataMain.DelTime = string.Empty;
                    ((Bll.Base.MeterCfg.BllMeDataMain)BllMeDataMain.Instance()).AddNoReturn(HIS_DB.GetSqlConn(myConnPath1), modMeDataMain);

                    //更新数据详细表内容
                    meDataDtl.MeDataMainId = BllMeDataMain.Instance().GetMaxID(HIS_DB.GetSqlConn(myConnPath1));//新建的详细数据的对应主表的ID
                    // Unlike the real-time branch, both inserts here ignore their results, so the
                    // detail row is written even if the main insert failed.
                    meDataDtl.FileName = _meterList[i].controlerInfo.MeterDBName;
                    meDataDtl.HisChanNum = (short)_meterList[i].generalInfo.numAI;
                    meDataDtl.BeginTime = modMeDataMain.AllBeginTime;
                    meDataDtl.EndTime = modMeDataMain.AllEndTime;
                    meDataDtl.SaveDBInfoId = _meterList[i].MeDBInfoId;
                    meDataDtl.TableName = _meterList[i].controlerInfo.MeterDBName;

                    meDataDtl.FileGetTypeId = (short)GETFILE_TYPE.HISFILE;//数据获得标志,默认:未知；导入HIS：1；抄表：2
                    if (this._meterList[i].commStatistic.ReceivePercent == 100
                            && modMeDataMain.AllBeginTime != DateTime.MinValue
                            && modMeDataMain.AllEndTime != DateTime.MinValue)
                    {
                        meDataDtl.ADState = (short)STATE.ENABLE;
                    }
                    else
                    {
                        meDataDtl.ADState = (short)STATE.NOT_ENABLE;
                    }
                    //有意不判断成功性，将此表添加进去。
                    ((Bll.Base.MeterCfg.BllMeDataDtl)BllMeDataDtl.Instance()).AddNoReturn(HIS_DB.GetSqlConn(myConnPath1), meDataDtl);
                }
                // Each meter's command is disposed after its rows are written, including meters
                // that matched neither branch.
                if (this._meterList[i].M_MyCom_MeterConfig != null)
                {
                    this._meterList[i].M_MyCom_MeterConfig.Dispose();
                }
            }
            this._exit = true;
        }

        /// <summary>
        /// Polling loop run by the thread started in Init; each pass visits every real-time meter
        /// and decides from its last save time whether to save it now.
        /// </summary>
        private void SaveThread()
        {
            while (true)
            {
                if (this._exit)
                {
                    Syslog.Instance.CommThreadLog(Syslog.LOG_LEVEL.MESSAGE, "SaveThread Exit");
                    break;
                }
                DateTime now = DateTime.Now;
                foreach (Meter meter in this._meterList)
                {
                    if (meter.ModReadHis.ReadRealDataState == 1)//如果是有效实时表
                    {
                        // Until the meter's registration succeeds, and when a ProPath is set, the
                        // send interval is read again from the project configuration on every
                        // pass.
                        if (meter.controlerInfo.ProPath != null && meter.AddRet != true)
                        {
                            meter.commStatistic.SendInterval = BllReadRealTask.Instance().GetReadRealInter(HIS_DB.ACCESS_DB_DEFCONN + meter.controlerInfo.ProPath + HIS_DB.PROJECT_CONFIG_PATH);
                        }
                        TimeSpan ts = now - meter.DSaveTime;
                        // Example: SendInterval 5 and DSaveTime 10:00:00 skip the meter at
                        // 10:00:04.9 and save at 10:00:05, which becomes the new DSaveTime.
                        if (ts.TotalSeconds >= meter.commStatistic.SendInterval)
                        {
                            //设定下次存储的时间
                            meter.DSaveTime = now;
                            // The save time is already moved on, so a meter whose connection fails
                            // to open is tried again only after another full interval.
                            if (meter.M_MyCom_MeterConfig == null)
                            {
                                // The command is opened once per meter and kept on the meter until
                                // Exit disposes it.
                                if (!InitDbConnAndPara(meter.controlerInfo.MeterDBPath))
                                {
                                    continue;
                                }
                                meter.M_MyCom_MeterConfig = m_MyCom;
                            }
                            //存储记录的时间标识符
                            if (meter.DTime != DateTime.MinValue)
                            {
                                //存储此时是抄表读出的
                                meDataDtl.FileGetTypeId = (short)GETFILE_TYPE.READMETER;
                                // Only readings with a timestamp other than DateTime.MinValue are
                                // saved, and FileGetTypeId set just above stays on the shared
                                // detail object for AddRTRecord.
                                this._dbAdapter.SaveRTData(meter.M_MyCom_MeterConfig, meter, meter.controlerInfo.MeterDBPath, meter.controlerInfo.MeterDBName);
                                if (!meter.AddRet)
                                {
                                    // AddRet is set only on success, so a failed registration is
                                    // tried again after each later save.
                                    if (this.AddRTRecord(meter))
                                    {
                                        meter.AddRet = true;
                                    }
                                }
                            }
                        }
                    }
                }
                Syslog.Instance.CommThreadLog(Syslog.LOG_LEVEL.DEBUG, "SaveThread tick");
                Thread.Sleep(20);//防止线程快速空转
            }

        }

        /// <summary>
        /// Opens a new OleDb connection to the given Jet database, adding the database password
        /// from Assistant.PassWord, and binds a fresh command to it in m_MyCon and m_MyCom. On any
        /// exception, including a failed Open, it returns false and SaveThread skips the meter
        /// without taking m_MyCom.
        /// </summary>
        protected bool InitDbConnAndPara(string strDbPath)
        {
            //密码版本初始化
            try
            {
                m_MyCon = new System.Data.OleDb.OleDbConnection(
                    HIS_DB.GetSqlConn(strDbPath) + ";Jet OLEDB:Database Password=" + Assistant.PassWord.PWordValue + ";Persist Security Info=true");

                // 打开连接
                m_MyCon.Open();

                //创建SQL命令对象，此对象用于执行查询等SQL命令
                m_MyCom = new System.Data.OleDb.OleDbCommand();

                //设置SQL命令对象的连接对象为：m_MyCon
                m_MyCom.Connection = m_MyCon;
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Prepares a DataSave record with Id 0 and the given channel count, then opens the ADODB
        /// connection and recordset; an exception from either step gives false.
        /// </summary>
        protected bool InitDbConnAndPara1(string strDbPath, uint iChlNum, string FileName)
        {
            //ado版本初始化
            try
            {
                m_DataSave = new DataSave();
                m_DataSave.Id = 0;
                m_DataSave.ChanCount = iChlNum;
                //创建对象
                OpenADODB(strDbPath, FileName);

            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The connection string is the Jet path followed by PassWord.Constr.
        /// </summary>
        protected void OpenADODB(string strDbPath, string FileName)
        {
            string file = HIS_DB.GetSqlConn(strDbPath);
            m_Cn = new ADODB.Connection();
            m_Cn.ConnectionString = file + PassWord.Constr;
            m_Cn.Open(m_Cn.ConnectionString, "", "", -1);
            //创建DATASUIT对象
            m_Rs = new ADODB.Recordset();
            // Any ] in the table name is doubled so the name stays inside one bracketed
            // identifier, e.g. a]b becomes [a]]b]; the keyset cursor with optimistic locking gives
            // an updatable recordset.
            m_Rs.Open("select * from [" + FileName.Replace("]", "]]") + "]", m_Cn, ADODB.CursorTypeEnum.adOpenKeyset, ADODB.LockTypeEnum.adLockOptimistic, (int)ADODB.CommandTypeEnum.adCmdText);
        }

        /// <summary>
        /// Must follow a successful OpenADODB, as both fields start null; the recordset is closed
        /// before the connection it uses.
        /// </summary>
        protected void CloseADODB()
        {
            m_Rs.Close();
            m_Cn.Close();
        }

        /// <summary>
        /// Appends to, or creates, MyFile3.txt under Path and writes a header line. Then, while
        /// holding a lock on the table, it writes the first four columns of the first row only, and
        /// an empty table gets just the header.
        /// </summary>
        private void WriteTxt(System.Data.DataTable tb, string Path)
        {
            StreamWriter sw;
            string status;
            if (File.Exists(Path + "//MyFile3.txt"))
            {
                status = "appended";
                sw = File.AppendText(Path + "//MyFile3.txt");
            }
            else
            {
                status = "created";
                sw = File.CreateText(Path + "//MyFile3.txt");
            }
            System.Text.StringBuilder sBlder = new StringBuilder();
            sw.WriteLine("ID/t时间/t值/t通道/r/n");
            lock (tb)
            {
                foreach (System.Data.DataRow item in tb.Rows)
                {
                    sw.WriteLine(item[0].ToString() + "/t" + item[1].ToString() + "/t" + item[2].ToString() + "/t" + item[3].ToString() + "/r/n");
                    break;
                }
            }
            sw.Close();
        }
    }
}
