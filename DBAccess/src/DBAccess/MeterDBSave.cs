/*
 * Creates project folders that hold template Access databases, and writes meter samples and event
 * records into a meter's tables. Setup runs InitProjectTemp, then AddProjectTemp, then
 * AddProjectMain, which creates a temporary folder, an XML key file, a copied project config
 * database and its project row. GetProjectDBPath and AddProjectDB then add a numbered meter
 * subfolder with its own key file and config copy. Most writers build SQL text and run it through
 * the caller's OleDbCommand. InsertDataADO and InsertData instead open an ADO keyset recordset in
 * the shared m_Cn and m_Rs fields. Every writer first tries an ALTER TABLE at most once per meter,
 * gated by a flag kept on the Meter object.
 */
using System;
using System.Linq;
using System.Text;
using Model.DB.MeterCfg;
using System.Xml;
using System.IO;
using Bll.ProjectCfg;
using Model.DB;
using Assistant;
using ADODB;
using System.Data;
using Bll.MeterCfg;
using Model.DB.ProjectCfg;
using Model.DB.Meter;
using Device;
using System.Threading;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Runtime.CompilerServices;
namespace DBAccess
{
    /// <summary>
    /// One shared instance holds the ADO connection and recordset used by the batch writers, so
    /// those fields are reused by every caller of Instance.
    /// </summary>
    public class MeterDBSave
    {


        //单例模式
        private static MeterDBSave instance = null;

        /// <summary>
        /// Double-checked lazy creation: the outer null test skips the lock once the instance
        /// exists. The inner test stops two threads that both saw null from each building an
        /// object.
        /// </summary>
        public static MeterDBSave Instance
        {
            get
            {
                if (instance == null)
                {
                    // The lock is taken on the type object itself, so any other code locking
                    // typeof(MeterDBSave) contends with this first creation.
                    lock (typeof(MeterDBSave))
                    {
                        if (instance == null)
                        {
                            instance = new MeterDBSave();
                        }
                    }
                }
                return instance;
            }

        }

        /// <summary>
        /// Private so that Instance is the only way to obtain an object of this class.
        /// </summary>
        private MeterDBSave()
        {
        }

        /*--------------------------------------------------------*/
        /*---------以下为Connect数据库相关的操作类和方法定义-----*/
        /*---------方案提供模块--------*/
        private AppPara m_AppPara = new AppPara();

        /*--------------------------------------------------------*/
        /*---------以下为ADO相关的对象-------*/


        private ADODB.Connection m_Cn = null; //数据库连接对象
        /// <summary>
        /// Holds the recordset last opened by OpenADODB; InsertDataADO and InsertData read and add
        /// records through it after calling InitDbConnAndPara1. Each open replaces the previous
        /// object.
        /// </summary>
        private ADODB.Recordset m_Rs = null;

        //数据缓存
        private DataSave m_DataSave = null;

        #region 在线组态数据库
        /// <summary>
        /// 初始化创建配置库
        /// </summary>
        /// <param name="tempProPath">返回临时创建方案文件夹路径</param>
        /// <param name="meterPath">返回实际创建方案文件夹路径</param>
        public void InitProjectTemp(ref string tempProPath, ref string meterPath)
        {
            // The default project folder is created only when the template config folder exists;
            // CreateDirectory does nothing if the folder is already there.
            if (System.IO.Directory.Exists(m_AppPara.DefDBTemplatePath + HIS_DB.HIS_CONFIG_PATH))
            {
                Directory.CreateDirectory(m_AppPara.DefProjectPath);
            }
            /* 添加临时方案文件夹 */
            ModProjectMain mpm = new ModProjectMain();
            // tempProPath and meterPath are filled through the ref chain of AddProjectTemp. On
            // failure the temporary folder it named is removed if it exists; if the search for a
            // free name failed, the path may still be empty and Exists is false.
            if (!AddProjectTemp(mpm, ref tempProPath, ref meterPath))
            {
                if (Directory.Exists(tempProPath))
                {
                    Directory.Delete(tempProPath);
                }
                return;
            }

        }


        /// <summary>
        /// 判断是否存在方案和组态库
        /// </summary>
        /// <param name="ProPath"></param>
        /// <returns></returns>
        public bool JudgeProjectDb(string ProPath)
        {

            // A project counts as complete only when its project config database exists and the
            // meter folder named in that database also holds its meter config file.
            if (!File.Exists(ProPath + HIS_DB.PROJECT_CONFIG_PATH))
            {
                return false;
            }
            else
            {
                // Only the first row's first column of the returned table is used, as the name of
                // the meter folder under ProPath.
                DataTable dt = BllPubOperate.Instance().GetMeterDBName(HIS_DB.GetSqlConn(ProPath + HIS_DB.PROJECT_CONFIG_PATH));
                if (!File.Exists(ProPath + "\\" + dt.Rows[0].ItemArray[0].ToString() + HIS_DB.METER_CONFIG_PATH))
                {
                    return false;
                }

                return true;
            }

        }


        #endregion
        #region 创建组态历史数据表
        /// <summary>
        /// 创建组态历史数据表
        /// </summary>
        /// <returns>成功返回true，失败返回false</returns>
        public bool CreateMeterDBTbl()
        {
            /* 创建配置DB表 */
            ModMeDBInfo moddb = new ModMeDBInfo();
            // Both models are freshly constructed, so the database path, history channel count and
            // table name passed on come from those types' initial values.
            ModMeDataDtl moddtl = new ModMeDataDtl();
            if (!BllPubOperate.Instance().CreateMeterDBTbl(HIS_DB.GetSqlConn(moddb.DBAbsPath), (int)moddtl.HisChanNum, moddtl.TableName))
            {
                return false;
            }
            return true;
        }

        #endregion
        #region 采集数据写入数据库
        /// <summary>
        /// The table name passed on is meterDBName, and any exception from InsertHisData reaches
        /// the caller. meterDBPath plays no part in the write.
        /// </summary>
        public bool SaveHISData(OleDbCommand MyCom, Meter meter, string meterDBPath, string meterDBName)
        {
            InsertHisData(MyCom, meterDBName, meter);
            return true;
        }

