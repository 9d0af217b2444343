/*
 * Holds one stored report row per channel: a short ID, the record Time as text, the channel number
 * ChanNo, and the report value, type and kind, all as strings. No parsing happens here, so Time
 * and ReportValue keep whatever text the caller supplied.
 */
namespace Model.DB.Meter
{
    public class ModCumulationMeterDB
    {
        /// <summary>
        /// A short, so the ID tops out at 32767.
        /// </summary>
        private short _ID;
        /// <summary>
        /// 连続运行方式开表数据ID
        /// </summary>
        public short ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private string _Time;
        /// <summary>
        /// 记录时间
        /// </summary>
        public string Time
        {
            get { return _Time; }
            set { _Time = value; }
        }
        private int _ChanNo;
        /// <summary>
        /// 通道编号
        /// </summary>
        public int ChanNo
        {
            get { return _ChanNo; }
            set { _ChanNo = value; }
        }
        /// <summary>
        /// ReportValue is a string rather than a number, so numeric comparison or sorting needs a
        /// parse by the caller.
        /// </summary>
        private string _ReportValue;
        /// <summary>
        /// 报告值
        /// </summary>
        public string ReportValue
        {
            get { return _ReportValue; }
            set { _ReportValue = value; }
        }
        private string _ReportType;
        /// <summary>
        /// 报告类型
        /// </summary>
        public string ReportType
        {
            get { return _ReportType; }
            set { _ReportType = value; }
        }
        private string _ReportKind;
        /// <summary>
        /// 报告种类
        /// </summary>
        public string ReportKind
        {
            get { return _ReportKind; }
            set { _ReportKind = value; }
        }
        public ModCumulationMeterDB()
        {
        }
    }
}
