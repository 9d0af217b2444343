/*
 * Holds one imported value-conversion definition: units, engineering limits, signal limits, and
 * either a breakpoint table or a list of formulas. IsTabel tells which one is filled. GetTableVAC
 * sets it to true and fills the two arrays. GetLineVAC sets it to false and fills FormulaList. The
 * part that neither method fills stays null. Both unit strings come from the sheet's column
 * headers.
 */
using System.Collections.Generic;

namespace VACDLL2._0
{
    public  class VACMod
    {


        private string _SingalUnit;
        /// <summary>
        /// 信号单位
        /// </summary>
        public string SingalUnit
        {
            get { return _SingalUnit; }
            set { _SingalUnit = value; }
        }

        /// <summary>
        /// Each entry is normalized to the range 0 to 1 between the signal limits. It pairs by
        /// index with ArrayValue, and the two arrays always have the same length.
        /// </summary>
        private float[] _ArraySingal;
        /// <summary>
        /// 信号数组
        /// </summary>
        public float[] ArraySingal
        {
            get { return _ArraySingal; }
            set { _ArraySingal = value; }
        }

        /// <summary>
        /// ArrayValue[i] is the engineering value that the sheet gives for breakpoint
        /// ArraySingal[i].
        /// </summary>
        private float[] _ArrayValue;
        /// <summary>
        /// 对应工程值数组
        /// </summary>
        public float[] ArrayValue
        {
            get { return _ArrayValue; }
            set { _ArrayValue = value; }
        }

        private string _ShowUnit;
        /// <summary>
        /// 工程单位
        /// </summary>
        public string ShowUnit
        {
            get { return _ShowUnit; }
            set { _ShowUnit = value; }
        }

        /// <summary>
        /// Read from column 0 of the first data row, while VACLowLimit comes from column 1 of that
        /// same row.
        /// </summary>
        private float _VACHighLimit;
        /// <summary>
        /// 对应工程最大值
        /// </summary>
        public float VACHighLimit
        {
            get { return _VACHighLimit; }
            set { _VACHighLimit = value; }
        }

        private float _VACLowLimit;
        /// <summary>
        /// 対应工程最小值
        /// </summary>
        public float VACLowLimit
        {
            get { return _VACLowLimit; }
            set { _VACLowLimit = value; }
        }

        /// <summary>
        /// Read from the last row and SingalLowLimit from the first breakpoint row, so the
        /// breakpoints are expected in ascending order.
        /// </summary>
        private float _SingalHighLimit;
        /// <summary>
        /// 信号上限
        /// </summary>
        public float SingalHighLimit
        {
            get { return _SingalHighLimit; }
            set { _SingalHighLimit = value; }
        }

        private float _singalLowLimit;
        /// <summary>
        /// 信号下限
        /// </summary>
        public float SingalLowLimit
        {
            get { return _singalLowLimit; }
            set { _singalLowLimit = value; }
        }

        private bool _IsTabel;
        /// <summary>
        /// 是否属于表格
        /// </summary>
        public bool IsTabel
        {
            get { return _IsTabel; }
            set { _IsTabel = value; }
        }

        private List<Formula> _FormulaList;
        /// <summary>
        /// 公式序列器
        /// </summary>
        public List<Formula> FormulaList
        {
            get { return _FormulaList; }
            set { _FormulaList = value; }
        }

    }
}
