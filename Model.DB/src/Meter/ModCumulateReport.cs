using System;

namespace Model.DB.Meter
{
    /// <summary>
    /// 累计数据结构体
    /// </summary>
    public class ModCumulateReport
    {
        /// <summary>
        /// 报告种类
        /// </summary>
        public Report_Kind reportKind;

        /// <summary>
        /// 报告类型
        /// </summary>
        public Report_Type reportType;

        /// <summary>
        /// 通道号
        /// </summary>
        public int chanNO;

        /// <summary>
        /// 报告时间
        /// </summary>
        public DateTime reportTime;

        /// <summary>
        /// 报告数据
        /// </summary>
        public double reportValue;

        /// <summary>
        /// 报告种类
        /// </summary>
        public enum Report_Kind
        {
            /// <summary>
            /// Members are numbered from 0 in this order, so a new ModCumulateReport starts as
            /// HOUR.
            /// </summary>
            HOUR,
            DAY,
            MONTH,
            YEAR,
            CUMULATIVE
        }

        /// <summary>
        /// 报告类型
        /// </summary>
        public enum Report_Type
        {
            /// <summary>
            /// A new report defaults to the first member, 流量.
            /// </summary>
            流量,
            热流量,
            标况流量
        }

    }
}
