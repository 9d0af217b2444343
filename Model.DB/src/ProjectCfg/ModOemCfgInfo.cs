/*
 * Serializable per-channel configuration of record id, tag, type, unit, high and low range,
 * description, channel number and decimal places, each behind a plain property with no constructor
 * logic.
 */
using System;

namespace Model.DB.ProjectCfg
{
    [Serializable]
    public class ModOemCfgInfo
    {
        private int _RecId;
        private string _Tag;
        private int _Type;
        private string _Unit;
        /// <summary>
        /// RangeH and RangeL are float, whereas ModMeDataCfgDtl uses double. Copying into those
        /// widens implicitly, but copying back needs a cast and can lose precision.
        /// </summary>
        private float _RangeH;
        private float _RangeL;
        private string _Desc;
        private int _ChanelNumber;
        private int _Decimals;//小数点。

        public int RecId
        {
            get { return _RecId; }
            set { _RecId = value; }
        }

        public int Type
        {
            get { return _Type; }
            set { _Type = value; }
        }

        /// <summary>
        /// Tag here is a string, as in ModMeDataCfgDtl.
        /// </summary>
        public string Tag
        {
            get { return _Tag; }
            set { _Tag = value; }
        }

        public string Unit
        {
            get { return _Unit; }
            set { _Unit = value; }
        }

        public float RangeH
        {
            get { return _RangeH; }
            set { _RangeH = value; }
        }

        public float RangeL
        {
            get { return _RangeL; }
            set { _RangeL = value; }
        }

        public string Desc
        {
            get { return _Desc; }
            set { _Desc = value; }
        }

        public int ChanelNumber
        {
            get { return _ChanelNumber; }
            set { _ChanelNumber = value; }
        }
        
        public int Decimals
        {
            get { return _Decimals; }
            set { _Decimals = value; }
        }
    }
}