        /// <summary>
        /// 写入实时数据到数据库
        /// </summary>
        /// <param name="MyCom">数据库连接命令</param>
        /// <param name="meter">设备参数</param>
        /// <param name="meterDBPath">转存数据库路径</param>
        /// <param name="meterDBName">转存数据库名称</param>
        public bool SaveRTData(OleDbCommand MyCom, Meter meter, string meterDBPath, string meterDBName)
        {
            // meterDBName is used as the target table name for InsertRTData, which catches its own
            // exceptions.
            InsertRTData(MyCom, meterDBName, meter);
            return true;
        }
        /// <summary>
        /// 写入历史数据到数据库
        /// </summary>
        /// <param name="MyCom">数据库连接命令</param>
        /// <param name="saveTblName">数据表名</param>
        /// <param name="meter">设备参数</param>
        public bool InsertHisData(OleDbCommand MyCom, string saveTblName, Meter meter)
        {

            StringBuilder fieldName = new StringBuilder();//字段名
            StringBuilder data = new StringBuilder();//数据
            //判断是否需要增加列
            int num = meter.controlerHISData.HISDataTable.Columns.Count;//历史数据列数
            // The ALTER runs only while the database file exists and this meter has not been
            // marked; AddState stays on the Meter object between calls, so later batches skip it.
            if (File.Exists(meter.controlerInfo.MeterDBPath) && !meter.AddState)
            {
                StringBuilder tbl = new StringBuilder();
                tbl.Append("ALTER TABLE [" + saveTblName + "] ADD ");


                // Appends one real column per channel with a comma after all but the last. For
                // example, 5 table columns give [DB1] real, [DB2] real and [DB3] real, with the
                // FIELD_CODE.DB prefix in front of each number.
                for (int i = 1; i <= num - 2; i++)
                {
                    tbl.Append("[" + FIELD_CODE.DB + i + "] real " + (i != num - 2 ? "," : ""));
                }



                try
                {
                    MyCom.CommandText = " " + tbl.ToString();
                    MyCom.ExecuteNonQuery();
                    meter.AddState = true;
                }
                catch
                {
                    // A failed ALTER is taken to mean the columns already exist. AddState is still
                    // set so the ALTER is not tried again for this meter.
                    meter.AddState = true;
                    HIS_DB.AddState = true;
                }
            }
            uint chNum = 0;
            fieldName.Append("[Time],");
            for (uint i = 0; i < num - 2; i++)
            {
                chNum = i + 1;
                fieldName.Append("[" + FIELD_CODE.DB + chNum + "]" + (chNum == meter.controlerHISData.HISDataTable.Columns.Count - 2 ? "" : ","));
            }

            //写入数据
            for (int i = 0; i < (meter.controlerHISData.HISDataTable.Rows.Count); i++)
            {
                data.Append("'" + Convert.ToDateTime(meter.controlerHISData.HISDataTable.Rows[i].ItemArray[1]).ToString() + "',");
                for (int j = 2; j < num; j++)
                {
                    data.Append(Convert.ToSingle(meter.controlerHISData.HISDataTable.Rows[i].ItemArray[2]) + (j == num - 1 ? "" : ","));
                }

                if (meter.controlerHISData.HISDataTable.Rows.Count != 0)
                {
                    // A new row is inserted only when this sample's channel (column 3) is the
                    // first channel of the read range, ChNumber - HisChlNum + 1; every other
                    // channel updates the row with the same Time. For example, ChNumber 8 and
                    // HisChlNum 4 give first channel 5. The first channel's sample must therefore
                    // be written before the others of the same timestamp.
                    if (Convert.ToInt16(meter.controlerHISData.HISDataTable.Rows[0].ItemArray[3]) == (meter.ModReadHis.ChNumber - meter.HisChlNum + 1))
                    {
                        // Inserts only the time and this channel's column, with the time cut to
                        // whole seconds; the value is placed in the SQL unquoted, as its default
                        // string form.
                        MyCom.CommandText = "Insert into [" + saveTblName + "] ([Time],[" + FIELD_CODE.DB + Convert.ToInt16(meter.controlerHISData.HISDataTable.Rows[0].ItemArray[3]) + "]) values ('" + Convert.ToDateTime(meter.controlerHISData.HISDataTable.Rows[0].ItemArray[1]).ToString("yyyy-MM-dd HH:mm:ss") + "'," + meter.controlerHISData.HISDataTable.Rows[0].ItemArray[2] + ") ";
                        MyCom.ExecuteNonQuery();
                        data.Clear();
                    }
                    else
                    {
                        // The update finds its row by the Time text to the second. Samples of one
                        // timestamp therefore meet in one row, which must already exist from the
                        // insert branch.
                        MyCom.CommandText = "update [" + saveTblName + "] set [" + FIELD_CODE.DB + Convert.ToInt16(meter.controlerHISData.HISDataTable.Rows[0].ItemArray[3]) + "] = " + meter.controlerHISData.HISDataTable.Rows[0].ItemArray[2] + " where [Time] = '" + Convert.ToDateTime(meter.controlerHISData.HISDataTable.Rows[0].ItemArray[1]).ToString("yyyy-MM-dd HH:mm:ss") + "';";
                        MyCom.ExecuteNonQuery();
                        data.Clear();
                    }
                }

                // Removing the row and stepping i back keeps i at 0, so each pass handles the
                // current front row, which is why the statements above read Rows[0]. Three rows
                // take three passes and leave the table empty.
                meter.controlerHISData.HISDataTable.Rows.RemoveAt(i);
                i--;
            }

            return true;
        }


