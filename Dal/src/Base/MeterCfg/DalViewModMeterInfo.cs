/*
 * Builds a list of DeviceInfo objects by reading one Access meter database per device folder and
 * resolving its communication settings against a separate history configuration database. Each row
 * of the supplied DataTable gives a DBName, which forms the path proPath\DBName\MeterConfig.mdb.
 * The first matching MeterInfo row's type IDs then drive a lookup query against HisConfigPath.
 * FillContorlInfo merges the first row of both results into a ViewModMeterInfo inside a
 * DeviceInfo, and the caller then sets the device folder path. GetSelectList and GetAllMeterList
 * share this flow and differ in their meter filter and in how a null table is handled.
 */
using System.Collections.Generic;
using System.Data;
using Assistant;
using Model.DB;
using Model.DB.MeterCfg;
using Model.Meter;

namespace Dal.Base.MeterCfg
{
    /// <summary>
    /// 数据库访问为Access移植格式数据库DataBase2005
    /// </summary>
    public abstract class DalViewModMeterInfo : MeterCfgBase
    {
        public DalViewModMeterInfo()
        {
        }

        /// <summary>
        /// Passes the connection type through to MeterCfgBase.
        /// </summary>
        public DalViewModMeterInfo(ESqlConnType eSqlConnType)
            : base(eSqlConnType)
        {
        }

        /// <summary>
        /// Returns a new Dal.MeterCfg.DalViewModMeterInfo built with its parameterless constructor
        /// on every call, so nothing is cached between calls.
        /// </summary>
        public static Dal.MeterCfg.DalViewModMeterInfo Instance()
        {
            return new Dal.MeterCfg.DalViewModMeterInfo();
        }

        /// <summary>
        /// Returns at most one DeviceInfo per row of dt, because only the first meter row of each
        /// device database is used. If dt has no rows, the result is an empty list.
        /// </summary>
        public List<DeviceInfo> GetSelectList(string proPath, string HisConfigPath, int top, string col, string where,
            string orderby, DataTable dt)
        {
            List<DeviceInfo> deviceInfoList = new List<DeviceInfo>();
            // Built once, outside the loop, because every device resolves its type names against
            // the same history configuration database.
            string hisCfgConStr = HIS_DB.ACCESS_DB_DEFCONN + HisConfigPath;
            int i;
            for (i = 0; i < dt.Rows.Count; i++)
            {
                //代加工装置数据 
                string strpro1 = "[;database=" + proPath + "\\" + dt.Rows[i]["DBName"] + "\\" + "MeterConfig.mdb" + "]";
                // strpro1 uses the Jet "[;database=path]" form to name a table inside that file,
                // and oldMeterStr opens a connection to the same file.
                string oldMeterStr = HIS_DB.ACCESS_DB_DEFCONN + proPath + "\\" + dt.Rows[i]["DBName"] + "\\" + "MeterConfig.mdb";

                // Only enabled meters (MeterState 1) whose CommRednyId is not -1 are read.
                string sql1 = "SELECT * FROM " + strpro1 + ".MeterInfo where " + @"MeterInfo.MeterState=1 and MeterInfo.CommRednyId <> -1";

                DataTable oldMeterTable = ExecuteDataset(oldMeterStr, sql1).Tables[0];
                if (oldMeterTable.Rows.Count == 0)
                {
                    continue;
                }
                // Each lookup table is filtered to the single TypeId taken from the first meter
                // row, so the cross join yields one combined row per match. For example, StopBitId
                // 1 and BaudRateId 3 become StopBitType.TypeId=1 AND BaudRateType.TypeId=3.
                string sql2 =
                    @"SELECT RecInfo.Name, RecInfo.Desc, StopBitType.StopBitName, BaudRateType.BaudRateName, CommType.CommTypeName, CommPortNoType.CommPortNoName, DataBitsType.DataBitsName, ParityType.ParityName FROM RecInfo, BaudRateType, CommPortNoType, ParityType, DataBitsType, CommType, StopBitType WHERE (((StopBitType.TypeId)=" + oldMeterTable.Rows[0]["StopBitId"] + ") AND ((BaudRateType.TypeId)=" + oldMeterTable.Rows[0]["BaudRateId"] +
                    ") AND ((CommType.TypeId)=" + oldMeterTable.Rows[0]["CommTypeId"] +
                    ") AND ((ParityType.TypeId)=" + oldMeterTable.Rows[0]["ParityId"] +
                    ") AND ((CommPortNoType.TypeId)=" + oldMeterTable.Rows[0]["CommPortNoId"] +
                    ") AND ((DataBitsType.TypeId)=" + oldMeterTable.Rows[0]["DataBitsId"] +
                    ") AND ((RecInfo.Id)=" + oldMeterTable.Rows[0]["RecInfoId"] + "))";

                DataTable driverTable = ExecuteDataset(hisCfgConStr, sql2).Tables[0];
                // A device whose IDs match no lookup row is skipped rather than added with blank
                // names.
                if (oldMeterTable.Rows.Count == 0 || driverTable.Rows.Count == 0)
                {
                    continue;
                }
                DeviceInfo vm = FillContorlInfo(oldMeterTable, driverTable);
                // The path names the device folder, not the .mdb file. For example, proPath "C:\P"
                // and DBName "M1" give "C:\P\M1".
                vm.MeterDBPath = proPath + @"\" + dt.Rows[i]["DBName"];

                if (vm != null)
                {
                    deviceInfoList.Add(vm);
                }
            }
            return deviceInfoList;
        }

