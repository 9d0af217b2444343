/*
 * Serializable header for a composite record: a name, a time span split into day, hour and minute
 * parts, create and modify times, and a state. Each value is a private field behind an unchecked
 * get/set property.
 */
using System;

namespace Model.DB.ProjectCfg
{
    [Serializable]
    public class ModProCompMain
    {
        //*********Id
        private int _id;

        //*********合成名称
        private string _cMName;

        //********天跨度
        private short _daySpan;

        //*********小时跨度
        private short _hourSpan;

        //********分钟跨度
        private int _minuteSpan;

        //*********创建时间
        private DateTime _createTime;

        //*********修改时间
        private DateTime _modifyTime;

        //*********合成状态
        private short _cMState;

        /// <summary>
        /// The numbers start at 0, the name starts null and both times start at DateTime.MinValue.
        /// </summary>
        public ModProCompMain()
        { }

        /// <summary>
        /// 带参数构造方法
        /// </summary>
        /// <param name="id">Id</param>
        /// <param name="cMName">合成名称</param>
        /// <param name="daySpan">天跨度</param>
        /// <param name="hourSpan">小时跨度</param>
        /// <param name="minuteSpan">分钟跨度</param>
        /// <param name="createTime">创建时间</param>
        /// <param name="modifyTime">修改时间</param>
        /// <param name="cMState">合成状态</param>
        public ModProCompMain(int id, string cMName, short daySpan, short hourSpan, int minuteSpan, DateTime createTime,
            DateTime modifyTime, short cMState)
        {
            // The eight arguments are copied as given.
            this._id = id;
            this._cMName = cMName;
            // The span is kept as three separate parts and nothing normalises them, so 1 day 25
            // hours and 2 days 1 hour are stored as different values even though both cover 49
            // hours.
            this._daySpan = daySpan;
            this._hourSpan = hourSpan;
            // MinuteSpan is an int while the day and hour parts are short, so the minutes alone
            // can reach 2147483647 while the hours stop at 32767.
            this._minuteSpan = minuteSpan;
            // Times are DateTime values here but strings in ModProjectMain.
            this._createTime = createTime;
            this._modifyTime = modifyTime;
            // The state is stored as given; no set of allowed values is enforced.
            this._cMState = cMState;
        }

        /// <summary>
        /// ID
        /// </summary>
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// 合成名称
        /// </summary>
        public string CMName
        {
            get { return _cMName; }
            set { _cMName = value; }
        }

        /// <summary>
        /// 天跨度
        /// </summary>
        public short DaySpan
        {
            get { return _daySpan; }
            set { _daySpan = value; }
        }

        /// <summary>
        /// 小时跨度
        /// </summary>
        public short HourSpan
        {
            get { return _hourSpan; }
            set { _hourSpan = value; }
        }

        /// <summary>
        /// 分钟跨度
        /// </summary>
        public int MinuteSpan
        {
            // No rule here keeps minutes below 60.
            get { return _minuteSpan; }
            set { _minuteSpan = value; }
        }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime
        {
            get { return _createTime; }
            set { _createTime = value; }
        }

        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime ModifyTime
        {
            get { return _modifyTime; }
            set { _modifyTime = value; }
        }

        /// <summary>
        /// 合成状态
        /// </summary>
        public short CMState
        {
            get { return _cMState; }
            set { _cMState = value; }
        }
    }
}
