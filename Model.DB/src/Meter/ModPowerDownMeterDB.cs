/*
 * Holds one power-down entry as a short Id plus two strings, Time and UpTime, kept as raw text; no
 * duration is computed and nothing checks their order.
 */
namespace Model.DB.Meter
{
    public class ModPowerDownMeterDB
    {
        private short _id;
        public short Id
        {
            get { return _id; }
            set { _id = value; }
        }

                private string _Time;
        /// <summary>
        /// 时间
        /// </summary>
        public string Time
        {
            get { return _Time; }
            set { _Time = value; }
        }
                private string _UpTime;
        /// <summary>
        /// 恢复1 到 记录类型
        /// </summary>
        public string UpTime
        {
            get { return _UpTime; }
            set { _UpTime = value; }
        }
        public ModPowerDownMeterDB()
        {
        }
    }
}
