/*
 * Serializable settings model for one meter: its name, channel counts and input type, its address,
 * serial parameters stored as lookup ids, network address and ports, polling and retry timing,
 * timestamps and state. Every field has an initializer, and the parameterless constructor assigns
 * most of them again, sometimes with a different value; because the constructor body runs after
 * the initializers, its values are the ones a new object ends with. The 21-argument constructor
 * sets every field except the channel count, the switch count and the communication type id, which
 * keep their initializers.
 */
using System;

namespace Model.DB.MeterCfg
{
    [Serializable]
    public class ModMeterInfo
    {

        /// <summary>
        /// Id has a zero initializer and its property is declared here among the fields, while the
        /// other properties follow the constructors.
        /// </summary>
        private int _id = 0;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        //**********串口类型Id
        private string _commType = string.Empty;

        //**********仪表名称
        private string _meterName = string.Empty;

        //**********货道数量
        private int _ChNumber = 8;

        //**********仪表输入类型
        private int _recInfoId = 69;

        //**********开关量数量
        private int _OnOffChNumber=1;

        //**********仪表输入地址冗余值
        private short _commRednyId = 0;

        //**********仪表地址
        private short _recAddress = 6;

        //**********仪表通讯类型
        private int _CommTypeId = 1;

        //**********串口类型
        private int _commPortNoId = 1;

        //**********波特率
        private short _baudRateId = 2;

        //**********校验方式
        private short _parityId = 0;

        //**********数据位
        private short _dataBitsId = 5;

        //**********停止位
        private int _stopBitId = 1;

        //**********ip地址
        private string _iPAddress = "192.168.1.1";

        //**********R-Bus端口
        private string _fenreTroPort = "32760";

        //**********ModBus端口
        private int _modbusPort = 502;

        //**********每个仪表轮询间隔时间
        private short _delayTime;

        //**********实时数据延迟
        private short _realDataDelay = 1;

        //**********缺省记录周期
        private int _defSample = 1;

        //**********无响应重发次数
        private short _reSendTime = 0;

        //**********创建时间
        private string _createTime;

        //*********修改时间
        private string _modifyTime;

