/*
 * Describes one communication device: its identity (ID, maker name, device class, meter type), an
 * integer state, a read interval and the CommConfig that holds its connection settings. Dump
 * writes part of this to the debug log through the Syslog singleton.
 */
using System;
using Assistant;

namespace Model.Meter
{
    [Serializable()]
    public class CommDeviceInfo
    {
        /// <summary>
        /// Created with the object, so CommConfig is never null unless a caller assigns null.
        /// </summary>
        private CommConfig _commConfig = new CommConfig();
        public CommConfig CommConfig
        {
            get { return _commConfig; }
            set { _commConfig = value; }
        }

        protected String _manufactureName;
        public String manuName
        {
            get { return _manufactureName; }
            set { _manufactureName = value; }
        }

        protected String _deviceClass;
        public String DeviceClass
        {
            get { return _deviceClass; }
            set { _deviceClass = value; }
        }
        private String _ID;
        public String ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private Int32 _state;
        public Int32 state
        {
            get { return _state; }
            set { _state = value; }
        }

        protected String _meterType;//判断是生产的表或者老版的表，用于和数据库表匹配
        public String MeterType
        {
            get { return _meterType; }
            set { _meterType = value; }
        }
        /// <summary>
        /// No unit or default is set here, so it stays 0 until assigned.
        /// </summary>
        private Int32 _CumulativeReportInterval;//累计上报间隔(读取周期)
        public Int32 CumulativeReportInterval
        {
            get { return _CumulativeReportInterval; }
            set { _CumulativeReportInterval = value; }
        }

        /// <summary>
        /// Writes ID, state, manuName and DeviceClass between begin and end markers framed by blank
        /// debug lines; CommConfig, MeterType and CumulativeReportInterval are not logged.
        /// </summary>
        public void Dump()
        {
            Syslog.Instance.DumpLog(Syslog.LOG_LEVEL.LOG_LEVEL_DEBUG, "");
            Syslog.Instance.DumpLog(Syslog.LOG_LEVEL.LOG_LEVEL_DEBUG, "CommDeviceInfo Dump begin: ");
            Syslog.Instance.DumpLog(Syslog.LOG_LEVEL.LOG_LEVEL_DEBUG, "ID: " + ID);
            Syslog.Instance.DumpLog(Syslog.LOG_LEVEL.LOG_LEVEL_DEBUG, "state: " + state);
            Syslog.Instance.DumpLog(Syslog.LOG_LEVEL.LOG_LEVEL_DEBUG, "manuName: " + manuName);
            Syslog.Instance.DumpLog(Syslog.LOG_LEVEL.LOG_LEVEL_DEBUG, "deviceClass: " + DeviceClass);

            Syslog.Instance.DumpLog(Syslog.LOG_LEVEL.LOG_LEVEL_DEBUG, "CommDeviceInfo Dump end");
            Syslog.Instance.DumpLog(Syslog.LOG_LEVEL.LOG_LEVEL_DEBUG, "");
        }
    }

}
