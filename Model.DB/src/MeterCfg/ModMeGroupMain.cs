/*
 * Holds one channel group's settings as a serializable data object. Each private field is exposed
 * unchanged through a matching get/set property, with no checks, derived values or links between
 * members.
 */
using System;

namespace Model.DB.MeterCfg
{
    /// <summary>
    /// Main record of a channel group. All members start at 0 or null, and nothing here limits
    /// SpanTime, IntervalMult or IntervalTime.
    /// </summary>
    [Serializable]
    public class ModMeGroupMain
    {
        private int _id;
        /// <summary>
        /// As the only reference-type field, _groupName alone can be null, and its setter stores
        /// null or empty strings as given.
        /// </summary>
        private string _groupName;
        private int _spanTime;
        private int _intervalMult;
        private int _showYModel; 
        private int _intervalTime;
        private int _intervalTimeTypeId;
        private int _meDataMainId;
        /// <summary>
        /// DateTime is a value type, so this and _showEndTime start at DateTime.MinValue. Nothing
        /// requires the begin time to come before the end time.
        /// </summary>
        private DateTime _showBeginTime;
        private DateTime _showEndTime;
        private int _spanTimeTypeId;

        /// <summary>
        /// Setters here pass values straight through, so zero or negative numbers are stored as
        /// given.
        /// </summary>
        public int IntervalTime 
        {
            get { return _intervalTime; }
            set { _intervalTime = value; }
        }
        public int IntervalTimeTypeId 
        {
            get { return _intervalTimeTypeId; }
            set { _intervalTimeTypeId = value; }
        }
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public string GroupName
        {
            get { return _groupName; }
            set { _groupName = value; }
        }
        public int SpanTime
        {
            get { return _spanTime; }
            set { _spanTime = value; }
        }
        public int IntervalMult
        {
            get { return _intervalMult; }
            set { _intervalMult = value; }
        }
        public int ShowYModel
        {
            get { return _showYModel; }
            set { _showYModel = value; }
        }

        public int MeDataMainId
        {
            get { return _meDataMainId; }
            set { _meDataMainId = value; }
        }
        public DateTime ShowBeginTime
        {
            get { return _showBeginTime; }
            set { _showBeginTime = value; }
        }
        public DateTime ShowEndTime
        {
            get { return _showEndTime; }
            set { _showEndTime = value; }
        }
        public int SpanTimeTypeId
        {
            get { return _spanTimeTypeId; }
            set { _spanTimeTypeId = value; }
        }

        /// <summary>
        /// The explicit empty constructor sets nothing, so every field keeps its type's default.
        /// </summary>
        public ModMeGroupMain()
        { 
        }
    }
}
