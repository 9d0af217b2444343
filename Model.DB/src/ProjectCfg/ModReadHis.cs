/*
 * Holds the state of one read job: register address and count, read cycle, record id, a time
 * window, the ReadLog through ReadSin flags, and progress values such as ReadState, ChNumber,
 * CurrentChl and Percent. The constructor gives a starting state, after which fields change only
 * through setters, and only the Percent getter does more than return a field.
 */
using System;

namespace Model.DB.ProjectCfg
{
    public class ModReadHis
    {
        private int _id;
        /// <summary>
        /// FloatStyle has no default and stays null until set.
        /// </summary>
        private string _FloatStyle;
        private int _ReadAddr;
        private int _RegisterNum;
        private int _ReadCycle;
        private int _RecID;
        /// <summary>
        /// The constructor fills StartTime and EndTime with DateTime.MinValue.ToString(), whose
        /// text follows the current culture, so code comparing against that marker must format it
        /// the same way.
        /// </summary>
        private string _StartTime;
        private string _EndTime;
        private bool _ReadCul;
        private int _ReadRealDataState;
        private int _ReadState;
        private int _ChNumber;
        private int _CurrentChl;
        /// <summary>
        /// A double with no range check; nothing here keeps it between 0 and 100.
        /// </summary>
        private double _Percent;
        private bool _ReadLog;
        private bool _ReadYear;
        private bool _ReadMonth;
        private bool _ReadDay;
        private bool _ReadHour;
        private bool _ReadAlarm;
        private bool _ReadPowerOff;
        private bool _ReadOnOff;
        private bool _ReadSin;
        private int _Read01Num;
        private int _Read01Addr;
        /// <summary>
        /// Auto Generate
        /// </summary>
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public string FloatStyle
        {
            get { return _FloatStyle; }
            set { _FloatStyle = value; }
        }
        public int ReadAddr
        {
            get { return _ReadAddr; }
            set { _ReadAddr = value; }
        }
        public int RegisterNum
        {
            get { return _RegisterNum; }
            set { _RegisterNum = value; }
        }
        public int ReadCycle
        {
            get { return _ReadCycle; }
            set { _ReadCycle = value; }
        }
        public int RecID
        {
            get { return _RecID; }
            set { _RecID = value; }
        }
        public string StartTime
        {
            get { return _StartTime; }
            set { _StartTime = value; }
        }
        public bool ReadCul
        {
            get { return _ReadCul; }
            set { _ReadCul = value; }
        }
        public string EndTime
        {
            get { return _EndTime; }
            set { _EndTime = value; }
        }
        public int ReadRealDataState
        {
            get { return _ReadRealDataState; }
            set { _ReadRealDataState = value; }
        }
        public int ReadState
        {
            get { return _ReadState; }
            set { _ReadState = value; }
        }
        public int ChNumber
        {
            get { return _ChNumber; }
            set { _ChNumber = value; }
        }
        public int CurrentChl
        {
            get { return _CurrentChl; }
            set { _CurrentChl = value; }
        }
        public double Percent
        {
            get
            {
                // Every read of Percent logs its value and RecID through Assistant.Syslog at level
                // RUN_INFORMATIVE before returning, e.g. Percent 50 with RecID 3 logs "50   3"
                // with three spaces between; a UI polling this value makes one log call per poll.
                Assistant.Syslog.Instance.AppLog(Assistant.Syslog.LOG_LEVEL.RUN_INFORMATIVE, _Percent.ToString() + "   " + RecID.ToString());
                return _Percent;

            }
            set { _Percent = value; }
        }
        public bool ReadLog
        {
            get { return _ReadLog; }
            set { _ReadLog = value; }
        }
        public bool ReadYear
        {
            get { return _ReadYear; }
            set { _ReadYear = value; }
        }
        public bool ReadMonth
        {
            get { return _ReadMonth; }
            set { _ReadMonth = value; }
        }
        public bool ReadDay
        {
            get { return _ReadDay; }
            set { _ReadDay = value; }
        }
        public bool ReadHour
        {
            get { return _ReadHour; }
            set { _ReadHour = value; }
        }
        public bool ReadAlarm
        {
            get { return _ReadAlarm; }
            set { _ReadAlarm = value; }
        }
        public bool ReadPowerOff
        {
            get { return _ReadPowerOff; }
            set { _ReadPowerOff = value; }
        }

        public bool ReadOnOff
        {
            get { return _ReadOnOff; }
            set { _ReadOnOff = value; }
        }

        public bool ReadSin
        {
            get { return _ReadSin; }
            set { _ReadSin = value; }
        }
        public int Read01Num
        {
            get { return _Read01Num; }
            set { _Read01Num = value; }
        }
        public int Read01Addr
        {
            get { return _Read01Addr; }
            set { _Read01Addr = value; }
        }

        public ModReadHis()
        {
            _ReadAddr = 1;
            _RegisterNum = 1;
            // ReadCycle starts at -1 while ReadAddr, RegisterNum and ChNumber start at 1; ReadCul,
            // ReadOnOff, ReadSin, ReadState, ReadRealDataState, CurrentChl, Percent and the Read01
            // values are not set here and keep their defaults of false or 0.
            _ReadCycle = -1;
            _StartTime = DateTime.MinValue.ToString();
            _EndTime = DateTime.MinValue.ToString();
            _ChNumber = 1;
            // The seven flags ReadLog through ReadPowerOff are set to false explicitly, which
            // matches their default value.
            _ReadLog = false;
            _ReadYear = false;
            _ReadMonth = false;
            _ReadDay = false;
            _ReadHour = false;
            _ReadAlarm = false;
            _ReadPowerOff = false;
        }
    }
}
