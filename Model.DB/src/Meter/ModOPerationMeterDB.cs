/*
 * Holds one logged operation event: a short Id, the time the event started as a string and its
 * Info text, all set through properties after the empty constructor.
 */
namespace Model.DB.Meter
{
    public class ModOPerationMeterDB
    {
        private short _id;
        public short Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _Time;
        /// <summary>
        /// 事件择发起时间
        /// </summary>
        public string Time
        {
            get { return _Time; }
            set { _Time = value; }
        }
        private string _Info;
        /// <summary>
        /// 事件动作
        /// </summary>
        public string Info
        {
            get { return _Info; }
            set { _Info = value; }
        }
        public ModOPerationMeterDB()
        {
        }
    }
}
