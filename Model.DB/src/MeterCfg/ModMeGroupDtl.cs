/*
 * Serializable channel row that extends the per-channel settings of ModMeDataCfgDtl with where its
 * data lives. It adds group ids, record path and name, file name and id, start time, interval,
 * time span, project path, table, database and field names, and a multi-check flag. The base
 * constructor runs first, so inherited strings start empty, while the strings declared here start
 * null.
 */
using System;

namespace Model.DB.MeterCfg
{
    [Serializable]
    public class ModMeGroupDtl : ModMeDataCfgDtl
    {
        private int _GroupMainId;
        private string _RecPath;
        private string _RecName;
        private string _FileName;
        private int _FileID=0;//存储的文件ID 
        private DateTime _StartTime;
        private int _InterVal;
        private int _TimeSpan;
        private string _ProPath;
        private string _TableName;
        private string _DbName;
        /// <summary>
        /// MulCheck starts true and FileID starts 0, while the other fields here take language
        /// defaults.
        /// </summary>
        private bool _MulCheck = true;
        private int _meGroupDataMainID;
        private string _fieldName;
        public bool MulCheck
        {
            get { return _MulCheck; }
            set { _MulCheck = value; }
        }

        public int MeGroupDataMainID
        {
            get { return _meGroupDataMainID; }
            set { _meGroupDataMainID = value; }
        }
        public string TableName
        {
            get { return _TableName; }
            set { _TableName = value; }
        }
        public string DbName
        {
            get { return _DbName; }
            set { _DbName = value; }
        }

        public int GroupMainId
        {
            get { return _GroupMainId; }
            set { _GroupMainId = value; }
        }

        /// <summary>
        /// Inside this class the simple name TimeSpan resolves to this int property, so code added
        /// here must write System.TimeSpan to reach the framework type.
        /// </summary>
        public int TimeSpan
        {
            get { return _TimeSpan; }
            set { _TimeSpan = value; }
        }
        public int InterVal
        {
            get { return _InterVal; }
            set { _InterVal = value; }
        }

        public int FileID
        {
            get { return _FileID; }
            set { _FileID = value; }
        }

        /// <summary>
        /// RectPath reads and writes the field named _RecPath.
        /// </summary>
        public string RectPath
        {
            get { return _RecPath; }
            set { _RecPath = value; }
        }

        public string ProPath
        {
            get { return _ProPath; }
            set { _ProPath = value; }
        }

        public string RecName
        {
            get { return _RecName; }
            set { _RecName = value; }
        }
        public string FileName
        {
            get { return _FileName; }
            set { _FileName = value; }
        }

        public DateTime StartTime
        {
            get { return _StartTime; }
            set { _StartTime = value; }
        }

        public string FieldName
        {
            get { return _fieldName; }
            set { _fieldName = value; }
        }
        public ModMeGroupDtl()
        {
        }
    }
}
