using System;

namespace Model.Meter
{
    /// <summary>
    /// A single live sample together with its limits and display scaling.
    /// </summary>
    public class ChannelData
    {
        public Int32 Chl;				// 通道号
        public float value;					// 采样值
        public bool ChlState = false; 			// 通道状态
        public float HighLimit;		// 上限
        public float LowLimit;		// 下限
        public float valuePercent;		// 标度
        public Int32 DecimalPoint;		// 小数点位置，范围0～4
        public string Unit;					// 单位
    }
}
