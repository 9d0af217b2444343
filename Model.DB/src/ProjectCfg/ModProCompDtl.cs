/*
 * Serializable row model for one member of a composite record. It holds a composite main id, a
 * project main id and a data main id together with a channel count, a begin time and an info
 * state. Each value is a private field behind a get/set property, with no checks.
 */
using System;

namespace Model.DB.ProjectCfg
{
    /// <summary>
    /// Runtime serialization stores these private fields by name.
    /// </summary>
    [Serializable]
    public class ModProCompDtl
    {
        //*************Id
        private int _id;

        //**********记录合成主表Id
        private int _proCompMainId;

        //*********工程主表Id
        private int _projectMainId;

        //*********记录数据主表Id
        private int _meDataMainId;

        //********通道数
        private short _chLNum;

        //*********开始时间
        private DateTime _beginTime;

        //********信息记录ID
        private short _infoState;

        /// <summary>
        /// The ids and counts start at 0 and BeginTime starts at DateTime.MinValue.
        /// </summary>
        public ModProCompDtl()
        { }

        /// <summary>
        /// 有参数构造方法
        /// </summary>
        /// <param name="id">Id</param>
        /// <param name="proCompMainId">记录合成主表Id</param>
        /// <param name="projectMainId">工程主表Id</param>
        /// <param name="meDataMainId">记录数据主表Id</param>
        /// <param name="chLNum">通道数</param>
        /// <param name="beginTime">开始时间</param>
        /// <param name="infoState">信息记录ID</param>
        public ModProCompDtl(int id, int proCompMainId, int projectMainId, int meDataMainId, short chLNum,
            DateTime beginTime, short infoState)
        {
            // Copies all seven values unchanged; nothing confirms that the three ids refer to
            // existing records.
            this._id = id;
            this._proCompMainId = proCompMainId;
            this._projectMainId = projectMainId;
            this._meDataMainId = meDataMainId;
            // A short channel count, as is ModMeDataDtl.HisChanNum, so both share the 32767
            // ceiling.
            this._chLNum = chLNum;
            // BeginTime is a DateTime, so an unset value reads as DateTime.MinValue rather than
            // null.
            this._beginTime = beginTime;
            this._infoState = infoState;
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
        /// 记录合成主表Id
        /// </summary>
        public int ProCompMainId
        {
            get { return _proCompMainId; }
            set { _proCompMainId = value; }
        }

        /// <summary>
        /// 工程主表Id
        /// </summary>
        public int ProjectMainId
        {
            get { return _projectMainId; }
            set { _projectMainId = value; }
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
        /// 通道数
        /// </summary>
        public short ChLNum
        {
            get { return _chLNum; }
            set { _chLNum = value; }
        }

        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime BeginTime
        {
            get { return _beginTime; }
            set { _beginTime = value; }
        }

        /// <summary>
        /// 信息记录Id
        /// </summary>
        public short InfoState
        {
            // Any short is stored unchanged.
            get { return _infoState; }
            set { _infoState = value; }
        }
    }
}
