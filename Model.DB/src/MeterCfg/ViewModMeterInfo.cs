/*
 * Serializable flat view of one meter. It holds names, the communication type, serial settings
 * (port, baud rate, parity, data and stop bits), network settings (IP address and two ports),
 * timing values, creation and modification times as text, a state, channel counts and a
 * description. Serial settings are mostly held as display names, while parity is kept as a numeric
 * id. It has no logic; the full constructor copies each argument into the field of the same name.
 */
using System;

namespace Model.DB.MeterCfg
{
    [Serializable]
    public class ViewModMeterInfo
    {
        private short _id;
        /// <summary>
        /// CommType holds text and CommTypeId below holds a number; the class keeps them side by
        /// side but does not keep them consistent.
        /// </summary>
        private string _commType;
        private string _meterName;
        private string _recInfoName;
        private short _commRednyId;
        /// <summary>
        /// RecAddress is a short, matching SearchMeter.RecAddress, so values pass between the two
        /// without a cast.
        /// </summary>
        private short _recAddress;
        private string _commPortNoName;
        /// <summary>
        /// Baud rate is stored here as a name string, whereas SearchMeter.BaudRate is an int, so
        /// moving a value between them needs a parse or a ToString.
        /// </summary>
        private string _baudRateName;
        private short _parityTypeId;
        private string _dataBitsName;
        private string _stopBitName;
        private string _iPAddress;
        /// <summary>
        /// FenreTroPort is a short and holds at most 32767, while ModbusPort below is an int. Casting a
        /// larger port into FenreTroPort wraps it under default unchecked arithmetic.
        /// </summary>
        private short _fenreTroPort;
        /// <summary>
        /// No range check applies, so 0 or negative values are stored as given.
        /// </summary>
        private int _modbusPort;

        /// <summary>
        /// DelayTime, RealDataDelay and ReSendTime are short while DefSample is int; no units are
        /// defined in this class.
        /// </summary>
        private short _delayTime;
        private short _realDataDelay;
        private int _defSample;
        private short _reSendTime;
        /// <summary>
        /// Creation and modification times are strings, unlike the DateTime fields in
        /// ModProSchInfo, so no parsing or ordering is enforced.
        /// </summary>
        private string _createTime;
        private string _modifyTime;
        private short _meterState;

        /// <summary>
        /// ChNumber and OnOffChNumber are two independent shorts; nothing checks one against the
        /// other.
        /// </summary>
        private short _chNumber;
        private short _commTypeId;
        private string _desc;
        private short _onOffChNumber;

        /// <summary>
        /// All strings start null and all numbers zero until the properties are set.
        /// </summary>
        public ViewModMeterInfo()
        {

        }

        /// <summary>
        /// Arguments map to fields strictly by position. Many neighbouring parameters are short,
        /// for example recAddress, parityTypeId, fenreTroPort and delayTime, so swapping two of them
        /// still compiles and silently stores a wrong value.
        /// </summary>
        public ViewModMeterInfo(short id, string commType, string meterName, string recInfoName, short commRednyId, short recAddress, string commPortNoName, string baudRateName, short parityTypeId, string dataBitsName, string stopBitName, string iPAddress, short fenreTroPort, int modbusPort, short delayTime,short realDataDelay,int defSample,short reSendTime,string createTime,string modifyTime,short meterState,short chNumber,short commTypeId,string desc,short onOffChNumber)
        {
            // All 25 parameters are stored without validation; null strings stay null.
            _id = id;
            _commType = commType;
            _meterName = meterName;
            _recInfoName = recInfoName;
            _commRednyId = commRednyId;
            _recAddress = recAddress;
            _commPortNoName = commPortNoName;
            _baudRateName = baudRateName;
            _parityTypeId = parityTypeId;
            _dataBitsName = dataBitsName;
            _stopBitName = stopBitName;
            _iPAddress = iPAddress;
            _fenreTroPort = fenreTroPort;
            _modbusPort = modbusPort;

            _delayTime = delayTime;
            _realDataDelay = realDataDelay;
            _defSample = defSample;
            _reSendTime = reSendTime;
            _createTime = createTime;
            _modifyTime = modifyTime;
            _meterState = meterState;

            _chNumber=chNumber;
            _commTypeId = commTypeId;
            _desc=desc;
            _onOffChNumber = onOffChNumber;

        }
        public short Id
        {
            get { return _id; }
            set {_id = value; }
        }

        public string CommType
        {
            get { return _commType; }
            set {_commType = value; }
        }
        public string MeterName
        {
            get { return _meterName; }
            set { _meterName = value; }
        }
        public string RecInfoName
        {
            get { return _recInfoName; }
            set { _recInfoName = value; }
        }
        public short CommRednyId
        {
            get { return _commRednyId; }
            set { _commRednyId = value; }
        }
        public short RecAddress
        {
            get { return _recAddress; }
            set { _recAddress = value; }
        }
        public string CommPortNoName
        {
            get { return _commPortNoName; }
            set { _commPortNoName = value; }
        }
        public string BaudRateName
        {
            get { return _baudRateName; }
            set { _baudRateName = value; }
        }
        public short ParityTypeId
        {
            get { return _parityTypeId; }
            set { _parityTypeId = value; }
        }
        public string DataBitsName
        {
            get { return _dataBitsName; }
            set { _dataBitsName = value; }
        }
        public string StopBitName
        {
            get { return _stopBitName; }
            set { _stopBitName = value; }
        }
        public string IPAddress
        {
            get { return _iPAddress; }
            set { _iPAddress = value; }
        }
        /// <summary>
        /// Reading returns the short as stored, so a port written earlier from a wrapped cast comes
        /// back negative; for example, 40000 reads as -25536.
        /// </summary>
        public short FenreTroPort
        {
            get { return _fenreTroPort; }
            set { _fenreTroPort = value; }
        }
        public int ModbusPort
        {
            get { return _modbusPort; }
            set { _modbusPort = value; }
        }
        public short DelayTime
        {
            get { return _delayTime; }
            set { _delayTime = value; }
        }

        public short RealDataDelay
        {
            get { return _realDataDelay; }
            set { _realDataDelay = value; }
        }

        public int DefSample
        {
            get { return _defSample; }
            set { _defSample = value; }
        }

        public short ReSendTime
        {
            get { return _reSendTime; }
            set { _reSendTime = value; }
        }

        public string CreateTime
        {
            get { return _createTime; }
            set { _createTime = value; }
        }

        public string ModifyTime
        {
            get { return _modifyTime; }
            set { _modifyTime = value; }
        }

        public short MeterState
        {
            get { return _meterState; }
            set { _meterState = value; }
        }

        public short ChNumber
        {
            get { return _chNumber; }
            set { _chNumber = value; }
        }
        /// <summary>
        /// CommTypeId is a short here and in SearchMeter, so the two can be assigned directly.
        /// </summary>
        public short CommTypeId
        {
            get { return _commTypeId; }
            set { _commTypeId = value; }
        }

        public string Desc
        {
            get { return _desc; }
            set { _desc = value; }
        }

        public short OnOffChNumber
        {
            get { return _onOffChNumber; }
            set { _onOffChNumber = value; }
        }
    }
}
