/*
 * Prepares storage for a meter reading session: it loads the configured controllers, attaches each
 * controller's read-history record, and then creates or reuses .mdb database files copied from a
 * template for history, real-time and info data. Each new database is registered in the meter
 * folder's config database. The calls depend on order: GetAllMeters fills meterList,
 * GetReadHisInfo pairs meterList with the rows of the same DataTable by index and sets ModReadHis,
 * and CreatDB then reads ModReadHis and the XMLConfig enable flags. The save methods hand work to
 * the MeterDBSave singleton. GetStartTime and GetEndTime read the first and last Time value of a
 * table.
 */
using System;
using System.Data;
using System.Collections.Generic;
using General;
using Device;
using Model.DB.ProjectCfg;

namespace DBAccess
{
    /// <summary>
    /// 仪表路由
    /// </summary>
    public class MeterStrategy : IDBAdapter
    {
        /// <summary>
        /// These selection arguments are passed unchanged to GetSelectList on every call, and
        /// nothing in this class changes them.
        /// </summary>
        int top = 0;
        string col = "*";
        string where = "";

        /// <summary>
        /// 获取所有控制器信息
        /// </summary>
        /// <returns></returns>
        public bool GetAllMeters(string proPath, string HisConfigPath, ref List<Meter> meterList, DataTable dt) 
        {
            // The same DataTable is passed in, so that the query and GetReadHisInfo can later pair
            // its rows with meterList by position.
            List<Model.Meter.DeviceInfo> sch = Bll.Base.MeterCfg.BllViewModMeterInfo.Instance().GetSelectList(proPath,
                HisConfigPath, this.top, this.col, this.where, "id", dt);
            MeterInfoAdapter adapter = new MeterInfoAdapter();
            //创建控制器
            foreach (Model.Meter.DeviceInfo info in sch)
            {
                // The returned device is not used here, and meterList is changed only through the
                // adapter.
                Meter device = adapter.AddNewControler(meterList, info);
            }
            // Always returns true, because this method has no failure path of its own.
            return true;
        }

