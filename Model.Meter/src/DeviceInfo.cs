/*
 * Gathers what the program keeps about one meter: working paths, the names of its separate
 * databases for real-time, alarm, operation, power-down and cumulative data, a count for each
 * channel or block kind, and two configuration objects from Model.DB.MeterCfg. All of it is plain
 * state set from outside, and Dump only writes begin and end markers to the debug log.
 */
using System;
using Model.DB.MeterCfg;
using Assistant;
using Model.DB;

namespace Model.Meter
{
    [Serializable()]
    public class DeviceInfo
    {
        protected ViewModMeterInfo _viewModMeterInfo;	//老協議采用类型
        private String _meterDBPath;			//仪表程序工作路径
        private String _RTmeterDBName;			//实时数据的数据库名
        private String _meterDBName;            //实时数据的数据库名
        private String _alarmMeterDBName;       //报警数据的数据库名
        private String _operationMeterDBName;   //操作记录的数据库名
        private String _powerDownMeterDBName;   //掉电数据的数据库名
        private String _cumulationMeterDBName;  //累积量报表的数据名
        private String _proPath;		//仪表程序工作路径
        /// <summary>
        /// Public counts with no setter logic; each starts at 0 and nothing here keeps it in step
        /// with the configuration objects.
        /// </summary>
        public Int32 AICount;
        public Int32 DICount;
        public Int32 FICount;
        public Int32 AOCount;
        public Int32 DOCount;
        public Int32 PWMCount;
        public Int32 VACount;
        public Int32 VDCount;
        public Int32 FlowCount;
        public Int32 ACCCount;
        public Int32 TIMCount;
        public Int32 PIDCount;
        public Int32 ONOFFCount;
        public Int32 PROGCount; //诊断及其他
        public Int32 CONBCount;
        public Int32 CONICount;
        public Int32 CONFCount;
        public Int32 RecCount;
        /// <summary>
        /// MeterDBPath and ProPath are backed by separate fields, so setting one leaves the other
        /// unchanged.
        /// </summary>
        public String MeterDBPath
        {
            get { return _meterDBPath; }
            set { _meterDBPath = value; }
        }

        public String RTmeterDBName
        {
            get { return _RTmeterDBName; }
            set { _RTmeterDBName = value; }

        }

        public String MeterDBName
        {
            get { return _meterDBName; }
            set { _meterDBName = value; }


        }
        public String AlarmMeterDBName
        {
            get { return _alarmMeterDBName; }
            set { _alarmMeterDBName = value; }


        }

        public String OperationMeterDBName
        {
            get { return _operationMeterDBName; }
            set { _operationMeterDBName = value; }
        }
        public String PowerDownMeterDBName
        {
            get { return _powerDownMeterDBName; }
            set { _powerDownMeterDBName = value; }

        }
        public String CumulationMeterDBName { get { return _cumulationMeterDBName; } set { _cumulationMeterDBName = value; } }

        public String ProPath
        {
            get { return _proPath; }
            set { _proPath = value; }
        }

        /// <summary>
        /// Created with the object, so modMeDataCfgMain is not null until a caller replaces it,
        /// whereas viewModMeterInfo stays null until assigned.
        /// </summary>
        protected ModMeDataCfgMain _modMeDataCfgMain = new ModMeDataCfgMain();
        public ModMeDataCfgMain modMeDataCfgMain
        {
            get { return _modMeDataCfgMain; }
            set { _modMeDataCfgMain = value; }
        }
        public ViewModMeterInfo viewModMeterInfo {
            get { return _viewModMeterInfo; }
            set { _viewModMeterInfo = value; }
        }
        /// <summary>
        /// Logs only the begin and end markers, labelled ControlerInfo, with blank lines around
        /// them; no field values are written.
        /// </summary>
        public void Dump()
        {
            Syslog.Instance.DumpLog(Syslog.LOG_LEVEL.LOG_LEVEL_DEBUG, "");
            Syslog.Instance.DumpLog(Syslog.LOG_LEVEL.LOG_LEVEL_DEBUG, "ControlerInfo Dump begin: ");

            Syslog.Instance.DumpLog(Syslog.LOG_LEVEL.LOG_LEVEL_DEBUG, "ControlerInfo Dump end");
            Syslog.Instance.DumpLog(Syslog.LOG_LEVEL.LOG_LEVEL_DEBUG, "");
        }
    }
}
