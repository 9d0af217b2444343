/*
 * Two serializable records: one holds a power-down and a power-up time as public string fields,
 * and the other holds a read's start and end times, a state code and a path. Times are kept as
 * text, and nothing here parses or compares them.
 */
using System;

namespace Model.DB.Meter
{
    [Serializable]
    public class ModPowerDownInfo
    {
        public string powerDownTime;//判断掉电的时间
        public string powerUpTime;//判断上电的时间

    }
    [Serializable]
    public class ModMeteReadInfo
    {
        private int _id;
        private string _ReadStartTime;
        private string _ReadEndTime;
        private int _RecState;//读配置状态
        private string _RecPath;

        public string RecPath
        {
            get { return _RecPath; }
            set { _RecPath = value; }
        }

        
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public string ReadStartTime
        {
            get { return _ReadStartTime; }
            set { _ReadStartTime = value; }
        }
        public string ReadEndTime
        {
            get { return _ReadEndTime; }
            set { _ReadEndTime = value; }
        }
        public int RecState
        {
            get { return _RecState; }
            set { _RecState = value; }
        }
    }
}
