/*
 * Row model for a stored alarm record: a short id, the alarm time, the clearing time, a tag and a
 * clearing type. Every value except the id is a string, and each sits behind a get/set property.
 */
namespace Model.DB.Meter
{
    public class ModAlarmMeterDB
    {
        /// <summary>
        /// A short, so ids above 32767 cannot be held.
        /// </summary>
        private short _ID;

        private string _Time;

        private string _CancelTime;

        private string _Tag;

        /// <summary>
        /// Held as a string rather than the ModAlarmInfo.CancelAlarm_Type enum, so the stored text
        /// is not checked against that enum.
        /// </summary>
        private string _CancelAlarmType;

        /// <summary>
        /// There is no [Serializable] attribute here, unlike the HisCfg models; the empty
        /// constructor leaves every string null and Id at 0.
        /// </summary>
        public ModAlarmMeterDB()
        { }

        /// <summary>
        /// 初始化构造函数
        /// </summary>
        public ModAlarmMeterDB(short id, string Time, string CancelTime, string Tag, string CancelAlarmType)
        {
            // Values are stored as given, and the times stay in whatever string format the caller
            // supplies.
            this._ID = id;
            this._Time = Time;
            this._CancelTime = CancelTime;
            this._Tag = Tag;
            this._CancelAlarmType = CancelAlarmType;
        }

        /// <summary>
        /// 字段ID
        /// </summary>
        public short Id
        {
            get { return _ID; }
            set { _ID = value; }
        }

        /// <summary>
        /// 字段Time
        /// </summary>
        public string Time
        {
            get { return _Time; }
            set { _Time = value; }
        }

        /// <summary>
        /// 字段CancelTime
        /// </summary>
        public string CancelTime
        {
            get { return _CancelTime; }
            set { _CancelTime = value; }
        }

        /// <summary>
        /// 字段Tag
        /// </summary>
        public string Tag
        {
            get { return _Tag; }
            set { _Tag = value; }
        }

        /// <summary>
        /// 字段CancelAlarmType
        /// </summary>
        public string CancelAlarmType
        {
            get { return _CancelAlarmType; }
            set { _CancelAlarmType = value; }
        }


    }
}