        /// <summary>
        /// 批量添加数据，打开recordSet
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public bool InsertDataADO(Recordset rs, OleDbCommand MyCom, Meter meter, string saveTblName)
        {
            // The field list is the time field plus LastChlNO + 1 channel fields. For example,
            // LastChlNO 3 gives fieldsLength 6, arrays of length 5, Items[0] the time field and
            // Items[1..4] DB1 to DB4.
            int fieldsLength = meter.LastChlNO + 3;
            object[] Items = new object[fieldsLength - 1];
            Items[0] = FIELD_CODE.TIME_TEMP;
            object[] Values = new object[fieldsLength - 1];
            for (uint j = 0; j < (fieldsLength - 2); j++)
            {
                Items[j + 1] = FIELD_CODE.DB + (j + 1).ToString();
            }

            //判断是否需要修改表增加列

            if (File.Exists(meter.controlerInfo.MeterDBPath) && !meter.AddState)
            {
                StringBuilder tbl = new StringBuilder();

                tbl.Append("ALTER TABLE [" + saveTblName + "] ADD ");

                for (int i = 1; i <= (fieldsLength - 2); i++)
                {
                    tbl.Append("[" + FIELD_CODE.DB + i + "] real " + (i != (fieldsLength - 2) ? "," : ""));
                }
                try
                {
                    MyCom.CommandText = " " + tbl.ToString();
                    MyCom.ExecuteNonQuery();
                    meter.AddState = true;
                }
                catch
                {
                    meter.AddState = false;
                    HIS_DB.AddState = true;
                }
            }

            // Each call replaces m_Rs and m_Cn, instance fields of the singleton that the receive
            // threads of several meters share; the saves are synchronized, so each finishes with its
            // own recordset before the next opens one.
            if (!InitDbConnAndPara1(meter.controlerInfo.MeterDBPath, meter.controlerInfo.MeterDBName))
            {
                return false;
            }
            if (meter.controlerHISData.HISDataTable.Rows.Count != 0)
            {
                for (int i = 0; i < meter.controlerHISData.HISDataTable.Rows.Count; i++)
                {
                    // A row for the first channel of the read range (ChNumber - HisChlNum + 1)
                    // starts a new record, but only once AddState is true. The time goes in slot 0
                    // with milliseconds and the value in slot 1.
                    if (Convert.ToInt16(meter.controlerHISData.HISDataTable.Rows[i].ItemArray[3]) == (meter.ModReadHis.ChNumber - meter.HisChlNum + 1) && (meter.AddState))
                    {
                        Values[0] = Convert.ToDateTime(meter.controlerHISData.HISDataTable.Rows[i].ItemArray[1]).ToString("yyyy-MM-dd HH:mm:ss.fff");
                        Values[1] = Convert.ToSingle(meter.controlerHISData.HISDataTable.Rows[i].ItemArray[2]);
                        // Passing both the field list and the values to AddNew makes ADO post the
                        // new record at once, without a separate Update call.
                        m_Rs.AddNew(Items, Values);
                        // StartTime is set only for the first row seen while StartTimeRet is
                        // false; EndTime is overwritten by every row, so after the batch it holds
                        // the last row's time.
                        if (!meter.StartTimeRet)
                        {
                            meter.StartTime = Convert.ToDateTime(meter.controlerHISData.HISDataTable.Rows[i].ItemArray[1]).ToString("yyyy-MM-dd HH:mm:ss.fff");
                            meter.StartTimeRet = true;
                        }
                        meter.EndTime = Convert.ToDateTime(meter.controlerHISData.HISDataTable.Rows[i].ItemArray[1]).ToString("yyyy-MM-dd HH:mm:ss.fff");
                    }
                    else
                    {
                        if (!meter.StartTimeRet)
                        {
                            meter.StartTime = Convert.ToDateTime(meter.controlerHISData.HISDataTable.Rows[i].ItemArray[1]).ToString("yyyy-MM-dd HH:mm:ss.fff");
                            meter.StartTimeRet = true;
                        }
                        meter.EndTime = Convert.ToDateTime(meter.controlerHISData.HISDataTable.Rows[i].ItemArray[1]).ToString("yyyy-MM-dd HH:mm:ss.fff");
                        try
                        {
                            // Rows of other channels write into an existing record, so nothing is
                            // written while the recordset is empty.
                            if (m_Rs.RecordCount > 0)
                            {
                                // When the cursor sits at EOF, ChlNum goes back to 0, so the next
                                // Move lands on the first record again.
                                if (m_Rs.EOF)
                                {
                                    meter.ChlNum = 0;
                                }
                                Syslog.Instance.DriverLog(Syslog.LOG_LEVEL.NORMAL, "meter.ChlNum：" + meter.ChlNum);
                                // Moves ChlNum records forward from the first record; ChlNum is
                                // then incremented, so successive rows go to successive records.
                                // For example, ChlNum 2 places the cursor on the third record.
                                m_Rs.Move(meter.ChlNum, (int)BookmarkEnum.adBookmarkFirst);

                                meter.ChlNum++;
                                Values[Convert.ToInt16(meter.controlerHISData.HISDataTable.Rows[i].ItemArray[3])] = meter.controlerHISData.HISDataTable.Rows[i].ItemArray[2];
                                m_Rs.Update(Items[Convert.ToInt16(meter.controlerHISData.HISDataTable.Rows[i].ItemArray[3])], Values[Convert.ToInt16(meter.controlerHISData.HISDataTable.Rows[0].ItemArray[3])]);
                            }
                        }
                        catch
                        {
                            // If moving or updating throws, a first-channel row still starts a new
                            // record here, even when AddState is false; rows of other channels are
                            // only logged.
                            if (Convert.ToInt16(meter.controlerHISData.HISDataTable.Rows[i].ItemArray[3]) == (meter.ModReadHis.ChNumber - meter.HisChlNum + 1))
                            {
                                Values[0] = Convert.ToDateTime(meter.controlerHISData.HISDataTable.Rows[i].ItemArray[1]).ToString("yyyy-MM-dd HH:mm:ss.fff");
                                Values[1] = Convert.ToSingle(meter.controlerHISData.HISDataTable.Rows[i].ItemArray[2]);
                                m_Rs.AddNew(Items, Values);
                            }
                            Syslog.Instance.DriverLog(Syslog.LOG_LEVEL.NORMAL, "chucuo" + m_Rs.BOF.ToString() + m_Rs.EOF.ToString() + "数据个数：" + meter.controlerHISData.HISDataTable.Rows.Count);
                        }
                    }
                    // Same front-of-table consumption as in InsertHisData: each processed row is
                    // removed and i returns to 0.
                    meter.controlerHISData.HISDataTable.Rows.RemoveAt(i);
                    i--;
                }

            }
            GC.Collect();
            return true;
        }