        /// <summary>
        /// 获取所有仪表读取记录信息
        /// </summary>
        /// <param name="proPath"></param>
        /// <param name="meterList"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public bool GetReadHisInfo(string proPath, List<Meter> meterList, DataTable dt)
        {
            // Each read-history record is matched against the rows of dt, which must line up
            // index-for-index with meterList.
            List<ModReadHis> hisList = Bll.ProjectCfg.BllReadHis.Instance().ListReadInfo(
                Model.DB.HIS_DB.GetSqlConn(proPath), dt);
            foreach (ModReadHis modHis in hisList)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Both ids go through Convert.ToInt16, which throws OverflowException for
                    // values outside -32768..32767.
                    if (Convert.ToInt16(dt.Rows[i]["Id"]) == Convert.ToInt16(modHis.RecID))
                    {
                        meterList[i].ModReadHis = modHis;
                        // This is the number of channels still to read. For example, ChNumber 8
                        // and CurrentChl 3 give HisChlNum 5.
                        meterList[i].HisChlNum = meterList[i].ModReadHis.ChNumber - modHis.CurrentChl;
                        if (meterList[i].ModReadHis.Percent == 100)
                        {
                            // A meter whose reading is complete (Percent 100) is removed from both
                            // lists at the same index, so they stay aligned for later records.
                            meterList.RemoveAt(i);
                            dt.Rows.RemoveAt(i);
                        }
                        // Only the first matching row is used for each history record.
                        break;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 若仪表没有相应的数据库则创建
        /// </summary>
        /// <param name="StartUp">启动路径</param>
        /// <param name="proPath">项目路径</param>
        /// <returns></returns>
        public bool CreatDB(string StartUp, string proPath, List<Meter> meterList)
        {
            // These locals are shared by all branches and all loop passes, so each branch reads
            // whatever path and name an earlier branch or meter left in them.
            string meterDBName = string.Empty; string meterDBPath = string.Empty;
            string meterDBDiscPath = string.Empty; string recordDBName = string.Empty;
            for (int i = 0; i < meterList.Count; i++)
            {
                // A null MeterDBPath becomes an empty string, so the file names below are built
                // relative to the working directory.
                string mainMeterPath = meterList[i].controlerInfo.MeterDBPath??"";
                //历史--------------------------------------
                if (XMLConfig.Instance.controlerPara.HISCommEnable == 1)
                {
                    // ReadState 0 means a fresh read: the next free numbered history file is
                    // created from the template.
                    if (meterList[i].ModReadHis.ReadState == 0)//readState为0，重新读取
                    {
                        // Returning false stops the whole loop, so meters already handled keep
                        // their new databases.
                        if (!MeterStrategy.GetMeterDBPath(mainMeterPath, ref meterDBPath, ref meterDBDiscPath, ref meterDBName))
                        {
                            return false;
                        }
                        // Overwrite is true, but the chosen name is one that did not exist when it
                        // was picked.
                        CopyMeterDBToFile(StartUp, meterDBPath, true);
                    }
                    else//如果不为0，表示需要增读记录
                    {
                        // For an incremental read, the latest existing numbered file is reused
                        // instead of making a new one. GetRecordName takes its arguments by value,
                        // so only its return value is used here.
                        meterDBName = this.GetRecordName(mainMeterPath, meterDBPath, meterDBDiscPath, meterDBName, recordDBName);
                        // The path is rebuilt from the returned name. If the 10000 limit is
                        // reached, the name is empty.
                        meterDBDiscPath = "\\" + meterDBName + Model.DB.FILE_BACK.MDB;
                        meterDBPath = mainMeterPath + meterDBDiscPath;
                    }
                    meterList[i].controlerInfo.MeterDBPath = meterDBPath;
                    meterList[i].controlerInfo.MeterDBName = meterDBName;
                    meterList[i].controlerInfo.ProPath = proPath;
                    // Registers the history database with DBState 1, and sets the meter's
                    // MeDBInfoId to the newest config row.
                    AddMeterDBInfo(mainMeterPath, meterDBName, meterDBPath, meterDBDiscPath, meterList[i]);
                }

                // When both history and real-time are enabled, this branch runs second and
                // overwrites the meter's MeterDBPath, MeterDBName and MeDBInfoId.
                if (XMLConfig.Instance.controlerPara.RTCommEnable == 1)//实时--------------------------------------
                {
                    // Each run picks a new numbered real-time file. The lookup uses
                    // RT_METER_DB_CODE, so it never collides with history files.
                    if (!MeterStrategy.GetRTMeterDBPath(mainMeterPath, ref meterDBPath, ref meterDBDiscPath, ref meterDBName))
                    {
                        return false;
                    }
                    CopyMeterDBToFile(StartUp, meterDBPath, true);
                    meterList[i].controlerInfo.MeterDBPath = meterDBPath;
                    meterList[i].controlerInfo.MeterDBName = meterDBName;
                    meterList[i].controlerInfo.ProPath = proPath;
                    // Real-time databases are registered with DBState 2.
                    AddRTMeterDBInfo(mainMeterPath, meterDBName, meterDBPath, meterDBDiscPath, meterList[i]);
                }

                // The info database has one fixed file name per meter folder. The alarm,
                // operation, power-off and cumulation tables below all live inside it.
                if (XMLConfig.Instance.controlerPara.InfoCommEnable == 1)//信息--------------------------------------
                {
                    bool IsNew = false;
                    if (!MeterStrategy.GetInfoMeterDBPath(mainMeterPath, ref meterDBPath, ref meterDBDiscPath, ref meterDBName))
                    {
                        return false;
                    }
                    meterList[i].controlerInfo.MeterDBPath = meterDBPath;
                    meterList[i].controlerInfo.MeterDBName = meterDBName;
                    // An existing info database is kept. Only a newly copied one gets a key row,
                    // so the key is written once.
                    if (!System.IO.File.Exists(meterDBPath))//信息库不存在则创建
                    {
                        CopyMeterDBToFile(StartUp, meterDBPath, true);
                        IsNew = true;
                    }
                    if (IsNew)
                    {
                        InsertDBKey(meterList[i].controlerInfo.MeterDBPath);
                    }
                    //Alarm
                    if (meterList[i].ModReadHis.ReadAlarm)
                    {
                        // This overwrites the local meterDBPath and meterDBName, but
                        // meterDBDiscPath is passed by value and stays the info file's path. The
                        // checks below use controlerInfo.MeterDBPath, which still points to the
                        // info database.
                        MeterStrategy.GetAlarmMeterDBPath(mainMeterPath, ref meterDBPath, meterDBDiscPath, ref meterDBName);
                        //检查历史库中是否存在
                        if (Bll.MeterCfg.BllPubOperate.Instance().GetDBName(Model.DB.HIS_DB.GetSqlConn(meterList[i].controlerInfo.MeterDBPath), meterDBName) > 0)
                        {
                            //存在先删除
                            Bll.MeterCfg.BllPubOperate.Instance().DeleteMeterDB(
                                Model.DB.HIS_DB.GetSqlConn(meterList[i].controlerInfo.MeterDBPath), meterDBName);
                        }

                        //无则重建
                        meterList[i].controlerInfo.AlarmMeterDBName = meterDBName;
                        meterList[i].controlerInfo.ProPath = proPath;
                        // The alarm store is registered with the info database's path, and
                        // MeDBInfoId moves to this new config row.
                        AddRTMeterDBInfo(mainMeterPath, meterDBName, meterList[i].controlerInfo.MeterDBPath, meterDBDiscPath, meterList[i]);
                        // Any earlier alarm table was dropped just above, so each run starts with
                        // an empty table.
                        Bll.MeterCfg.BllPubOperate.Instance().CreateMeterDBTbl(Model.DB.HIS_DB.GetSqlConn(meterList[i].controlerInfo.MeterDBPath),
                            0, meterDBName);
                    }
                    //Operation
                    if (meterList[i].ModReadHis.ReadLog)
                    {
                        // This uses the same drop-register-recreate steps as the alarm block, but
                        // for the operation log.
                        MeterStrategy.GetOperationMeterDBPath(mainMeterPath, ref meterDBPath, meterDBDiscPath, ref meterDBName);
                        //检查历史库中是否存在
                        if (Bll.MeterCfg.BllPubOperate.Instance().GetDBName(Model.DB.HIS_DB.GetSqlConn(meterList[i].controlerInfo.MeterDBPath), meterDBName) > 0)
                        {
                            //存在先删除
                            Bll.MeterCfg.BllPubOperate.Instance().DeleteMeterDB(
                                Model.DB.HIS_DB.GetSqlConn(meterList[i].controlerInfo.MeterDBPath), meterDBName);
                        }

                        //无则重建
                        meterList[i].controlerInfo.OperationMeterDBName = meterDBName;
                        meterList[i].controlerInfo.ProPath = proPath;
                        AddRTMeterDBInfo(mainMeterPath, meterDBName, meterList[i].controlerInfo.MeterDBPath, meterDBDiscPath, meterList[i]);
                        Bll.MeterCfg.BllPubOperate.Instance().CreateMeterDBTbl(Model.DB.HIS_DB.GetSqlConn(meterList[i].controlerInfo.MeterDBPath),
                            0, meterDBName);
                    }
                    //PowerOff
                    if (meterList[i].ModReadHis.ReadPowerOff)
                    {
                        // This uses the same drop-register-recreate steps, but for power-off
                        // records.
                        MeterStrategy.GetPowerDownMeterDBPath(mainMeterPath, ref meterDBPath, meterDBDiscPath, ref meterDBName);
                        //检查历史库中是否存在
                        if (Bll.MeterCfg.BllPubOperate.Instance().GetDBName(Model.DB.HIS_DB.GetSqlConn(meterList[i].controlerInfo.MeterDBPath), meterDBName) > 0)
                        {
                            //存在先删除
                            Bll.MeterCfg.BllPubOperate.Instance().DeleteMeterDB(
                                Model.DB.HIS_DB.GetSqlConn(meterList[i].controlerInfo.MeterDBPath), meterDBName);
                        }

                        //无则重建
                        meterList[i].controlerInfo.PowerDownMeterDBName = meterDBName;
                        meterList[i].controlerInfo.ProPath = proPath;
                        AddRTMeterDBInfo(mainMeterPath, meterDBName, meterList[i].controlerInfo.MeterDBPath, meterDBDiscPath, meterList[i]);
                        Bll.MeterCfg.BllPubOperate.Instance().CreateMeterDBTbl(Model.DB.HIS_DB.GetSqlConn(meterList[i].controlerInfo.MeterDBPath),
                            0, meterDBName);
                    }
                    //cumulation
                    if (meterList[i].ModReadHis.ReadHour || meterList[i].ModReadHis.ReadDay || meterList[i].ModReadHis.ReadMonth ||
                        meterList[i].ModReadHis.ReadYear || meterList[i].ModReadHis.ReadCul)
                    {
                        // One cumulation table serves all five period flags, and it is rebuilt if
                        // any of them is set.
                        MeterStrategy.GetCumulationMeterDBPath(mainMeterPath, ref meterDBPath, meterDBDiscPath, ref meterDBName);
                        //检查历史库中是否存在
                        if (Bll.MeterCfg.BllPubOperate.Instance().GetDBName(Model.DB.HIS_DB.GetSqlConn(meterList[i].controlerInfo.MeterDBPath), meterDBName) > 0)
                        {
                            //存在先删除
                            Bll.MeterCfg.BllPubOperate.Instance().DeleteMeterDB(
                                Model.DB.HIS_DB.GetSqlConn(meterList[i].controlerInfo.MeterDBPath), meterDBName);
                        }

                        //无则重建
                        meterList[i].controlerInfo.CumulationMeterDBName = meterDBName;
                        meterList[i].controlerInfo.ProPath = proPath;
                        AddRTMeterDBInfo(mainMeterPath, meterDBName, meterList[i].controlerInfo.MeterDBPath, meterDBDiscPath, meterList[i]);
                        Bll.MeterCfg.BllPubOperate.Instance().CreateMeterDBTbl(Model.DB.HIS_DB.GetSqlConn(meterList[i].controlerInfo.MeterDBPath),
                            0, meterDBName);
                    }
                }
                //先对原始库进行备份
                if (meterList[i].ModReadHis.ReadState == 0 && XMLConfig.Instance.controlerPara.InfoCommEnable != 1)
                {
                    // This only runs when info storage is off. It uses the last path and name set
                    // above (real-time if enabled, else history, else values left from an earlier
                    // meter) and adds a key row and a data table there.
                    InsertDBKey(meterDBPath);
                    Bll.MeterCfg.BllPubOperate.Instance().CreateMeterDBTbl(Model.DB.HIS_DB.GetSqlConn(meterDBPath), 0, meterDBName);
                }
                
            }
            // Reached only when no free-name lookup hit its limit for any meter.
            return true;
        }

        /// <summary>
        /// 增加密钥
        /// </summary>
        /// <param name="meterDBPath"></param>
        public void InsertDBKey(string meterDBPath)
        {
            // Builds a single key row: Id 0, a random code of length RANDOM_METER_DB_LENGTH from
            // GenerateCheckCode, and the current time.
            Model.DB.MeterCfg.ModDBKey info = new Model.DB.MeterCfg.ModDBKey();
            info.Id = 0;
            info.KeyCode = Assistant.CharDeal.GenerateCheckCode(Model.DB.KEY_HIS.RANDOM_METER_DB_LENGTH);
            info.CreateTime = DateTime.Now;
            Bll.MeterCfg.BllDBKey.Instance().AddNoReturn(Model.DB.HIS_DB.GetSqlConn(meterDBPath), info);
        }
        
        /// <summary>
        /// 添加仪表库信息
        /// </summary>
        /// <param name="meterDBName"></param>
        /// <param name="MeterDBPath"></param>
        /// <param name="meterDBDiscPath"></param>
        /// <param name="meter"></param>
        public void AddMeterDBInfo(string path, string meterDBName, string MeterDBPath, string meterDBDiscPath, Meter meter)
        {
            // Records one data database in the config database under path + METER_CONFIG_PATH,
            // with a newly generated key.
            Model.DB.MeterCfg.ModMeDBInfo info = new Model.DB.MeterCfg.ModMeDBInfo();
            info.DBName = meterDBName;
            info.DBAbsPath = MeterDBPath;
            info.DBDiscPath = meterDBDiscPath;
            info.DBKey = Assistant.CharDeal.GenerateCheckCode(Model.DB.KEY_HIS.RANDOM_METER_LENGTH);
            // DBState 1 marks a history entry. AddRTMeterDBInfo writes 2 and is otherwise the
            // same.
            info.DBState = 1;
            Bll.MeterCfg.BllMeDBInfo.Instance().AddNoReturn(Model.DB.HIS_DB.GetSqlConn(path + Model.DB.HIS_DB.METER_CONFIG_PATH), info);
            // The new row's id is read back as the table's max id, which assumes no other insert
            // happens in between.
            meter.MeDBInfoId = Bll.MeterCfg.BllMeDBInfo.Instance().GetMaxID(
                Model.DB.HIS_DB.GetSqlConn(path + Model.DB.HIS_DB.METER_CONFIG_PATH));
        }
        /// <summary>
        /// 添加仪表库信息
        /// </summary>
        /// <param name="meterDBName"></param>
        /// <param name="MeterDBPath"></param>
        /// <param name="meterDBDiscPath"></param>
        /// <param name="meter"></param>
        public void AddRTMeterDBInfo(string path, string meterDBName, string MeterDBPath, string meterDBDiscPath, Meter meter)
        {
            // This is the same as AddMeterDBInfo except for DBState 2. CreatDB uses it for
            // real-time, alarm, operation, power-off and cumulation entries.
            Model.DB.MeterCfg.ModMeDBInfo info = new Model.DB.MeterCfg.ModMeDBInfo();
            info.DBName = meterDBName;
            info.DBAbsPath = MeterDBPath;
            info.DBDiscPath = meterDBDiscPath;
            info.DBKey = Assistant.CharDeal.GenerateCheckCode(Model.DB.KEY_HIS.RANDOM_METER_LENGTH);
            info.DBState = 2;
            Bll.MeterCfg.BllMeDBInfo.Instance().AddNoReturn(Model.DB.HIS_DB.GetSqlConn(path + Model.DB.HIS_DB.METER_CONFIG_PATH), info);
            meter.MeDBInfoId = Bll.MeterCfg.BllMeDBInfo.Instance().GetMaxID(
                Model.DB.HIS_DB.GetSqlConn(path + Model.DB.HIS_DB.METER_CONFIG_PATH));
        }

        /// <summary>
        /// 获取历史仪表数据库路径
        /// </summary>
        /// <param name="mainMeterPath"></param>
        /// <param name="meterDBPath"></param>
        /// <param name="meterDBDiscPath"></param>
        /// <param name="meterDBName"></param>
        /// <returns></returns>
        public static bool GetMeterDBPath(string mainMeterPath, ref string meterDBPath, ref string meterDBDiscPath, ref string meterDBName)
        {
            // Counts from 1 and zero-pads to four digits (1 becomes "0001") until it reaches a
            // file name that does not exist. The chosen path, disc path and name come back through
            // the ref parameters.
            int i = 1;
            do
            {
                meterDBName = Model.DB.HIS_DB.HIS_METER_DB_CODE + i.ToString().PadLeft(4, '0');
                meterDBDiscPath = "\\" + meterDBName + Model.DB.FILE_BACK.MDB;
                meterDBPath = mainMeterPath + meterDBDiscPath;
                i++;
            } while (System.IO.File.Exists(meterDBPath) && i < 10000);

            // i is incremented after each candidate, so it reaches 10000 once the candidate
            // numbered 9999 has been built, and the method then returns false.
            if (i >= 10000)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取需要增读记录的数据库名
        /// </summary>
        /// <param name="mainMeterPath"></param>
        /// <param name="meterDBPath"></param>
        /// <param name="meterDBDiscPath"></param>
        /// <param name="meterDBName"></param>
        /// <param name="recordName"></param>
        /// <returns></returns>
        public string GetRecordName(string mainMeterPath, string meterDBPath, string meterDBDiscPath, string meterDBName, string recordName)
        {
            //获取序号
            int i = 1;
            // Scans for the first missing numbered file in the same way as GetMeterDBPath.
            do
            {
                meterDBName = Model.DB.HIS_DB.HIS_METER_DB_CODE + i.ToString().PadLeft(4, '0');
                // This keeps the name one number lower. For example, if 0001 and 0002 exist and
                // 0003 does not, the result is the 0002 name. If none exist, it is the 0000 name.
                recordName = Model.DB.HIS_DB.HIS_METER_DB_CODE + (i - 1).ToString().PadLeft(4, '0');
                meterDBDiscPath = "\\" + meterDBName + Model.DB.FILE_BACK.MDB;
                meterDBPath = mainMeterPath + meterDBDiscPath;
                i++;
            } while (System.IO.File.Exists(meterDBPath) && i < 10000);
            // An empty string tells the caller that the limit was reached.
            if (i >= 10000)
            {
                return string.Empty;
            }
            return recordName;
        }

        /// <summary>
        /// 获取实时仪表数据库路径
        /// </summary>
        /// <param name="mainMeterPath"></param>
        /// <param name="meterDBPath"></param>
        /// <param name="meterDBDiscPath"></param>
        /// <param name="meterDBName"></param>
        /// <returns></returns>
        public static bool GetRTMeterDBPath(string mainMeterPath, ref string meterDBPath, ref string meterDBDiscPath, ref string meterDBName)
        {
            // This works like GetMeterDBPath, but with the real-time prefix, so real-time and
            // history numbering are independent.
            int i = 1;
            do
            {
                meterDBName = Model.DB.HIS_DB.RT_METER_DB_CODE + i.ToString().PadLeft(4, '0');
                meterDBDiscPath = "\\" + meterDBName + Model.DB.FILE_BACK.MDB;
                meterDBPath = mainMeterPath + meterDBDiscPath;
                i++;
            } while (System.IO.File.Exists(meterDBPath) && i < 10000);

            if (i >= 10000)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取设备信息仪表数据库路径
        /// </summary>
        /// <param name="mainMeterPath"></param>
        /// <param name="meterDBPath"></param>
        /// <param name="meterDBDiscPath"></param>
        /// <param name="meterDBName"></param>
        /// <returns></returns>
        public static bool GetInfoMeterDBPath(string mainMeterPath, ref string meterDBPath, ref string meterDBDiscPath, ref string meterDBName)
        {
            // There is no search and no existence check, so this always returns true with the same
            // file name.
            meterDBName = Model.DB.HIS_DB.INFO_METER_DB_CODE;
            meterDBDiscPath = "\\" + meterDBName + Model.DB.FILE_BACK.MDB;
            meterDBPath = mainMeterPath + meterDBDiscPath;
            return true;
        }

        /// <summary>
        /// 获取告警仪表数据库路径
        /// </summary>
        /// <param name="mainMeterPath"></param>
        /// <param name="meterDBPath"></param>
        /// <param name="meterDBDiscPath"></param>
        /// <param name="meterDBName"></param>
        /// <returns></returns>
        public static bool GetAlarmMeterDBPath(string mainMeterPath, ref string meterDBPath, string meterDBDiscPath, ref string meterDBName)
        {
            // The disc path is assigned only to the local copy, so the caller's value does not
            // change. Only meterDBPath and meterDBName reach the caller.
            meterDBName = Model.DB.HIS_DB.ALARM_METER_DB_CODE;
            meterDBDiscPath = "\\" + meterDBName + Model.DB.FILE_BACK.MDB;
            meterDBPath = mainMeterPath + meterDBDiscPath;
            return true;
        }

        /// <summary>
        /// 获取操作仪表数据库路径
        /// </summary>
        /// <param name="mainMeterPath"></param>
        /// <param name="meterDBPath"></param>
        /// <param name="meterDBDiscPath"></param>
        /// <param name="meterDBName"></param>
        /// <returns></returns>
        public static bool GetOperationMeterDBPath(string mainMeterPath, ref string meterDBPath, string meterDBDiscPath, ref string meterDBName)
        {
            meterDBName = Model.DB.HIS_DB.OPERATION_METER_DB_CODE;
            meterDBDiscPath = "\\" + meterDBName + Model.DB.FILE_BACK.MDB;
            meterDBPath = mainMeterPath + meterDBDiscPath;
            return true;
        }

        /// <summary>
        /// 获取掉电仪表数据库路径
        /// </summary>
        /// <param name="mainMeterPath"></param>
        /// <param name="meterDBPath"></param>
        /// <param name="meterDBDiscPath"></param>
        /// <param name="meterDBName"></param>
        /// <returns></returns>
        public static bool GetPowerDownMeterDBPath(string mainMeterPath, ref string meterDBPath, string meterDBDiscPath, ref string meterDBName)
        {
            meterDBName = Model.DB.HIS_DB.POWERDOWN_METER_DB_CODE;
            meterDBDiscPath = "\\" + meterDBName + Model.DB.FILE_BACK.MDB;
            meterDBPath = mainMeterPath + meterDBDiscPath;
            return true;
        }

        /// <summary>
        /// 获取累积仪表数据库路径
        /// </summary>
        /// <param name="mainMeterPath"></param>
        /// <param name="meterDBPath"></param>
        /// <param name="meterDBDiscPath"></param>
        /// <param name="meterDBName"></param>
        /// <returns></returns>
        public static bool GetCumulationMeterDBPath(string mainMeterPath, ref string meterDBPath, string meterDBDiscPath, ref string meterDBName)
        {
            meterDBName = Model.DB.HIS_DB.CUMULATION_METER_DB_CODE;
            meterDBDiscPath = "\\" + meterDBName + Model.DB.FILE_BACK.MDB;
            meterDBPath = mainMeterPath + meterDBDiscPath;
            return true;
        }

        /// <summary>
        /// 将仪表库的MDB文件拷贝为一个文件
        /// </summary>
        public static void CopyMeterDBToFile(string StartUp, string TargetFile, bool isOverWrite)
        {
            // The template path is built from the startup folder. File.Copy throws if the source
            // is missing, or if the target exists and isOverWrite is false.
            string sourceFile = StartUp + Model.DB.HIS_DB.DB_TP_PATH + Model.DB.HIS_DB.METER_DB_PATH;
            System.IO.File.Copy(sourceFile, TargetFile, isOverWrite);
        }

        /// <summary>
        /// 批量保存实时数据
        /// </summary>
        /// <param name="MyCom"></param>
        /// <param name="meter"></param>
        /// <param name="meterDBPath"></param>
        /// <param name="meterDBName"></param>
        /// <returns></returns>
        public bool SaveRTData(System.Data.OleDb.OleDbCommand MyCom, Meter meter, string meterDBPath, string meterDBName)
        {
            // Returns true no matter what MeterDBSave does, so failures show up only as
            // exceptions.
            MeterDBSave meterData = MeterDBSave.Instance;
            meterData.SaveRTData(MyCom, meter, meterDBPath, meterDBName);
            return true;
        }

        /// <summary>
        /// 批量保存实时数据
        /// </summary>
        /// <param name="MyCom"></param>
        /// <param name="meter"></param>
        /// <param name="meterDBPath"></param>
        /// <param name="meterDBName"></param>
        /// <returns></returns>
        public bool SaveRTData(ADODB.Recordset rs, System.Data.OleDb.OleDbCommand MyCom, Meter meter, string saveTblName)
        {
            // Writes through an ADODB Recordset into saveTblName instead of by database path.
            MeterDBSave meterData = MeterDBSave.Instance;
            meterData.InsertDataADO(rs, MyCom, meter, saveTblName);
            return true;
        }

        /// <summary>
        /// 批量保存历史数据
        /// </summary>
        /// <param name="MyCom"></param>
        /// <param name="meter"></param>
        /// <param name="meterDBPath"></param>
        /// <param name="meterDBName"></param>
        /// <returns></returns>
        public bool SaveHisData(System.Data.OleDb.OleDbCommand MyCom, Meter meter, string meterDBPath, string meterDBName)
        {
            MeterDBSave meterData = MeterDBSave.Instance;
            meterData.SaveHISData(MyCom, meter, meterDBPath, meterDBName);
            return true;
        }
        /// <summary>
        /// 批量保存历史数据
        /// </summary>
        /// <param name="MyCom"></param>
        /// <param name="meter"></param>
        /// <param name="meterDBPath"></param>
        /// <param name="meterDBName"></param>
        /// <returns></returns>
        public bool SaveHisData(ADODB.Recordset rs, System.Data.OleDb.OleDbCommand MyCom, Meter meter, string saveTblName)
        {
            // This calls the same InsertDataADO as the real-time overload, so history and
            // real-time differ only in the table name.
            MeterDBSave meterData = MeterDBSave.Instance;
            meterData.InsertDataADO(rs, MyCom, meter, saveTblName);
            return true;
        }

        /// <summary>
        /// 获取数据库开始时间
        /// </summary>
        /// <returns></returns>
        public DateTime GetStartTime(System.Data.OleDb.OleDbCommand MyCom, string meterDBName)
        {
            // The table name is joined directly into the SQL, so it must be a valid table name in
            // the open connection.
            MyCom.CommandText = null;
            MyCom.CommandText = "select top 1 Time from " + meterDBName + " order by id";
            if (MyCom.ExecuteScalar() != DBNull.Value)
            {
                // The query runs a second time to read the value. For an empty table ExecuteScalar
                // returns null, which passes the DBNull check, and Convert.ToDateTime(null) gives
                // DateTime.MinValue.
                return Convert.ToDateTime(MyCom.ExecuteScalar());
            }
            else
            {
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// This mirrors GetStartTime but sorts by id in descending order to get the last row's
        /// Time. It returns DateTime.MinValue for an empty table or a null Time.
        /// </summary>
        public DateTime GetEndTime(System.Data.OleDb.OleDbCommand MyCom, string meterDBName)
        {
            MyCom.CommandText = null;
            MyCom.CommandText = "select top 1 Time from " + meterDBName + " order by id desc";
            if (MyCom.ExecuteScalar() != DBNull.Value)
            {
                return Convert.ToDateTime(MyCom.ExecuteScalar());
            }
            else
            {
                return DateTime.MinValue;
            }
        }
    }
}