        //**********仪表状态
        private short _meterState = 1;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ModMeterInfo()
        {
            // Field initializers run before this body, so the assignments below take effect:
            // RecInfoId ends at 0 instead of 69, DelayTime at 2 instead of 0, and RealDataDelay
            // and DefSample at 2 instead of 1.
            this._id = 0;
            this._commType = string.Empty;
            this._meterName = string.Empty;
            this._recInfoId = 0;
            this._commRednyId = 0;
            this._recAddress = 6;
            this._commPortNoId = 1;
            this._baudRateId = 2;
            this._parityId = 0;
            this._dataBitsId = 5;
            this._stopBitId = 1;
            this._iPAddress = "192.168.1.1";
            this._fenreTroPort = "32760";
            this._modbusPort = 502;
            this._delayTime = 2;
            this._realDataDelay = 2;
            this._defSample = 2;
            this._reSendTime = 0;
            // Both timestamps are the current local time formatted with DateTime.ToString(), so
            // the text follows the current culture's date format.
            this._createTime = DateTime.Now.ToString();
            this._modifyTime = DateTime.Now.ToString();
            this._meterState = 1;
            this._CommTypeId = 1;
            this._ChNumber = 8;
            this._OnOffChNumber = 1;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ModMeterInfo(short id, string commType, string meterName, short recInfoId, short commRednyId, short recAddress,
            int commPortNoId, short baudRateId, short parityId, short dataBitsId, short stopBitId, string iPAddress,
            string fenreTroPort, int modbusPort, short delayTime, short realDataDelay, int defSample, short reSendTime,
            string createTime, string modifyTime, short meterState)
        {
            // id arrives as a short and is widened into the int field; recInfoId and stopBitId are
            // widened the same way, so no value is lost.
            this._id = id;
            this._commType = commType;
            this._meterName = meterName;
            this._recInfoId = recInfoId;
            this._commRednyId = commRednyId;
            this._recAddress = recAddress;
            this._commPortNoId = commPortNoId;
            this._baudRateId = baudRateId;
            this._parityId = parityId;
            this._dataBitsId = dataBitsId;
            this._stopBitId = stopBitId;
            this._iPAddress = iPAddress;
            this._fenreTroPort = fenreTroPort;
            this._modbusPort = modbusPort;
            this._delayTime = delayTime;
            this._realDataDelay = realDataDelay;
            this._defSample = defSample;
            this._reSendTime = reSendTime;
            this._createTime = createTime;
            this._modifyTime = modifyTime;
            this._meterState = meterState;
        }

        /// <summary>
        /// 货道数量
        /// </summary>
        public int ChNumber
        {
            // ChNumber is 8 after either constructor, since the parameterless one assigns 8 and
            // the other leaves the initializer.
            get { return _ChNumber; }
            set { _ChNumber = value; }
        }

        public int CommTypeId
        {
            get { return _CommTypeId; }
            set { _CommTypeId = value; }
        }

        /// <summary>
        /// Exposes _commType, the string kept next to the numeric CommTypeId; no code here keeps
        /// the two in step.
        /// </summary>
        public string commType
        {
            get { return _commType; }
            set { _commType = value; }
        }

        /// <summary>
        /// 仪表名称
        /// </summary>
        public string MeterName
        {
            get { return _meterName; }
            set { _meterName = value; }
        }

        /// <summary>
        /// 仪表输入类型Id
        /// </summary>
        public int RecInfoId
        {
            // Typed int although the 21-argument constructor takes a short, so values above 32767
            // can only be set through this property.
            get { return _recInfoId; }
            set { _recInfoId = value; }
        }

        /// <summary>
        /// 开关量数量
        /// </summary>
        public int OnOffChNumber
        {
            get { return _OnOffChNumber; }
            set { _OnOffChNumber = value; }
        }

        /// <summary>
        /// 仪表输入地址冗余值
        /// </summary>
        public short CommRednyId
        {
            get { return _commRednyId; }
            set { _commRednyId = value; }
        }

        /// <summary>
        /// 仪表地址
        /// </summary>
        public short RecAddress
        {
            get { return _recAddress; }
            set { _recAddress = value; }
        }

        /// <summary>
        /// 通讯口Id
        /// </summary>
        public int CommPortNoId
        {
            get { return _commPortNoId; }
            set { _commPortNoId = value; }
        }

        /// <summary>
        /// 波特率Id
        /// </summary>
        public short BaudRateId
        {
            get { return _baudRateId; }
            set { _baudRateId = value; }
        }

        /// <summary>
        /// 校验方式Id
        /// </summary>
        public short ParityId
        {
            get { return _parityId; }
            set { _parityId = value; }
        }

        /// <summary>
        /// 数据位Id
        /// </summary>
        public short DataBitsId
        {
            get { return _dataBitsId; }
            set { _dataBitsId = value; }
        }

        /// <summary>
        /// 停止位Id
        /// </summary>
        public int StopBitId
        {
            get { return _stopBitId; }
            set { _stopBitId = value; }
        }

        /// <summary>
        /// 通讯Ip地址
        /// </summary>
        public string IPAddress
        {
            // Stored as plain text; nothing here parses or checks the address.
            get { return _iPAddress; }
            set { _iPAddress = value; }
        }

        /// <summary>
        /// R-Bus端口
        /// </summary>
        public string FenreTroPort
        {
            // The R-Bus port is a string, so it is not parsed here, while ModbusPort is an int;
            // neither is checked against the valid range 0 to 65535.
            get { return _fenreTroPort; }
            set { _fenreTroPort = value; }
        }

        /// <summary>
        /// ModBus端口
        /// </summary>
        public int ModbusPort
        {
            // Defaults to 502, the standard Modbus TCP port.
            get { return _modbusPort; }
            set { _modbusPort = value; }
        }

        /// <summary>
        /// 每个仪表轮询间隔时间
        /// </summary>
        public short DelayTime
        {
            get { return _delayTime; }
            set { _delayTime = value; }
        }

        /// <summary>
        /// 实时数据延迟
        /// </summary>
        public short RealDataDelay
        {
            get { return _realDataDelay; }
            set { _realDataDelay = value; }
        }

        /// <summary>
        /// 缺省记录周期
        /// </summary>
        public int DefSample
        {
            get { return _defSample; }
            set { _defSample = value; }
        }

        /// <summary>
        /// 无响应重发次数
        /// </summary>
        public short ReSendTime
        {
            // 0 by default in both the initializer and the parameterless constructor.
            get { return _reSendTime; }
            set { _reSendTime = value; }
        }

        /// <summary>
        /// 创建时间
        /// </summary>
        public string CreateTime
        {
            // Only the parameterless constructor sets this to the current time; nothing here
            // updates ModifyTime when other properties change.
            get { return _createTime; }
            set { _createTime = value; }
        }

        /// <summary>
        /// 修改时间
        /// </summary>
        public string ModifyTime
        {
            get { return _modifyTime; }
            set { _modifyTime = value; }
        }

        /// <summary>
        /// 仪表状态
        /// </summary>
        public short MeterState
        {
            get { return _meterState; }
            set { _meterState = value; }
        }



    }

}