        /// <summary>
        /// 批量添加数据
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public bool InsertData(OleDbCommand MyCom, Meter meter, string saveTblName)
        {
            try
            {
                // Uses the same field list as InsertDataADO, but here each table row carries a
                // whole record: column 1 is the time and columns 2 onward are the channel values.
                int fieldsLength = meter.LastChlNO + 3;
                object[] Items = new object[fieldsLength - 1];
                Items[0] = FIELD_CODE.TIME_TEMP;
                object[] Values = new object[fieldsLength - 1];
                for (uint j = 0; j < (fieldsLength - 2); j++)
                {
                    Items[j + 1] = FIELD_CODE.DB + (j + 1).ToString();
                }

                //判断是否需要修改表增加列

                if (File.Exists(meter.controlerInfo.MeterDBPath) && !meter.AddState)
                {
                    StringBuilder tbl = new StringBuilder();

                    tbl.Append("ALTER TABLE [" + saveTblName + "] ADD ");

                    for (int i = 1; i <= (fieldsLength - 2); i++)
                    {
                        tbl.Append("[" + FIELD_CODE.DB + i + "] real " + (i != (fieldsLength - 2) ? "," : ""));
                    }
                    try
                    {
                        MyCom.CommandText = " " + tbl.ToString();
                        MyCom.ExecuteNonQuery();
                        meter.AddState = true;
                    }
                    catch
                    {
                        // A failed ALTER leaves AddState false, so it is retried on the next call;
                        // unlike InsertDataADO, the rows are still added.
                        meter.AddState = false;
                        HIS_DB.AddState = true;
                    }
                }

                if (!InitDbConnAndPara1(meter.controlerInfo.MeterDBPath, meter.controlerInfo.MeterDBName))
                {
                    return false;
                }
                if (meter.controlerHISData.HISDataTable.Rows.Count != 0)
                {
                    for (int i = 0; i < meter.controlerHISData.HISDataTable.Rows.Count; i++)
                    {
                        // Values[j] is taken from ItemArray[j + 1], so the history table needs at
                        // least LastChlNO + 3 columns. A DBNull cell is skipped and its slot keeps
                        // the value set by the previous row of this call, or null for the first
                        // row.
                        for (uint j = 0; j < Values.Length; j++)
                        {
                            if (j == 0)
                            {
                                if (meter.controlerHISData.HISDataTable.Rows[i].ItemArray[j + 1] == DBNull.Value)
                                {
                                    continue;
                                }
                                Values[j] = Convert.ToDateTime(meter.controlerHISData.HISDataTable.Rows[i].ItemArray[j + 1]).ToString("yyyy-MM-dd HH:mm:ss.fff");
                            }
                            else
                            {
                                if (meter.controlerHISData.HISDataTable.Rows[i].ItemArray[j + 1] == DBNull.Value)
                                {
                                    continue;
                                }
                                Values[j] = Convert.ToSingle(meter.controlerHISData.HISDataTable.Rows[i].ItemArray[j + 1]);
                            }
                        }
                        // The record is posted with all fields at once, one record per table row.
                        m_Rs.AddNew(Items, Values);
                        if (!meter.StartTimeRet)
                        {
                            // In this method StartTime and EndTime use slash-separated dates with
                            // milliseconds.
                            meter.StartTime = Convert.ToDateTime(meter.controlerHISData.HISDataTable.Rows[i].ItemArray[1]).ToString("yyyy/MM/dd HH:mm:ss.fff");
                            meter.StartTimeRet = true;
                        }
                        meter.EndTime = Convert.ToDateTime(meter.controlerHISData.HISDataTable.Rows[i].ItemArray[1]).ToString("yyyy/MM/dd HH:mm:ss.fff");
                    }
                    // The next history read starts at the last time saved by this batch.
                    meter.ModReadHis.StartTime = meter.EndTime;
                    // The table is cleared only after every row has been added. If an exception
                    // stops the loop, the rows already posted stay in the table too.
                    meter.controlerHISData.HISDataTable.Clear();
                }
                return true;
            }
            catch
            {
                // Any exception, including a failure to open the connection or recordset, turns
                // into false; a failed ALTER is caught separately above.
                return false;
            }
        }
        /// <summary>
        /// 初始化数据库连接和参数
        /// </summary>
        /// <param name="strDbPath">连接数据库路径</param>
        /// <param name="FileName">插入数据表名称</param>
        /// <returns>成功返回true，失败返回false</returns>
        protected bool InitDbConnAndPara1(string strDbPath, string FileName)
        {
            try
            {
                // A new DataSave with Id 0 replaces the cached one on every open, before the
                // connection is attempted.
                m_DataSave = new DataSave();
                m_DataSave.Id = 0;
                OpenADODB(strDbPath, FileName);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// ADODB数据库连接初始化
        /// </summary>
        /// <param name="strDbPath">数据库连接路径</param>
        /// <param name="FileName">文件名称</param>
        protected void OpenADODB(string strDbPath, string FileName)
        {
            // FileName is used as the table name in the recordset query, not as a file.
            string strConn = HIS_DB.GetSqlConn(strDbPath);

            m_Cn = new ADODB.Connection();
            // The connection string is the HIS_DB string for the path with PassWord.Constr
            // appended, and it is opened with empty user and password arguments.
            m_Cn.ConnectionString = strConn + PassWord.Constr;
            m_Cn.Open(m_Cn.ConnectionString, "", "", (int)ADODB.ConnectOptionEnum.adConnectUnspecified);

            m_Rs = new ADODB.Recordset();
            // A keyset cursor with optimistic locking supports the RecordCount, EOF, Move and
            // Update calls used in InsertDataADO. The last argument, 1, is ADO's adCmdText, which
            // marks the source as SQL text.
            m_Rs.Open("select * from " + FileName, m_Cn, ADODB.CursorTypeEnum.adOpenKeyset, ADODB.LockTypeEnum.adLockOptimistic, 1);
        }
        protected void CloseADODB()
        {
            // Closes the recordset before its connection; both fields must have been set by
            // OpenADODB first.
            m_Rs.Close();
            m_Cn.Close();
        }


        /// <summary>
        /// InsertBatch 实时数据 存入数据库
        /// </summary>
        /// <param name="MyCom">数据库连接命令</param>
        /// <param name="saveTblName">数据表名</param>
        /// <param name="meter">设备参数</param>
        /// <returns></returns>
        public bool InsertRTData(OleDbCommand MyCom, string saveTblName, Meter meter)
        {
            try
            {
                int lastchlNo = 0;
                StringBuilder fieldName = new StringBuilder();
                StringBuilder data = new StringBuilder();
                if (meter.AIData != null)
                {
                    // Channel count is LastChlNO + 1. It stays 0 when AIData is null, so no
                    // channel columns or values go into the statements.
                    lastchlNo = meter.LastChlNO + 1;
                }

                //判断是否需要增加并添加列
                if (File.Exists(meter.controlerInfo.MeterDBPath) && !meter.AddState)
                {
                    StringBuilder tbl = new StringBuilder();

                    tbl.Append("ALTER TABLE [" + saveTblName + "] ADD ");

                    for (int i = 1; i <= lastchlNo; i++)
                    {
                        tbl.Append("[" + FIELD_CODE.DB + i + "] real " + (i != lastchlNo ? "," : ""));
                    }

                    MyCom.CommandText = " " + tbl.ToString();

                    MyCom.ExecuteNonQuery();
                    meter.AddState = true;
                }

                uint chNum = 0;
                fieldName.Append("[Time],");
                for (uint i = 0; i < lastchlNo; i++)
                {
                    chNum = i + 1;
                    // The closing bracket carries the comma for every column but the last. For
                    // example, 3 channels give [Time],[DB1],[DB2],[DB3].
                    fieldName.Append("[" + FIELD_CODE.DB + chNum + (chNum == lastchlNo ? "]" : "],"));
                }


                // The sample time is stored as quoted text to whole seconds, and the same string
                // sets StartTime once and EndTime every call.
                data.Append("'" + meter.DSaveTime.ToString("yyyy-MM-dd HH:mm:ss") + "',");
                if (!meter.StartTimeRet)
                {
                    meter.StartTime = meter.DSaveTime.ToString("yyyy-MM-dd HH:mm:ss");
                    meter.StartTimeRet = true;
                }
                meter.EndTime = meter.DSaveTime.ToString("yyyy-MM-dd HH:mm:ss");
                for (int i = 0; i < lastchlNo; i++)
                {
                    // Each value is rounded to its channel's DecimalPoint digits, for example
                    // 3.14159 with DecimalPoint 2 becomes 3.14. AIData must hold at least
                    // lastchlNo entries.
                    data.Append(Convert.ToSingle(meter.AIData[i].value).ToString("f" + meter.AIData[i].DecimalPoint) + (i == lastchlNo - 1 ? "" : ","));
                }

                // Produces one row per call, shaped like Insert into [table] ([Time],[DB1],[DB2])
                // values ('time',1.50,2.00).
                MyCom.CommandText = "Insert into [" + saveTblName + "] (" + fieldName.ToString() + ") values (" + data.ToString() + ")";
                MyCom.ExecuteNonQuery();
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion
        #region 添加数据库
        /// <summary>
        /// 添加数据库信息
        /// </summary>
        /// <param name="modProMain">方案表数据</param>
        /// <param name="tempProPath">创建的临时方案文件夹</param>
        /// <param name="meterPath">实际创建方案文件夹</param>
        /// <returns></returns>
        protected bool AddProjectTemp(ModProjectMain modProMain, ref string tempProPath, ref string meterPath)
        {
            int proMainId_HIS = 0;
            int proMainId_Pro = 0;
            string meterDiscPath = string.Empty;//硬盘上的绝对路径
            // Creates the temporary folder, its key file and project config database, and fills
            // proMainId_Pro with the id of the new project row.
            if (!AddProjectMain(modProMain, ref proMainId_HIS, ref proMainId_Pro, ref tempProPath))
            {
                return false;
            }

            // Picks the first numbered meter subfolder that does not exist yet inside the new
            // temporary folder.
            if (!GetProjectDBPath(tempProPath, ref meterPath, ref meterDiscPath))//获取数据库路径
            {
                return false;
            }

            //判断meterPath路径是否存在
            if (!Directory.Exists(meterPath))
            {
                Directory.CreateDirectory(meterPath);
            }
            else
            {
                // GetProjectDBPath returns true only after finding a free name, so this branch
                // covers a folder that appears between that check and this one.
                return false;
            }
            //添加方案数据库
            if (!AddProjectDB(proMainId_Pro, tempProPath + HIS_DB.PROJECT_CONFIG_PATH, meterPath, meterDiscPath))
            {
                return false;
            }
            //创建成功之后修改临时方案的状态为启用
            BllProjectMain.Instance().UpdateStateById(HIS_DB.GetSqlConn(tempProPath + HIS_DB.PROJECT_CONFIG_PATH), proMainId_Pro, STATE.ENABLE);
            return true;
        }

        /// <summary>
        /// 添加方案表数据
        /// </summary>
        /// <param name="modProMain">方案表数据</param>
        /// <param name="iProMainId_HIS">im配置的方案Id</param>
        /// <param name="iProMainId_Pro">实时的方案Id</param>
        /// <returns></returns>
        protected bool AddProjectMain(ModProjectMain modProMain, ref int iProMainId_HIS, ref int iProMainId_Pro, ref string tempProPath)
        {
            //创建临时方案

            if (!GetTempProjectPath(m_AppPara.DefProjectPath, ref tempProPath))//获取数据库路径
            {
                return false;
            }

            // An existing folder, shared key file or config database at the new path makes setup
            // stop rather than reuse it.
            if (!Directory.Exists(tempProPath))
            {
                Directory.CreateDirectory(tempProPath);
            }
            else
            {
                return false;
            }
            //产生共享内存文件
            string sharePath = tempProPath + HIS_DB.SHM_PROJECT_TEMP_PATH;
            string proConfigDBPath = tempProPath + HIS_DB.PROJECT_CONFIG_PATH;
            if (File.Exists(sharePath))
            {
                return false;
            }

            if (File.Exists(proConfigDBPath))
            {
                return false;
            }
            {
                modProMain.ProName = HIS_DB.DEF_PROJECT_TEMP_FILE;
                modProMain.CreateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                modProMain.ModifyTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                // The ShmKey is a random check code of KEY_HIS.RANDOM_PROJECT_LENGTH characters;
                // it is written into the XML key file and also stored in the project row.
                modProMain.ShmKey = CharDeal.GenerateCheckCode(KEY_HIS.RANDOM_PROJECT_LENGTH);//共享数据库查询关键节点
                modProMain.State = STATE.NOT_ENABLE;
                modProMain.ShmPath = tempProPath;
                // The key file is written before the database copy, so a later failure can leave
                // the folder with only this file.
                CreatXmlFile(modProMain.ShmKey, sharePath, modProMain.CreateTime, modProMain.ModifyTime);


                //复制业务数据库db file
                CopyProConfigDBToFile(proConfigDBPath, true);
                //添加Im数据至数据库
                if (!BllProjectMain.Instance().AddNoReturn(HIS_DB.GetSqlConn(proConfigDBPath), modProMain))
                {
                    return false;
                }


                //添加实时数据至数据库
                iProMainId_Pro = BllProjectMain.Instance().GetMaxId(HIS_DB.GetSqlConn(proConfigDBPath));
                return true;
            }
        }

        /// <summary>
        /// 添加方案库
        /// </summary>
        /// <param name="iProMainId_Pro">实时数据库方案Id</param>
        /// <param name="proConfigDBPath">实时数据库路径</param>
        /// <param name="meterPath">实时转存文件路径</param>
        /// <returns></returns>
        protected bool AddProjectDB(int iProMainId_Pro, string proConfigDBPath, string meterPath, string meterDiscPath)
        {
            try
            {

                //添加方案数据库信息
                ModProjectDB modProDB = new ModProjectDB();
                modProDB.ProjectMainId = iProMainId_Pro;
                // meterDiscPath always begins with a backslash from GetProjectDBPath, so IndexOf
                // returns 0 and DBName is the whole string. For example, a disc path of backslash,
                // METER_CODE and 001 gives the same name.
                modProDB.DBName = meterDiscPath.Substring(meterDiscPath.IndexOf("\\"));
                // DBDiscPath stays relative to the project folder, while DBAbsPath includes the
                // full folder path passed in as meterPath.
                modProDB.DBDiscPath = meterDiscPath + HIS_DB.METER_CONFIG_PATH;
                modProDB.DBAbsPath = meterPath + HIS_DB.METER_CONFIG_PATH;
                modProDB.DBKey = CharDeal.GenerateCheckCode(KEY_HIS.RANDOM_METER_LENGTH);
                modProDB.DBType = (short)METER_CFG_STATE.METER_CFG;
                modProDB.CreateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                modProDB.DBCreateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                modProDB.ModifyTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                modProDB.DBState = (short)STATE.ENABLE;
                // The row is added before the key file and database copy, so a failure in either
                // leaves the row in place while the method returns false.
                BllProjectDB.Instance().Add(HIS_DB.GetSqlConn(proConfigDBPath), modProDB);


                //创建共享内存
                CreatXmlFile(modProDB.DBKey, meterPath + HIS_DB.DEF_SHJ_METER_PATH, modProDB.CreateTime, modProDB.ModifyTime);
                //复制数据库file
                CopyMeterConfigToFile(meterPath + HIS_DB.METER_CONFIG_PATH, true);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取方案库路径
        /// </summary>
        /// <param name="mainProPath">方案文件夹路径</param>
        /// <param name="meterPath">实际方案文件夹路径</param>
        /// <param name="meterDiscPath">硬盘上方案文件夹绝对路径</param>
        /// <returns>成功返回true，失败返回false</returns>
        public static bool GetProjectDBPath(string mainProPath, ref string meterPath, ref string meterDiscPath)
        {

            // Tries the METER_CODE prefix with 001, 002 and so on, padded to three digits. If 001
            // and 002 exist, the loop stops at 003 with iNum at 4.
            int iNum = 1;
            do
            {
                meterDiscPath = "\\" + HIS_DB.METER_CODE + iNum.ToString().PadLeft(3, '0');
                meterPath = mainProPath + meterDiscPath;
                iNum++;
            } while (Directory.Exists(meterPath) && iNum < 1000);

            // Hitting the limit means every name tried was taken, and meterPath is left at the
            // last candidate.
            if (iNum >= 1000)
            {
                return false;
            }
            return true;
        }



        /// <summary>
        /// 获取临时文件夹路径
        /// </summary>
        /// <param name="mainTempProPath">文件夹路径</param>
        /// <param name="tempProPath">临时文件夹路径</param>
        /// <returns>成功返回true，失败返回false</returns>
        public static bool GetTempProjectPath(string mainTempProPath, ref string tempProPath)
        {
            int iNum = 0;
            do
            {
                // The first candidate is C1His, then C1His1, C1His2 and so on, up to 100 tries.
                tempProPath = mainTempProPath + "\\C1His" + (iNum > 0 ? iNum.ToString() : "");
                iNum++;
                // Each try waits 50 ms, so using up all 100 names takes about five seconds.
                Thread.Sleep(50);
            } while (Directory.Exists(tempProPath) && iNum < 100);

            if (iNum >= 100)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 创建验证的xml配置文件
        /// </summary>
        /// <param name="ShmKey">密钥</param>
        /// <param name="FilePath">文件路径</param>
        public static void CreatXmlFile(string ShmKey, string FilePath, string CreatTime, string ModifyTime)
        {
            // Builds a root element with three children holding the key, the creation time and the
            // modification time, with no XML declaration.
            XmlDocument xmldocument = new XmlDocument();    // 创建XmlDcument对象
            XmlElement xmlRe = xmldocument.CreateElement(SHM_XML_NODE.CONFIG);  // 创建根节点
            xmldocument.AppendChild(xmlRe);

            XmlElement xmlE_Key = xmldocument.CreateElement(SHM_XML_NODE.SHM_KEY);  // 创建Key节点
            xmlE_Key.InnerText = ShmKey;
            xmlRe.AppendChild(xmlE_Key);

            XmlElement XmlE_CTime = xmldocument.CreateElement(SHM_XML_NODE.CREATE_TIME);    //创建创建时间节点
            XmlE_CTime.InnerText = CreatTime;
            xmlRe.AppendChild(XmlE_CTime);

            XmlElement XmlE_MTime = xmldocument.CreateElement(SHM_XML_NODE.MODIFY_TIME);    //创建修改时间节点
            XmlE_MTime.InnerText = ModifyTime;
            xmlRe.AppendChild(XmlE_MTime);

            // Save creates the file or replaces an existing one at FilePath.
            xmldocument.Save(FilePath);
        }

        /// <summary>
        /// 获取pid文件默认驱动器
        /// </summary>
        private string DirStartup()
        {
            // A startup folder of three characters or fewer, such as a drive root like C:\, is cut
            // to its first two characters, C:, so the separator is not doubled when a path is
            // appended.
            string strPath = Application.StartupPath;
            if (!(strPath.ToString().Length > 3))
            {
                strPath = strPath.Substring(0, 2);
            }
            return strPath;
        }
        /// <summary>
        /// 复制pid文件夹下的数据库db文件到方案文件夹并设置存在同名文件则进行覆盖
        /// </summary>
        /// <param name="TargetFile">目标文件</param>
        /// <param name="isOverWrite"> 存在同名文件则进行覆盖</param>
        public static void CopyProConfigDBToFile(string TargetFile, bool isOverWrite)
        {
            string strPath = Application.StartupPath;
            if (!(strPath.ToString().Length > 3))
            {
                strPath = strPath.Substring(0, 2);
            }
            // Source is the startup folder plus DB_TP_PATH and the project config file name;
            // File.Copy throws if the source is missing, or if the target exists and isOverWrite
            // is false.
            string strSource = strPath + HIS_DB.DB_TP_PATH + HIS_DB.PROJECT_CONFIG_PATH;
            File.Copy(strSource, TargetFile, isOverWrite);

        }


        /// <summary>
        /// 复制pid文件夹下的方案配置数据库文件到方案文件夹
        /// </summary>
        /// <param name="TargetFile">目标文件</param>
        /// <param name="isOverWrite">存在同名文件则进行覆盖</param>
        public static void CopyMeterConfigToFile(string TargetFile, bool isOverWrite)
        {
            string strPath = Application.StartupPath;
            if (!(strPath.ToString().Length > 3))
            {
                strPath = strPath.Substring(0, 2);
            }
            // Same startup-folder rule as CopyProConfigDBToFile, but it copies the meter config
            // template.
            string strSource = strPath + HIS_DB.DB_TP_PATH + HIS_DB.METER_CONFIG_PATH;
            File.Copy(strSource, TargetFile, isOverWrite);
        }

        /// <summary>
        /// 添加方案配置库信息
        /// </summary>
        /// <param name="meterPath"></param>
        /// <param name="modMeDB"></param>
        /// <returns></returns>
        protected bool AddMeterDBInfo(string meterPath, ModMeDBInfo modMeDB)
        {
            string meterDBName = string.Empty;
            string meterDBAbsPath = string.Empty;
            string meterDBDiscPath = string.Empty;
            try
            {
                //获取数据库路径
                if (!GetMeterDBPath(meterPath, ref meterDBAbsPath, ref meterDBDiscPath, ref meterDBName))
                {
                    return false;
                }
                //复制数据库file
                CopyMeterDBToFile(meterDBAbsPath, true);

                // The info row is first stored as NOT_ENABLE, and its id is read back as the
                // highest id after the insert.
                modMeDB.DBName = meterDBName;
                modMeDB.DBKey = CharDeal.GenerateCheckCode(KEY_HIS.RANDOM_METER_DB_LENGTH);
                modMeDB.DBAbsPath = meterDBAbsPath;
                modMeDB.DBDiscPath = meterDBDiscPath;
                modMeDB.DBState = (short)STATE.NOT_ENABLE;
                // The row goes into the meter config database of meterPath, while the key is
                // written into the newly copied data database.
                BllMeDBInfo.Instance().AddNoReturn(HIS_DB.GetSqlConn(meterPath + HIS_DB.METER_CONFIG_PATH), modMeDB);
                modMeDB.Id = BllMeDBInfo.Instance().GetMaxID(HIS_DB.GetSqlConn(meterPath + HIS_DB.METER_CONFIG_PATH));

                //添加Key到转存方案数据库
                ModDBKey modKey = new ModDBKey();
                modKey.Id = 0;//主键
                modKey.KeyCode = modMeDB.DBKey;
                modKey.CreateTime = DateTime.Now;
                // Storing the same DBKey in the data database's key table ties that file to its
                // info row.
                BllDBKey.Instance().AddNoReturn(HIS_DB.GetSqlConn(meterDBAbsPath), modKey);
                //添加成功启用
                modMeDB.DBState = (short)STATE.ENABLE;
                // The row is switched to ENABLE only after the key is stored. A failure before
                // this point leaves it NOT_ENABLE and returns false.
                BllMeDBInfo.Instance().Update(HIS_DB.GetSqlConn(meterPath + HIS_DB.METER_CONFIG_PATH), modMeDB);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 复制pid文件夹下的方案数据库文件到方案文件夹
        /// </summary>
        /// <param name="TargetFile">目标文件</param>
        /// <param name="isOverWrite">存在同名文件则进行覆盖</param>
        public static void CopyMeterDBToFile(string TargetFile, bool isOverWrite)
        {
            string strPath = Application.StartupPath;
            if (!(strPath.ToString().Length > 3))
            {
                strPath = strPath.Substring(0, 2);
            }
            string strSource = strPath + HIS_DB.DB_TP_PATH + HIS_DB.METER_DB_PATH;
            File.Copy(strSource, TargetFile, isOverWrite);
        }

        /// <summary>
        /// 获取转存数据库的绝对路径和硬盘路径
        /// </summary>
        /// <param name="mainMeterPath">方案文件夹路径</param>
        /// <param name="meterDBPath">数据库绝对路径</param>
        /// <param name="meterDBDiscPath">数据库硬盘路径</param>
        /// <param name="meterDBName">数据库名</param>
        /// <returns></returns>
        public static bool GetMeterDBPath(string mainMeterPath, ref string meterDBPath, ref string meterDBDiscPath, ref string meterDBName)
        {

            int iNum = 1;
            do
            {
                // Names use the HIS_METER_DB_CODE prefix and a four-digit number, 0001 to 9999,
                // each with the FILE_BACK.MDB extension.
                meterDBName = HIS_DB.HIS_METER_DB_CODE + iNum.ToString().PadLeft(4, '0');
                meterDBDiscPath = "\\" + meterDBName + FILE_BACK.MDB;
                meterDBPath = mainMeterPath + meterDBDiscPath;
                iNum++;
            } while (Directory.Exists(meterDBPath) && iNum < 10000);

            if (iNum >= 10000)
            {
                return false;
            }
            return true;
        }

        #endregion


        /// <summary>
        /// 转义SQL文本中的单引号
        /// </summary>
        /// <param name="value">文本值</param>
        /// <returns>可放入单引号内的文本</returns>
        private static string SqlText(object value)
        {
            // Doubles each single quote so the text can sit inside a quoted SQL literal; for
            // example it's becomes it''s. A null value becomes an empty string.
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// 保存操作日志
        /// </summary>
        /// <param name="MyCom">数据库连接命令</param>
        /// <param name="meter">设备参数</param>
        /// <param name="saveTblName">数据表名</param>
        /// <param name="operationInfo">操作日志对象</param>
        /// <returns>成功返回true，失败返回false</returns>
        public bool SaveOpeInfoData(OleDbCommand MyCom, Device.Meter meter, string saveTblName, ModOperationInfo operationInfo)
        {
            StringBuilder fieldName = new StringBuilder();
            StringBuilder data = new StringBuilder();

            //判断是否需要增加并添加列
            if (File.Exists(meter.controlerInfo.MeterDBPath) && !meter.OperationAddState)
            {
                // A failed ALTER is treated like a successful one, so the flag is set either way
                // and the ALTER is tried only once per meter.
                try
                {
                    StringBuilder tbl = new StringBuilder();

                    tbl.Append("ALTER TABLE [" + saveTblName + "] ADD ");

                    tbl.Append("[Info] varchar(50)");

                    MyCom.CommandText = " " + tbl.ToString();

                    MyCom.ExecuteNonQuery();
                    meter.OperationAddState = true;
                }
                catch
                {
                    meter.OperationAddState = true;
                }
            }

            fieldName.Append("[Time],");
            fieldName.Append("[Info]");


            // Time and Info are both written as quoted text with quotes escaped; errors from
            // ExecuteNonQuery are not caught and reach the caller.
            data.Append("'" + SqlText(operationInfo.operationTime) + "',");
            data.Append("'" + SqlText(operationInfo.operationInfo) + "'");

            MyCom.CommandText = "Insert into [" + saveTblName + "] (" + fieldName.ToString() + ") values (" + data.ToString() + ")";
            MyCom.ExecuteNonQuery();
            return true;
        }


        /// <summary>
        /// 保存报警关键字
        /// </summary>
        /// <param name="MyCom">数据库连接命令</param>
        /// <param name="meter">设备参数</param>
        /// <param name="saveTblName">数据表名</param>
        /// <param name="alarmInfo">报警关键字对象</param>
        /// <returns>成功返回true，失败返回false</returns>
        public bool SaveAlarmInfoData(OleDbCommand MyCom, Device.Meter meter, string saveTblName, ModAlarmInfo alarmInfo)
        {
            StringBuilder fieldName = new StringBuilder();
            StringBuilder data = new StringBuilder();

            //判断是否需要增加并添加列
            if (File.Exists(meter.controlerInfo.MeterDBPath) && !meter.AlarmAddState)
            {
                try
                {
                    StringBuilder tbl = new StringBuilder();

                    tbl.Append("ALTER TABLE [" + saveTblName + "] ADD ");

                    // Adds four text columns of up to 50 characters in one statement, marked done
                    // whether it succeeds or throws.
                    tbl.Append("[AlarmType] varchar(50),[CancelTime] varchar(50),[Tag] varchar(50),[CancelAlarmType] varchar(50)");

                    MyCom.CommandText = " " + tbl.ToString();

                    MyCom.ExecuteNonQuery();
                    meter.AlarmAddState = true;
                }
                catch
                {
                    meter.AlarmAddState = true;
                }
            }

            fieldName.Append("[Time],");
            fieldName.Append("[AlarmType],");
            fieldName.Append("[CancelTime],");
            fieldName.Append("[Tag],");
            fieldName.Append("[CancelAlarmType]");


            // All five alarm fields go in as quoted text; the time is stored as text rather than
            // as a date value.
            data.Append("'" + SqlText(alarmInfo.alarmTime) + "',");
            data.Append("'" + SqlText(alarmInfo.alarmType) + "',");
            data.Append("'" + SqlText(alarmInfo.cancelAlarmTime) + "',");
            data.Append("'" + SqlText(alarmInfo.tag) + "',");
            data.Append("'" + SqlText(alarmInfo.cancelAlarmType) + "'");

            MyCom.CommandText = "Insert into [" + saveTblName + "] (" + fieldName.ToString() + ") values (" + data.ToString() + ")";
            MyCom.ExecuteNonQuery();

            return true;
        }

        /// <summary>
        /// 保存断电恢复
        /// </summary>
        /// <param name="MyCom">数据库连接命令</param>
        /// <param name="meter">设备参数</param>
        /// <param name="saveTblName">数据表名</param>
        /// <param name="powerDownInfo">断电恢复对象</param>
        /// <returns>成功返回true，失败返回false</returns>
        public bool SavePowerDownInfoData(OleDbCommand MyCom, Device.Meter meter, string saveTblName, ModPowerDownInfo powerDownInfo)
        {
            StringBuilder fieldName = new StringBuilder();
            StringBuilder data = new StringBuilder();

            //判断是否需要增加并添加列
            if (File.Exists(meter.controlerInfo.MeterDBPath) && !meter.PowerDownAddState)
            {
                try
                {
                    StringBuilder tbl = new StringBuilder();

                    tbl.Append("ALTER TABLE [" + saveTblName + "] ADD ");

                    // Only the power-up time column is added; the power-down time goes into the
                    // Time column.
                    tbl.Append("[UpTime] varchar(50)");

                    MyCom.CommandText = " " + tbl.ToString();

                    MyCom.ExecuteNonQuery();
                    meter.PowerDownAddState = true;
                }
                catch
                {
                    // The flag is set even when the ALTER fails, so it is never retried for this
                    // meter.
                    meter.PowerDownAddState = true;
                }
            }

            fieldName.Append("[Time],");
            fieldName.Append("[UpTime]");


            data.Append("'" + SqlText(powerDownInfo.powerDownTime) + "',");
            data.Append("'" + SqlText(powerDownInfo.powerUpTime) + "'");

            MyCom.CommandText = "Insert into [" + saveTblName + "] (" + fieldName.ToString() + ") values (" + data.ToString() + ")";
            MyCom.ExecuteNonQuery();

            return true;
        }

        /// <summary>
        /// 保存累计值小时报表
        /// </summary>
        /// <param name="MyCom">数据库连接命令</param>
        /// <param name="meter">设备参数</param>
        /// <param name="saveTblName">数据表名</param>
        /// <param name="mdCumulateReport">累计值小时报表对象</param>
        /// <returns>成功返回true，失败返回false</returns>
        public bool SaveCumulateHourData(OleDbCommand MyCom, Device.Meter meter, string saveTblName, ModCumulateReport mdCumulateReport)
        {
            StringBuilder fieldName = new StringBuilder();
            StringBuilder data = new StringBuilder();

            //判断是否需要增加并添加列
            if (File.Exists(meter.controlerInfo.MeterDBPath) && !meter.CumulationAddState)
            {
                try
                {
                    StringBuilder tbl = new StringBuilder();

                    tbl.Append("ALTER TABLE [" + saveTblName + "] ADD ");

                    // ChanNo is numeric while the report value, type and kind are text of up to 50
                    // characters.
                    tbl.Append("[ChanNo] real,[ReportValue] varchar(50),[ReportType] varchar(50),[ReportKind] varchar(50)");

                    MyCom.CommandText = " " + tbl.ToString();

                    MyCom.ExecuteNonQuery();
                    meter.CumulationAddState = true;
                }
                catch
                {
                    meter.CumulationAddState = true;
                }
            }

            fieldName.Append("[Time],");
            fieldName.Append("[ChanNo],");
            fieldName.Append("[ReportValue],");
            fieldName.Append("[ReportType],");
            fieldName.Append("[ReportKind]");


            data.Append("'" + SqlText(mdCumulateReport.reportTime) + "',");
            // The channel number is written unquoted, since its column is real; the other report
            // fields are quoted and escaped.
            data.Append(mdCumulateReport.chanNO + ",");
            data.Append("'" + SqlText(mdCumulateReport.reportValue) + "',");
            data.Append("'" + SqlText(mdCumulateReport.reportType) + "',");
            data.Append("'" + SqlText(mdCumulateReport.reportKind) + "'");

            MyCom.CommandText = "Insert into [" + saveTblName + "] (" + fieldName.ToString() + ") values (" + data.ToString() + ")";
            MyCom.ExecuteNonQuery();

            return true;
        }

    }
}
