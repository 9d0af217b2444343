/*
 * Ties a group (GroupMainId) to a data record (MeDataMainId) and its configuration
 * (MeDataCfgMainId), with the schedule window SchBeginTime to SchEndTime, storage locations
 * ProPath and DBAbsPath, the table and record names, and the interval pair. There is no
 * constructor, so ids start at 0, strings at null and both times at DateTime.MinValue until
 * assigned.
 */
using System;

namespace Model.DB.Meter
{
    public class ModMeGroupDataMain
    {
        private int _Id;
        /// <summary>
        /// Auto Generate
        /// </summary>
        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        private int _GroupMainId;
        public int GroupMainId
        {
            get { return _GroupMainId; }
            set { _GroupMainId = value; }
        }


        private int _MeDataMainId;
        public int MeDataMainId
        {
            get { return _MeDataMainId; }
            set { _MeDataMainId = value; }
        }
        private string _RecordName;
        public string RecordName
        {
            get { return _RecordName; }
            set { _RecordName = value; }
        }
        private DateTime _SchBeginTime;
        public DateTime SchBeginTime
        {
            get { return _SchBeginTime; }
            set { _SchBeginTime = value; }
        }


        /// <summary>
        /// Nothing checks that SchEndTime is later than SchBeginTime; an unset end stays
        /// DateTime.MinValue, which is earlier than any begin time that has been set.
        /// </summary>
        private DateTime _SchEndTime;
        public DateTime SchEndTime
        {
            get { return _SchEndTime; }
            set { _SchEndTime = value; }
        }
        private int _MeDataCfgMainId;
        public int MeDataCfgMainId
        {
            get { return _MeDataCfgMainId; }
            set { _MeDataCfgMainId = value; }
        }
        private string _ProPath;

        public string ProPath
        {
            get { return _ProPath; }
            set { _ProPath = value; }
        }
        private string _DBAbsPath;

        public string DBAbsPath
        {
            get { return _DBAbsPath; }
            set { _DBAbsPath = value; }
        }
        private string _TableName;
        /// <summary>
        /// 统计任务表名
        /// </summary>
        public string TableName
        {
            get { return _TableName; }
            set { _TableName = value; }
        }
        private string _RecName;
        public string RecName
        {
            get { return _RecName; }
            set { _RecName = value; }
        }

        /// <summary>
        /// IntervalTime and IntervalTimeTypeId have the same names and types as the pair on
        /// ModMeDataCfgMain, but this class holds its own values and nothing keeps the two in step.
        /// </summary>
        private int _intervalTime;
        public int IntervalTime
        {
            get { return _intervalTime; }
            set { _intervalTime = value; }
        }

        private int _intervalTimeTypeId;
        public int IntervalTimeTypeId
        {
            get { return _intervalTimeTypeId; }
            set { _intervalTimeTypeId = value; }
        }
    }
}
