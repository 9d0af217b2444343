/*
 * Serializable row model that links one source data file to a parent main record. It carries the
 * parent id, how the file was obtained, the file name and channel count, the file's begin and end
 * times, the storage-info id, the table the data went into, and an initialisation flag. Each value
 * sits in a private field behind a get/set property, and nothing relates the values to one
 * another.
 */
using System;

namespace Model.DB.MeterCfg
{
    /// <summary>
    /// 表MeDataDtl模型类
    /// </summary>
    [Serializable]
    public class ModMeDataDtl
    {
        //************Id
        private int _id;

        //*************记录数据主表Id
        private int _meDataMainId;

        //************获取数据文件方式Id
        private short _fileGetTypeId;

        //************原文件名称
        private string _fileName;

        //********历史文件通道数量
        private short _hisChanNum;

        //************原文件开始时间
        private DateTime _beginTime;

        //***********原文件结束时间
        private DateTime _endTime;

        //***********历史数据存储信息表Id
        private int _saveDBInfoId;

        //***********存储表名
        private string _tableName;

        //********ADO初始化表示(1:已完成)
        private short _aDState;

        /// <summary>
        /// The empty constructor leaves ids and counts at 0, strings null and both times at
        /// DateTime.MinValue.
        /// </summary>
        public ModMeDataDtl()
        { }
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="id">Id</param>
        /// <param name="meDataMainId">记录数据主表Id</param>
        /// <param name="fileGetTypeId">获取数据文件方式Id</param>
        /// <param name="fileName">原文件名称</param>
        /// <param name="hisChanNum">历史文件通道数量</param>
        /// <param name="beginTime">原文件开始时间</param>
        /// <param name="endTime">原文件结束时间</param>
        /// <param name="saveDBInfoId">历史数据存储信息表Id</param>
        /// <param name="tableName">存储表名</param>
        /// <param name="aDState">ADO初始化表示</param>
        public ModMeDataDtl(int id, int meDataMainId, short fileGetTypeId, string fileName, short hisChanNum, DateTime beginTime,
            DateTime endTime, int saveDBInfoId, string tableName, short aDState)
        {
            // The ten-argument constructor copies every value as given; nothing compares beginTime
            // with endTime or ties hisChanNum to the table.
            this._id = id;
            // ModMeDataTag and ModProCompDtl carry a field of the same name.
            this._meDataMainId = meDataMainId;
            this._fileGetTypeId = fileGetTypeId;
            this._fileName = fileName;
            this._hisChanNum = hisChanNum;
            // Times here are DateTime values, unlike the string times in ModAlarmMeterDB and
            // ModProjectMain, so no text format is involved.
            this._beginTime = beginTime;
            this._endTime = endTime;
            this._saveDBInfoId = saveDBInfoId;
            // The table name is plain text; nothing here checks it against HIS_DB.TABLE_HEAD_CODE
            // or any naming rule.
            this._tableName = tableName;
            // Only the value 1 has a stated meaning; the property accepts any short.
            this._aDState = aDState;
        }

        /// <summary>
        /// Id
        /// </summary>
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// 记录数据主表Id
        /// </summary>
        public int MeDataMainId
        {
            get { return _meDataMainId; }
            set { _meDataMainId = value; }
        }

        /// <summary>
        /// 获取数据文件方式Id
        /// </summary>
        public short FileGetTypeId
        {
            get { return _fileGetTypeId; }
            set { _fileGetTypeId = value; }
        }

        /// <summary>
        /// 原文件名称
        /// </summary>
        public string FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }

        /// <summary>
        /// 历史文件通道数量
        /// </summary>
        public short HisChanNum
        {
            // A short, so at most 32767 channels can be recorded here.
            get { return _hisChanNum; }
            set { _hisChanNum = value; }
        }

        /// <summary>
        /// 原文件开始时间
        /// </summary>
        public DateTime BeginTime
        {
            // A DateTime that has never been set reads as DateTime.MinValue, not null.
            get { return _beginTime; }
            set { _beginTime = value; }
        }

        /// <summary>
        /// 原文件结束时间
        /// </summary>
        public DateTime EndTime
        {
            get { return _endTime; }
            set { _endTime = value; }
        }

        /// <summary>
        /// 历史数据存储信息Id
        /// </summary>
        public int SaveDBInfoId
        {
            get { return _saveDBInfoId; }
            set { _saveDBInfoId = value; }
        }

        /// <summary>
        /// 存储表名
        /// </summary>
        public string TableName
        {
            get { return _tableName; }
            set { _tableName = value; }
        }

        /// <summary>
        /// ADO初始化表示(1:已完成)
        /// </summary>
        public short ADState
        {
            get { return _aDState; }
            set { _aDState = value; }
        }
    }
}
