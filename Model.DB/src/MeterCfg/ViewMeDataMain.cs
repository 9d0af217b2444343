/*
 * Serializable view of a data-set header. It adds to ModMeDataMain the database paths, table and
 * database names, a search time window, fetch and storage ids, a channel count, a tag, view and
 * show modes, and an interval with its type id. Ids and modes start at 0. Nothing links these
 * values to the inherited ones, such as SchBeginTime to AllBeginTime or HisChanNum to ReadChlNum.
 */
using System;

namespace Model.DB.MeterCfg
{
    [Serializable]
    public class ViewMeDataMain : ModMeDataMain
    {
        
        private string _dBAbsPath;
        /// <summary>
        /// This field and the RectPath property below hide the inherited RectPath rather than
        /// override it. A value set through a ModMeDataMain reference is therefore not seen through
        /// a ViewMeDataMain reference, and the reverse.
        /// </summary>
        private string _rectPath;
        private DateTime _schBeginTime;
        private DateTime _schEndTime;
        private int _fileGetTypeId = 0;//获取数据方式
        private int _saveDBInfoId = 0;//数据库配置ID
        private int _hisChanNum = 0;//通道数
        private string _recName;
        private string _tableName;
        private string _dBName;
        private string _DBDiscPath;
        /// <summary>
        /// Tag is an int here, while ModMeDataCfgDtl.Tag is a string.
        /// </summary>
        private int _tag;
        private int _ViewModel = 0;//是否查看。
        private int _ShowModel = 0;//类型
        private int _intervalTime;
        private int _intervalTimeTypeId;

        public string DBDiscPath
        {
            get { return _DBDiscPath; }
            set { _DBDiscPath = value; }
        }

        public string DBAbsPath
        {
            get { return _dBAbsPath; }
            set { _dBAbsPath = value; }
        }

        public string TableName
        {
            get { return _tableName; }
            set { _tableName = value; }
        }

        public string RectPath
        { 
            get{return _rectPath;} 
            set{_rectPath = value;} 
        }
        public DateTime SchBeginTime 
        { 
            get{return _schBeginTime;} 
            set{_schBeginTime = value;} 
        }
        public DateTime SchEndTime 
        { 
            get{return _schEndTime;} 
            set{_schEndTime = value;} 
        }
        public int FileGetTypeId 
        { 
            get{return _fileGetTypeId;} 
            set{_fileGetTypeId = value;} 
        }
        public int SaveDBInfoId 
        { 
            get{return _saveDBInfoId;} 
            set{_saveDBInfoId = value;} 
        }
        public int HisChanNum 
        {
            get { return _hisChanNum; }
            set { _hisChanNum = value; }
        }
        public string RecName 
        {
            get { return _recName; }
            set { _recName = value; }
        }
        public string DBName 
        {
            get { return _dBName; }
            set { _dBName = value; }
        }

        public int Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }
        /// <summary>
        /// IntervalTime and its type id are separate from the inherited InterVal.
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
        
        public int ViewModel 
        { 
            get{return _ViewModel;} 
            set{_ViewModel = value;} 
        }
        public int ShowModel 
        { 
            get{return _ShowModel;} 
            set{_ShowModel = value;} 
        }
    }
}
