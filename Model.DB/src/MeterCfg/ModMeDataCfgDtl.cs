/*
 * Serializable per-channel settings row. It holds the channel number and name, tag, decimals,
 * sample value, unit, low and high range, descriptions, colour, a check flag, the owning
 * main-table id, on and off texts and a channel type, plus a VAC id and a show flag. The
 * constructor sets every string field to empty, so a fresh row never returns null text, while
 * numbers start at zero. ModMeGroupDtl derives from it and gets the same string defaults through
 * its implicit base constructor call.
 */
using System;

namespace Model.DB.MeterCfg
{
    [Serializable]
    public class ModMeDataCfgDtl
    {
        private int _id;
        private int _hisChlNum;
        private string _rlyChlName;
        private string _tag;//模数量变量标记  当类型为2时保持信号产生的位置 0x044C0100
        private int _decimals;
        private int _aISample;
        private string _unit;
        /// <summary>
        /// ChlRangeL and ChlRangeH are independent doubles; nothing here requires the low value to
        /// be below the high one.
        /// </summary>
        private double _chlRangeL;
        private double _chlRangeH;
        private string _chlDesc;
        private string _chlUserInfo;
        private string _chlColor;
        /// <summary>
        /// Check is an int flag here; ModMeGroupDtl adds a separate bool MulCheck that is not tied
        /// to it.
        /// </summary>
        private int _check;
        private int _MeDataCfgId;//测量配置主表ID
        private string _chlDescNO;
        private string _chlDescOFF;
        private int _chlType;

        /// <summary>
        /// VacID and IsShowVAC are not touched by the constructor, so they start as 0 and false.
        /// </summary>
        private int _VacID;
        public int VacID
        {
            get { return _VacID; }
            set { _VacID = value; }
        }

        private bool _isShowVAC;
        public bool IsShowVAC
        {
            get { return _isShowVAC; }
            set { _isShowVAC = value; }
        }

        /// <summary>
        /// Setting a property to null afterwards still stores null; only the initial values are
        /// guaranteed empty.
        /// </summary>
        public ModMeDataCfgDtl()
        {
            _rlyChlName = string.Empty;
            _tag = string.Empty;
            _unit = string.Empty;
            _chlDesc = string.Empty;
            _chlUserInfo = string.Empty;
            _chlColor = string.Empty;
            _chlDescNO = string.Empty;
            _chlDescOFF = string.Empty;
        }

        public int MeDataCfgId
        {
            get { return _MeDataCfgId; }
            set { _MeDataCfgId = value; }
        }
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public int HisChlNum
        {
            get { return _hisChlNum; }
            set { _hisChlNum = value; }
        }
        public string RlyChlName
        {
            get { return _rlyChlName; }
            set { _rlyChlName = value; }
        }
        public string Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }
        /// <summary>
        /// Decimals is an int with no range check, so a negative or very large count is stored as
        /// given.
        /// </summary>
        public int Decimals
        {
            get { return _decimals; }
            set { _decimals = value; }
        }
        public int AISample
        {
            get { return _aISample; }
            set { _aISample = value; }
        }
        public string Unit
        {
            get { return _unit; }
            set { _unit = value; }
        }
        public double ChlRangeL
        {
            get { return _chlRangeL; }
            set { _chlRangeL = value; }
        }
        public double ChlRangeH
        {
            get { return _chlRangeH; }
            set { _chlRangeH = value; }
        }
        public string ChlDesc
        {
            get { return _chlDesc; }
            set { _chlDesc = value; }
        }
        public string ChlUserInfo
        {
            get { return _chlUserInfo; }
            set { _chlUserInfo = value; }
        }
        public string ChlColor
        {
            get { return _chlColor; }
            set { _chlColor = value; }
        }
        public int Check
        {
            get { return _check; }
            set { _check = value; }
        }

        public string ChlDescNO
        {
            get { return _chlDescNO; }
            set { _chlDescNO = value; }
        }

        public string ChlDescOFF
        {
            get { return _chlDescOFF; }
            set { _chlDescOFF = value; }
        }

        public int ChlType
        {
            get { return _chlType; }
            set { _chlType = value; }
        }
    }
}
