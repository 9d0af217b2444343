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
        private string _groupName;
        private int _spanTime;
        private int _intervalMult;
        private int _showYModel; 
        private int _intervalTime;
        private int _intervalTimeTypeId;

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

        public ModMeGroupMain()
        { 
        }
    }
}