        /// <summary>
        /// The same per-device flow as GetSelectList, but a null meter or lookup table aborts the
        /// whole call.
        /// </summary>
        public List<DeviceInfo> GetAllMeterList(string proPath, string HisConfigPath, int top, string col, string where, string orderby, DataTable dt)
        {
            List<DeviceInfo> DeviceInfoList = new List<DeviceInfo>();
            string hisCfgConStr = HIS_DB.ACCESS_DB_DEFCONN + HisConfigPath;
            int i;
            for (i = 0; i < dt.Rows.Count; i++)
            {
                //代加工装置数据 
                string strpro1 = "[;database=" + proPath + "\\" + dt.Rows[i]["DBName"] + "\\" + "MeterConfig.mdb" + "]";
                string oldMeterStr = HIS_DB.ACCESS_DB_DEFCONN + proPath + "\\" + dt.Rows[i]["DBName"] + "\\" + "MeterConfig.mdb";

                // Meters in state 0 or 1 are read. Unlike GetSelectList, CommRednyId is not
                // filtered. A device database that holds no such meter adds nothing to the list.
                string sql1 = "SELECT * FROM " + strpro1 + ".MeterInfo where " + @"MeterInfo.MeterState=1 or MeterInfo.MeterState=0";

                DataTable oldMeterTable = ExecuteDataset(oldMeterStr, sql1).Tables[0];
                if (oldMeterTable == null)
                {
                    // Returning here discards any devices already gathered for earlier rows.
                    return null;
                }
                if (oldMeterTable.Rows.Count == 0)
                {
                    continue;
                }

                string sql2 =
                    @"SELECT RecInfo.Name, RecInfo.Desc, StopBitType.StopBitName, BaudRateType.BaudRateName, CommType.CommTypeName, CommPortNoType.CommPortNoName, DataBitsType.DataBitsName, ParityType.ParityName FROM RecInfo, BaudRateType, CommPortNoType, ParityType, DataBitsType, CommType, StopBitType WHERE (((StopBitType.TypeId)=" + oldMeterTable.Rows[0]["StopBitId"] + ") AND ((BaudRateType.TypeId)=" + oldMeterTable.Rows[0]["BaudRateId"] +
                    ") AND ((CommType.TypeId)=" + oldMeterTable.Rows[0]["CommTypeId"] +
                    ") AND ((ParityType.TypeId)=" + oldMeterTable.Rows[0]["ParityId"] +
                    ") AND ((CommPortNoType.TypeId)=" + oldMeterTable.Rows[0]["CommPortNoId"] +
                    ") AND ((DataBitsType.TypeId)=" + oldMeterTable.Rows[0]["DataBitsId"] +
                    ") AND ((RecInfo.Id)=" + oldMeterTable.Rows[0]["RecInfoId"] + "))";

                DataTable driverTable = ExecuteDataset(hisCfgConStr, sql2).Tables[0];
                // Here too a null result returns null for the whole list. An empty lookup result
                // skips the device.
                if (driverTable == null)
                {
                    return null;
                }
                if (driverTable.Rows.Count == 0)
                {
                    continue;
                }

                DeviceInfo vm = FillContorlInfo(oldMeterTable, driverTable);
                vm.MeterDBPath = proPath + @"\" + dt.Rows[i]["DBName"];

                if (vm != null)
                {
                    DeviceInfoList.Add(vm);
                }
            }
            return DeviceInfoList;
        }

