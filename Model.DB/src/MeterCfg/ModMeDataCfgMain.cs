/*
 * Describes one meter data configuration: interval settings, form and length ids, a print port id,
 * counts of AI, AO, DI, DO, control and math channels, collection and refresh cycles, screen and
 * code form values, creation and modification times and a state. It only stores values. The
 * default constructor gives a blank with every number 0, Desc "" and both times set to the current
 * local time; the full constructor takes every field by position.
 */
using System;

namespace Model.DB.MeterCfg
{
    public class ModMeDataCfgMain
    {
        /// <summary>
        /// _id is not assigned by the default constructor, so a blank configuration has Id 0 until
        /// a caller sets it.
        /// </summary>
        private short _id;
        public short Id
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _desc;
        /// <summary>
        /// 描述
        /// </summary>
        public string Desc
        {
            get { return _desc; }
            set { _desc = value; }
        }
        /// <summary>
        /// IntervalTime and IntervalTimeTypeId are stored as two separate ints and never combined
        /// or converted in this class.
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
        private short _dataFormId;
        public short DataFormId
        {
            get { return _dataFormId; }
            set { _dataFormId = value; }
        }
        private short _hisDataLenId;
        public short HisDataLenId
        {
            get { return _hisDataLenId; }
            set { _hisDataLenId = value; }
        }
        private short _printComPortId;
        public short PrintComPortId
        {
            get { return _printComPortId; }
            set { _printComPortId = value; }
        }
        /// <summary>
        /// CodeFormId and CodeForm further down are separate fields with separate constructor
        /// arguments; setting one does not change the other.
        /// </summary>
        private short _codeFormId;
        public short CodeFormId
        {
            get { return _codeFormId; }
            set { _codeFormId = value; }
        }
        /// <summary>
        /// The channel counts are shorts, so each can hold at most 32767, and nothing here checks
        /// that they are non-negative.
        /// </summary>
        private short _numAI;
        public short NumAI
        {
            get { return _numAI; }
            set { _numAI = value; }
        }
        private short _numAO;
        public short NumAO
        {
            get { return _numAO; }
            set { _numAO = value; }
        }
        private short _numDI;
        public short NumDI
        {
            get { return _numDI; }
            set { _numDI = value; }
        }
        private short _numDO;
        public short NumDO
        {
            get { return _numDO; }
            set { _numDO = value; }
        }
        private short _numContr;
        public short NumContr
        {
            get { return _numContr; }
            set { _numContr = value; }
        }
        private short _numMath;
        public short NumMath
        {
            get { return _numMath; }
            set { _numMath = value; }
        }
        private short _collectCycle;
        public short CollectCycle
        {
            get { return _collectCycle; }
            set { _collectCycle = value; }
        }
        /// <summary>
        /// RefCycle is an int while CollectCycle is a short, so only RefCycle can exceed 32767.
        /// </summary>
        private int _refCycle;
        public int RefCycle
        {
            get { return _refCycle; }
            set { _refCycle = value; }
        }
        private short _screenPro;
        public short ScreenPro
        {
            get { return _screenPro; }
            set { _screenPro = value; }
        }
        private short _codeForm;
        public short CodeForm
        {
            get { return _codeForm; }
            set { _codeForm = value; }
        }
        private DateTime _createTime;
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime
        {
            get { return _createTime; }
            set { _createTime = value; }
        }

        private DateTime _modifyTime;
        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime ModifyTime
        {
            get { return _modifyTime; }
            set { _modifyTime = value; }
        }
        private short _meterState;
        public short MeterState
        {
            get { return _meterState; }
            set { _meterState = value; }
        }
        public ModMeDataCfgMain()
        {
            // Desc starts as "" rather than null, so string methods on a fresh Desc do not throw.
            _desc = "";
            _intervalTime = 0;
            _intervalTimeTypeId = 0;
            _dataFormId = 0;
            _hisDataLenId = 0;
            _printComPortId = 0;
            _codeFormId = 0;
            _numAI = 0;
            _numAO = 0;
            _numDI = 0;
            _numDO = 0;
            _numContr = 0;
            _numMath = 0;
            _collectCycle = 0;
            _refCycle = 0;
            _screenPro = 0;
            _codeForm = 0;
            // DateTime.Now is read twice, so CreateTime and ModifyTime can differ by a few ticks;
            // comparing them for equality does not reliably show that a record was never modified.
            _createTime = DateTime.Now;
            _modifyTime = DateTime.Now;
            _meterState = 0;
        }
        /// <summary>
        /// Twenty-one arguments are assigned by position in field order, with eleven shorts in a
        /// row from dataFormId through collectCycle, so a misplaced argument compiles and lands in
        /// the wrong field. Unlike the default constructor, the times are taken as passed, which
        /// keeps a stored CreateTime intact when a row is rebuilt.
        /// </summary>
        public ModMeDataCfgMain(short id, string desc, int intervalTime, int intervalTimeTypeId, short dataFormId, short hisDataLenId, short printComPortId, short codeFormId, short numAI, short numAO, short numDI, short numDO, short numContr, short numMath, short collectCycle, int refCycle, short screenPro, short codeForm, DateTime createTime, DateTime modifyTime, short meterState)
        {
            this._id = id;
            this._desc = desc;
            this._intervalTime = intervalTime;
            this._intervalTimeTypeId = intervalTimeTypeId;
            this._dataFormId = dataFormId;
            this._hisDataLenId = hisDataLenId;
            this._printComPortId = printComPortId;
            this._codeFormId = codeFormId;
            this._numAI = numAI;
            this._numAO = numAO;
            this._numDI = numDI;
            this._numDO = numDO;
            this._numContr = numContr;
            this._numMath = numMath;
            this._collectCycle = collectCycle;
            this._refCycle = refCycle;
            this._screenPro = screenPro;
            this._codeForm = codeForm;
            this._createTime = createTime;
            this._modifyTime = modifyTime;
            this._meterState = meterState;
        }
    }
}
