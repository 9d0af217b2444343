using System;

namespace Model.Meter
{
    /// <summary>
    /// 历史数据通道信息.
    /// </summary>
    public class HISChannelInfo
    {
        /// <summary>
        /// Describes how one history column is read and shown; the DotPos range depends on the data
        /// width.
        /// </summary>
        public Int32 ChlType;			// 历史记录通道类型
        public Int32 DotPos;			// 小数点位置，范围0～4：0～FFFFF(16位),0～FFFFFFFF（32位）
        public String tag;					// 历史记录通道表位
        public String unit;					// 单位
        public float ChlHighLimit;	// 量程上限
        public float ChlLowLimit;	// 量程下限
        public String ONDesc;				// 遥信为1的描述
        public String OFFDesc;			// 遥信为0的描述
    }
}