        /// <summary>
        /// Reads only row 0 of each table. Meter fields come from table and display names from
        /// tableValue. Integer columns go through Convert.ToInt16, which throws on values outside
        /// the Int16 range or on DBNull. String columns are trimmed.
        /// </summary>
        public DeviceInfo FillContorlInfo(DataTable table, DataTable tableValue)
        {
            DeviceInfo deviceInfo = new DeviceInfo();
            ViewModMeterInfo vm = new ViewModMeterInfo();

            vm.Id = System.Convert.ToInt16(table.Rows[0]["id"]);
            vm.BaudRateName = tableValue.Rows[0]["BaudRateName"].ToString().Trim();
            vm.CommPortNoName = tableValue.Rows[0]["CommPortNoName"].ToString().Trim();
            vm.CommRednyId = System.Convert.ToInt16(table.Rows[0]["CommRednyId"]);
            vm.CommType = tableValue.Rows[0]["CommTypeName"].ToString().Trim();
            vm.DataBitsName = tableValue.Rows[0]["DataBitsName"].ToString().Trim();
            vm.IPAddress = table.Rows[0]["IPAddress"].ToString().Trim();
            vm.MeterName = table.Rows[0]["MeterName"].ToString().Trim();
            vm.MeterState = System.Convert.ToInt16(table.Rows[0]["MeterState"]);
            // ModbusPort is the only field widened to Int32, so a value such as 50000 fits here
            // but would overflow Int16.
            vm.ModbusPort = System.Convert.ToInt32(table.Rows[0]["ModbusPort"]);
            vm.FenreTroPort = System.Convert.ToInt16(table.Rows[0]["FenreTroPort"]);
            vm.RecAddress = System.Convert.ToInt16(table.Rows[0]["RecAddress"]);
            vm.RecInfoName = tableValue.Rows[0]["Name"].ToString().Trim();
            vm.StopBitName = tableValue.Rows[0]["StopBitName"].ToString().Trim();
            vm.ParityTypeId = System.Convert.ToInt16(table.Rows[0]["ParityId"]);
            vm.ChNumber = System.Convert.ToInt16(table.Rows[0]["ChNumber"]);
            vm.CommTypeId = System.Convert.ToInt16(table.Rows[0]["CommTypeId"]);
            vm.DefSample = System.Convert.ToInt16(table.Rows[0]["DefSample"]);
            vm.DelayTime = System.Convert.ToInt16(table.Rows[0]["DelayTime"]);
            vm.ReSendTime = System.Convert.ToInt16(table.Rows[0]["ReSendTime"]);
            vm.RealDataDelay = System.Convert.ToInt16(table.Rows[0]["RealDataDelay"]);
            vm.Desc = tableValue.Rows[0]["Desc"].ToString().Trim();
            vm.OnOffChNumber = System.Convert.ToInt16(table.Rows[0]["OnOffChNumber"]);
            // Only viewModMeterInfo is set here; MeterDBPath is assigned by the calling list
            // method.
            deviceInfo.viewModMeterInfo = vm;
            return deviceInfo;
        }
    }
}
