/*
 * Holds the program-wide communication, controller, protocol, debug, serial, Ethernet and branding
 * settings in one lazily created instance. Construction first fills every section with built-in
 * defaults, then loads five lookup tables through the business layer. It then reads oemConfig.xml
 * and one more XML file chosen by HIS_DB.ReadType, each value read overwriting the default or
 * earlier value. Both files go through UpdateAllPara, which walks the document and reads each
 * known section's child items in a fixed order with the ReadItem overloads. The settings structs
 * are exposed through get-only properties that return copies, so after construction they change
 * only by reading another file through UpdateAllPara.
 */
using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Data.Common;
using System.Resources;
using System.Threading;

namespace General
{
    /// <summary>
    /// 通信参数，高保真，全局
    /// 主要用于存储系统参数，比如通信介质，通信模式等参数
    /// </summary>
    [Serializable]
    public class XMLConfig
    {
        private XMLConfig()
        {
            Init();
        }

        /// <summary>
        /// Created on the first read of Instance and then kept; that first read runs every file and
        /// table read, and an exception from them reaches the caller and leaves _instance null, so
        /// the next read tries again.
        /// </summary>
        private static XMLConfig _instance = null; //全局的XML信息，本侧下位机仅访问

        public static XMLConfig Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new XMLConfig();
                }
                return _instance;
            }
        }

        private static XMLConfig _newInstance = null; //读取的Config后赋值
        /// <summary>
        /// Each read builds a new XMLConfig, running Init and every file and table read again, and
        /// stores it here; Instance is not changed, so code reading Instance keeps the old values.
        /// </summary>
        public static XMLConfig newInstance
        {
            get
            {
                _newInstance = new XMLConfig();
                return _newInstance;
            }
        }

        #region 1. 参数结构体定义
        /// <summary>
        /// 运行模式：主机，从机
        /// </summary>
        public enum RunMode
        {
            /// <summary>
            /// RunMode is cast straight from the number in the Debug section, so a number other
            /// than 1 or 2 is kept as an unnamed RunMode value.
            /// </summary>
            Master = 1,//主机
            SecondMaster = 2   //从旗舰
        }

        public struct CommPara
        {
            /// <summary>
            /// Filled from the CommPara section; minReceiveBytes is the length below which
            /// Frame.Parse rejects a reply unparsed.
            /// </summary>
            public int timeOut;               //帧发送后收响应超时时间
            public int maxSendTimes;          //帧发送的最大次数
            public int sendInterval;   //帧发送间隔
            public int readCycle;             //数据读取周期
            public int threadTick;            //通信后台线程Tick
            public int minReceiveBytes;       //接收到的数据最少字节
        }

        /// <summary>
        /// 当通信介质为以太网时，有很多通信模式，以下数值仅在新项目对应
        /// 目前理论上采用文件+串口+以太网+管道四种方式
        /// 新移动数据库+以太网代理
        /// 遗留的串口，串口接调制器，始终并没有实现！
        /// </summary>
        public enum Comm_Media_Type
        {
            /// <summary>
            /// FILE to Pipe take 0 to 3 in order, and the lowercase names are aliases with the same
            /// numbers, so Comm_Media_Type.serial equals SERIAL and a CommMedia value of 1 matches
            /// both.
            /// </summary>
            FILE = 0,
            SERIAL,
            Ethernet,
            Pipe,
            GPRS_DRAMELOR = 10,   //以太網代理的文件模式
            GPRS_FOUR_FAITH = 101,  //GPRS-MAIL-LINEGATE方式
            serial = SERIAL,
            ethernet = Ethernet
        };

        /// <summary>
        /// 在Config.xml中调整
        /// </summary>
        public struct ControlerPara
        {
            //通信
            public int RTCommEnable;           //是否启用实时通信
            /// <summary>
            /// These switches are ints, not bools; Init sets each of them except InfoCommEnable to
            /// 1, and InfoCommEnable stays 0 unless the file sets it.
            /// </summary>
            public int HISCommEnable;          //是否启用历史通信
            public int InfoCommEnable;         //是否启用信息信息
            public int WriteCmdCommEnable;     //是否启用写命令通信
            public int cumulateReportCommCycle;  //累积上报命令周期
            //协议
            public int U6ReadAIFrame;         //U6通信配置：读模拟量帧       
            public int U6ReadDIFrame;           //U6通信配置：读开关量帧
            public int U6ReadCONFFrame;       //U6通信配置：读长整型帧
            public int U6ReadFLOATFrame;      //U6通信配置：读F32帧
            public int U6ReadAlarmFrame;      //U6通信配置：读报警信息
            public int U6ReadCumulativeReportFrame;  //U6通信配置：读累计量明细帧
            public int U6ReadFaultEventFrame;    //U6通信配置：读故障事件
            public int U6ReadOPEventFrame;       //U6通信配置：读计算机操作事件
            public int saveTime;              //时、日、月数据整点后saveTime秒后进行时、日、月数据的存储
        }

        /// <summary>
        /// 热量表电量表参数
        /// </summary>
        public struct HeatMeterPara
        {
            public int FrameAddrType;
        }

        /// <summary>
        /// 数据库类型，XML SQLSERVER。。。。
        /// </summary>
        public enum DB_Source_Type
        {
            /// <summary>
            /// AccessDB is an alias with the same value 0 as SQLSERVER, so an XMLDB of 0 cannot
            /// tell the two apart and 1 selects XML.
            /// </summary>
            SQLSERVER = 0,
            XML = 1,
            AccessDB = SQLSERVER
        }

        public struct DebugPara
        {
            public DB_Source_Type xmlDB;
            public Comm_Media_Type commMedia;
            public CommMode commMode;
            /// <summary>
            /// Read as free text from DBStrategy; IsExperimentEnvironment compares it with one
            /// fixed class name.
            /// </summary>
            public string DBClass;   //数据库策略类，正式运行要换
            public RunMode runMode;  //运行方式
        }

        /// <summary>
        /// 通信模式--目前主要以串口+以太网
        /// </summary>
        public enum CommMode
        {
            Serial = 1,
            Parallel = 2
        }

        /// <summary>
        /// M-bus 串口参数
        /// </summary>
        public struct SerialPara
        {
            public string comName;
            public int baudrate;
            public int parity;
            public int startAddr;
            public int endAddr;
            public int waitAllDataReceivedTime;
        }

        /// <summary>
        /// 应该写的IP用于区分多台US以太网的情况
        /// </summary>
        public struct EthPara
        {
            /// <summary>
            /// Kept as the text written in the file; nothing here parses or validates these as
            /// addresses.
            /// </summary>
            public string IP;
            public string StartIP;
            public string EndIP;
            public int EthPort;
            public int FrameMode;
            public int HeartBeatTimeOut;
        }
        /// <summary>
        /// OEM numbers that the program treats apart (OEMINFO.OEM; 0 to 5 are named at OEM below).
        /// </summary>
        public class OEMType
        {
            public const int OEM_GP = 6;
        }
        public struct OEMINFO
        { 
            public int OEM;
            public string softName;
            public string CompaneName;
            public string CompanyInfo;
            public string CopyRight;
            public string mR3000;
            public string mR4000;
            public string mR5000;
            public string mR3300;
            public string mR3600;
            public string mR4300;
            public string mR4600;
            public string mR1500;
            public string mC1500;
            public string mF1500;
            public string mL1500;
            /// <summary>
            /// Kept as a string that defaults to the text true, so callers compare text rather than
            /// a bool.
            /// </summary>
            public string isFirstRun;
        }

        /// <summary>
        /// M-bus 协议参数
        /// </summary>
        public struct FrameParsePara
        {
            /// <summary>
            /// Each check flag is a byte, so a file value outside 0 to 255 fails in the byte
            /// ReadItem and stops reading.
            /// </summary>
            public byte checkHeader;    /// 校验帧头
            public byte checkFlag;   /// 校验控制码
            public byte checkDataLen;   /// 校验数据长度
            public byte checkSum;   /// 校验帧校验和
            public byte checkPrivateData;   /// 校验帧私有数据
        }


        /// <summary>
        /// Every settings property returns a copy of its struct, so
        /// XMLConfig.Instance.commPara.timeOut = 5 does not compile, and changing a local copy
        /// leaves the stored settings unchanged.
        /// </summary>
        public CommPara commPara             /// 通信参数
        {
            get { return _commPara; }
        }
        public ControlerPara controlerPara  /// 优化控制参数
        {
            get { return _controlerPara; }
        }
        public HeatMeterPara heatMeterPara  /// 优化控制参数
        {
            get { return _heatMeterPara; }
        }
        public FrameParsePara frameParsePara /// 帧报文解析参数
        {
            get { return _frameParsePara; }
        }
        public DebugPara debugPara           /// 测试工具参数
        {
            get { return _debugPara; }
        }

        public SerialPara serialPara           //M  BUS 串口参数
        {
            get { return _serialPara; }
        }

        public EthPara ethPara                  //以太网参数
        {
            get { return _ethPara; }
        }

        public OEMINFO OEM             //是否OEM系统，0是主机，其他是OEM机器;1是V1.4M-DSI,2是V1.4-OEM-三相,3是V1.4-OEM单相,4是V1.4-OEM-单片,5是V1.4-OEM-单相b
        {
            get { return _oem; }
        }

        /// <summary>
        /// Backing fields that Init fills with defaults and UpdateAllPara overwrites in place
        /// through out arguments.
        /// </summary>
        private CommPara _commPara;
        private ControlerPara _controlerPara;
        private HeatMeterPara _heatMeterPara;
        private FrameParsePara _frameParsePara;
        private DebugPara _debugPara;

        private SerialPara _serialPara;
        private EthPara _ethPara;
        private OEMINFO _oem;

        #endregion

        #region 2. 初始化
        /// <summary>
        /// A separate field from commPara.sendInterval and from SendInterval in CommStatistic;
        /// nothing in this class reads it or loads it from a file.
        /// </summary>
        public int sendInterval = 1;

        /// <summary>
        /// Excluded from serialization because XmlReader is not serializable; each UpdateAllPara
        /// call reassigns it and closes it at its end.
        /// </summary>
        [NonSerialized()]
        private XmlReader _reader = null;

        /// <summary>
        /// 初始化通讯参数
        /// </summary>
        /// <returns></returns>
        private void Init()
        {
            /* Timeout */
            _commPara.timeOut = 3;    /// 一次发送后等待接收时间
            // Init runs before any file is read, so these values stay in effect for every section
            // a file omits and for items after a parse error stops reading.
            _commPara.maxSendTimes = 3;     /// 最大发送次数
            _commPara.sendInterval = 5;  /// 发送间隔
            _commPara.readCycle = 30;   /// 抄表周期，10天 C2主机时30天
            _commPara.threadTick = 200;   /// 通信后台线程Tick
            // With 6, Frame.Parse rejects replies shorter than 6 bytes unless the file gives
            // another MinReceiveBytes.
            _commPara.minReceiveBytes = 6;  /// 接收到字节的最小量

            /* Controler settings */
            _controlerPara.saveTime = 60000;   /// 时、日、月数据针对整点后1分钟
            _controlerPara.RTCommEnable = 1;  /// 实时通信使能
            _controlerPara.HISCommEnable = 1; /// 历史通信使能
            _controlerPara.WriteCmdCommEnable = 1; /// 写命令通信使能
            _controlerPara.cumulateReportCommCycle = 10; /// 累积上报命令周期，10s轮训一次
            /* U6 Frame configuration */
            _controlerPara.U6ReadAIFrame = 1;
            _controlerPara.U6ReadDIFrame = 1;
            _controlerPara.U6ReadCONFFrame = 1;
            _controlerPara.U6ReadFLOATFrame = 1;
            _controlerPara.U6ReadAlarmFrame = 1;
            _controlerPara.U6ReadCumulativeReportFrame = 1;
            _controlerPara.U6ReadFaultEventFrame = 1;
            _controlerPara.U6ReadOPEventFrame = 1;

            /* Heat Meter Para */
            _heatMeterPara.FrameAddrType = 1;

            /* Check Media Frame */
            _frameParsePara.checkHeader = 1;
            _frameParsePara.checkFlag = 1;
            _frameParsePara.checkDataLen = 1;
            _frameParsePara.checkSum = 1;
            _frameParsePara.checkPrivateData = 1;

            _debugPara.xmlDB = DB_Source_Type.SQLSERVER;              /// 数据库类型：数据库 或 XML文件
            // The default media is the enum value 101 until a Debug section sets CommMedia.
            _debugPara.commMedia = Comm_Media_Type.GPRS_FOUR_FAITH; /// 通信载体
            _debugPara.commMode = CommMode.Serial;      /// 串口方式
            _debugPara.runMode = RunMode.Master;

            /* Parameter initialization of serial port */
            _serialPara.comName = "COM1";
            _serialPara.baudrate = 2400;
            _serialPara.parity = 2;
            _serialPara.startAddr = 6;
            _serialPara.endAddr = 6;
            _serialPara.waitAllDataReceivedTime = 500;
            /* Ethernet Parameters */
            _ethPara.EthPort = 32760;
            // EndIP is left null by Init, so it has a value only once an EthPara section is read.
            _ethPara.IP = "127.0.0.1";
            _ethPara.StartIP = "127.0.0.1";
            _ethPara.StartIP = "127.0.0.1";
            _ethPara.FrameMode = 1;
            _ethPara.HeartBeatTimeOut = 3;
            //Whether OEM device，update info
            _oem.OEM = 0;
            _oem.softName = "Velmeto HIS 7.0";
            _oem.CompaneName = "M系列仪表历史数据管理软件";
            _oem.CopyRight = "(C) 2000 - 2014";
            _oem.CompanyInfo = "示例科技公司";
            _oem.isFirstRun = "true";

            #region 配置文件参数初始化

            // Called last so that the table and file values land after the defaults just set.
            InitAllPara();

            #endregion
        }

        #endregion

        #region 3.读取协议，工具配置文件，并解析
        /// <summary>
        /// 初始化系统路径
        /// </summary>
        public DataTable dtTimeInfo;
        /// <summary>
        /// This and the neighbouring tables are public fields filled in InitAllPara before any XML
        /// file is read.
        /// </summary>
        public DataTable dtUnitInfo;
        public DataTable dtC3000UnitInfo;
        public DataTable dtR5000UnitInfo;
        public DataTable dtR3000TagCode;
        /// <summary>
        /// The application folder that the configuration is read from. A host that runs the code
        /// from another folder, such as a test runner, sets it before the first Instance.
        /// </summary>
        public static string StartupPath = System.Windows.Forms.Application.StartupPath;
        private bool InitAllPara()
        {
            // A drive root such as C:\ is cut to C: so that the appended names give
            // C:\RTConfig.xml with one backslash; any longer folder path is used as is.
            string DBPath = StartupPath;
            if (DBPath.ToString().Length <= 3)
            {
                DBPath = DBPath.Substring(0, 2);
            }
            // Each table call builds its own connection from the application folder joined with
            // two HIS_DB path constants; an exception from any of them escapes construction before
            // any XML file is read.
            dtTimeInfo = Bll.ProjectCfg.BllParaForm.Instance().GetTimeInfo(Model.DB.HIS_DB.GetSqlConn(DBPath + Model.DB.HIS_DB.DB_TP_PATH + Model.DB.HIS_DB.HIS_CONFIG_PATH));
            dtUnitInfo = Bll.ProjectCfg.BllParaForm.Instance().GetUnitCode(Model.DB.HIS_DB.GetSqlConn(DBPath + Model.DB.HIS_DB.DB_TP_PATH + Model.DB.HIS_DB.HIS_CONFIG_PATH));
            dtC3000UnitInfo = Bll.ProjectCfg.BllParaForm.Instance().GetC3000UnitCode(Model.DB.HIS_DB.GetSqlConn(DBPath + Model.DB.HIS_DB.DB_TP_PATH + Model.DB.HIS_DB.HIS_CONFIG_PATH));
            dtR5000UnitInfo = Bll.ProjectCfg.BllParaForm.Instance().GetR5000UnitCode(Model.DB.HIS_DB.GetSqlConn(DBPath + Model.DB.HIS_DB.DB_TP_PATH + Model.DB.HIS_DB.HIS_CONFIG_PATH));
            dtR3000TagCode = Bll.ProjectCfg.BllParaForm.Instance().GetR3000TagCode(Model.DB.HIS_DB.GetSqlConn(DBPath + Model.DB.HIS_DB.DB_TP_PATH + Model.DB.HIS_DB.HIS_CONFIG_PATH));
            // The OEM file is read first and its result is discarded, so the file read next can
            // override anything it set, and only that second file's result is returned.
            UpdateAllPara(DBPath + @"\Oem\oemConfig.xml");
            // ReadType picks the second file: 1 gives RTConfig.xml, 0 HisConfig.xml, 2
            // InfoConfig.xml, and any other value Config.xml.
            if (Model.DB.HIS_DB.ReadType == 1)
            {
                //Model.DB.HIS_DB.ReadType == 1表示该版本是实时版本，否则为历史版本
                return UpdateAllPara(DBPath + @"\RTConfig.xml");
            }
            else if (Model.DB.HIS_DB.ReadType == 0)
            {
                return UpdateAllPara(DBPath + @"\HisConfig.xml");
            }
            else if (Model.DB.HIS_DB.ReadType == 2)
            {
                return UpdateAllPara(DBPath + @"\InfoConfig.xml");
            }
            else
            {
                return UpdateAllPara(DBPath + @"\Config.xml");
            }
        }
        public bool UpdateAllPara(string strPath)
        {
            try
            {
                // An empty path is the only false result; an exception from XmlReader.Create is
                // logged as fatal and rethrown, and errors while reading still return true.
                if (string.IsNullOrEmpty(strPath))
                {
                    return false;
                }

                _reader = XmlReader.Create(strPath);
            }
            catch (Exception ex)
            {
                Assistant.Syslog.Instance.AppLog(Assistant.Syslog.LOG_LEVEL.FATAL, ex.Message);
                throw ex;
            }

            try
            {
                // One pass over every node; only start and end elements are examined, so text,
                // whitespace and comments between sections are passed over.
                while (_reader.Read())
                {
                    switch (_reader.NodeType)
                    {
                        #region 节点类型为元素
                        case XmlNodeType.Element:
                            {
                                switch (_reader.Name)
                                {
                                    case "Config":
                                        LogConfig("Config.xml解析开始");
                                        break;
                                    case "CommPara":
                                        {
                                            // Stepping past the section start tag lets each
                                            // ReadItem demand its child by name; the children must
                                            // appear in exactly this order, and a missing, renamed
                                            // or extra item throws an XmlException that ends the
                                            // whole read through the catch below.
                                            _reader.Read();
                                            ReadItem(_reader, "Timeout", out _commPara.timeOut);
                                            ReadItem(_reader, "MaxSendTimes", out _commPara.maxSendTimes);
                                            ReadItem(_reader, "SendInterval", out _commPara.sendInterval);
                                            ReadItem(_reader, "ReadCycle", out _commPara.readCycle);
                                            ReadItem(_reader, "ThreadTick", out _commPara.threadTick);
                                            ReadItem(_reader, "MinReceiveBytes", out _commPara.minReceiveBytes);
                                        }
                                        break;
                                    case "ControlerPara":
                                        {
                                            _reader.Read();
                                            ReadItem(_reader, "RTCommEnable", out _controlerPara.RTCommEnable);
                                            ReadItem(_reader, "HISCommEnable", out _controlerPara.HISCommEnable);
                                            ReadItem(_reader, "InfoCommEnable", out _controlerPara.InfoCommEnable);
                                            ReadItem(_reader, "WriteCmdCommEnable", out _controlerPara.WriteCmdCommEnable);
                                            // The file order differs from the struct order:
                                            // SaveTime comes after WriteCmdCommEnable, and
                                            // U6ReadOPEventFrame precedes U6ReadFaultEventFrame.
                                            ReadItem(_reader, "SaveTime", out _controlerPara.saveTime);
                                            ReadItem(_reader, "CumulateReportCommCycle", out _controlerPara.cumulateReportCommCycle);

                                            ReadItem(_reader, "U6ReadAIFrame", out _controlerPara.U6ReadAIFrame);
                                            ReadItem(_reader, "U6ReadDIFrame", out _controlerPara.U6ReadDIFrame);
                                            ReadItem(_reader, "U6ReadCONFFrame", out _controlerPara.U6ReadCONFFrame);
                                            ReadItem(_reader, "U6ReadFLOATFrame", out _controlerPara.U6ReadFLOATFrame);
                                            ReadItem(_reader, "U6ReadAlarmFrame", out _controlerPara.U6ReadAlarmFrame);
                                            ReadItem(_reader, "U6ReadCumulativeReportFrame", out _controlerPara.U6ReadCumulativeReportFrame);
                                            ReadItem(_reader, "U6ReadOPEventFrame", out _controlerPara.U6ReadOPEventFrame);
                                            ReadItem(_reader, "U6ReadFaultEventFrame", out _controlerPara.U6ReadFaultEventFrame);

                                        }
                                        break;
                                    case "HeatMeterPara":
                                        {
                                            _reader.Read();
                                            ReadItem(_reader, "FrameAddrType", out _heatMeterPara.FrameAddrType);
                                        }
                                        break;

                                    case "FrameParsePara":
                                        {
                                            _reader.Read();
                                            ReadItem(_reader, "CheckHeader", out _frameParsePara.checkHeader);
                                            ReadItem(_reader, "CheckFlag", out _frameParsePara.checkFlag);
                                            ReadItem(_reader, "CheckDataLen", out _frameParsePara.checkDataLen);
                                            ReadItem(_reader, "CheckSum", out _frameParsePara.checkSum);
                                            ReadItem(_reader, "CheckPrivateData", out _frameParsePara.checkPrivateData);
                                        }
                                        break;
                                    case "Debug":
                                        {
                                            _reader.Read();
                                            // Enum items are read as numbers and cast without
                                            // validation, so a CommMode of 3, for example, is
                                            // stored as an undefined CommMode value rather than
                                            // rejected.
                                            int tmpU = 0;
                                            ReadItem(_reader, "XMLDB", out tmpU);
                                            _debugPara.xmlDB = (DB_Source_Type)tmpU;
                                            // DBStrategy is read as text between the two numeric
                                            // items, so it must sit second in the Debug section.
                                            ReadItem(_reader, "DBStrategy", out _debugPara.DBClass);

                                            ReadItem(_reader, "CommMedia", out tmpU);
                                            _debugPara.commMedia = (Comm_Media_Type)tmpU;
                                            ReadItem(_reader, "CommMode", out tmpU);
                                            _debugPara.commMode = (CommMode)tmpU;

                                            ReadItem(_reader, "RunMode", out tmpU);
                                            _debugPara.runMode = (RunMode)tmpU;
                                        }
                                        break;
                                    case "SerialPara":
                                        {
                                            _reader.Read();
                                            ReadItem(_reader, "ComName", out _serialPara.comName);
                                            ReadItem(_reader, "Baudrate", out _serialPara.baudrate);
                                            ReadItem(_reader, "Parity", out _serialPara.parity);
                                            ReadItem(_reader, "StartAddr", out _serialPara.startAddr);
                                            ReadItem(_reader, "EndAddr", out _serialPara.endAddr);
                                            ReadItem(_reader, "WaitAllDataReceivedTime", out _serialPara.waitAllDataReceivedTime);
                                        }
                                        break;
                                    case "EthPara":
                                        {
                                            _reader.Read();
                                            ReadItem(_reader, "IP", out _ethPara.IP);
                                            ReadItem(_reader, "StartIP", out _ethPara.StartIP);
                                            ReadItem(_reader, "EndIP", out _ethPara.EndIP);
                                            ReadItem(_reader, "EthPort", out _ethPara.EthPort);
                                            ReadItem(_reader, "FrameMode", out _ethPara.FrameMode);
                                            ReadItem(_reader, "HeartBeatTimeOut", out _ethPara.HeartBeatTimeOut);
                                        }
                                        break;
                                    case "AppConfig":
                                        {
                                            _reader.Read();
                                            ReadItem(_reader, "OEM", out _oem.OEM);
                                            ReadItem(_reader, "SoftName", out _oem.softName);
                                            ReadItem(_reader, "CompanyName", out _oem.CompaneName);
                                            ReadItem(_reader, "CompanyInfo", out _oem.CompanyInfo);
                                            ReadItem(_reader, "CopyRight", out _oem.CopyRight);
                                            ReadItem(_reader, "mR3000", out _oem.mR3000);
                                            ReadItem(_reader, "mR4000", out _oem.mR4000);
                                            ReadItem(_reader, "mR5000", out _oem.mR5000);
                                            ReadItem(_reader, "mR3300", out _oem.mR3300);
                                            // mR4300 is read before mR3600, unlike the struct
                                            // order, so the file must list them in this order.
                                            ReadItem(_reader, "mR4300", out _oem.mR4300);
                                            ReadItem(_reader, "mR3600", out _oem.mR3600);
                                            ReadItem(_reader, "mR4600", out _oem.mR4600);
                                            ReadItem(_reader, "mR1500", out _oem.mR1500);
                                            ReadItem(_reader, "mC1500", out _oem.mC1500);
                                            ReadItem(_reader, "mF1500", out _oem.mF1500);
                                            ReadItem(_reader, "mL1500", out _oem.mL1500);
                                            ReadItem(_reader, "isFirstRun", out _oem.isFirstRun);
                                        }
                                        break;
                                    default:
                                        {
                                            // Elements not named above are only written to the
                                            // console; the loop then visits their children the
                                            // same way.
                                            Console.WriteLine(_reader.Name);
                                        }
                                        break;
                                }
                            }
                            break;
                        #endregion
                        #region 节点类型为结尾元素
                        case XmlNodeType.EndElement:
                            {
                                switch (_reader.Name)
                                {
                                    // Only the end of Config is acted on, and LogConfig is empty,
                                    // so end tags have no effect on the settings.
                                    case "Config":
                                        LogConfig("Config.xml解析完毕\r\n\r\n");
                                        break;
                                }
                            }
                            break;
                            #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                // After a parse or conversion error the message is shown and reading stops; items
                // read before the error keep their new values, and the rest keep their earlier
                // ones.
                MessageBox.Show(ex.Message);
            }

            _reader.Close();

            return true;
        }

        #region XML解析子方法
        private void ReadItem(XmlReader reader, string itemName, out string itemValue)
        {
            // Moves to the next content node, skipping whitespace, requires an element named
            // itemName, takes its text with ReadString and consumes the end tag, so consecutive
            // calls read sibling items in sequence.
            reader.ReadStartElement(itemName);
            itemValue = reader.ReadString();
            LogConfig(reader.Name + " = " + itemValue);
            reader.ReadEndElement();
        }

        private void ReadItem(XmlReader reader, string itemName, out int itemValue)
        {
            string tmp;
            ReadItem(reader, itemName, out tmp);
            // Convert.ToInt32 throws a FormatException for empty or non-numeric text and an
            // OverflowException past the int range, and UpdateAllPara catches both.
            itemValue = Convert.ToInt32(tmp);
        }

        private void ReadItem(XmlReader reader, string itemName, out byte itemValue)
        {
            string tmp;
            ReadItem(reader, itemName, out tmp);
            // Accepts only 0 to 255; a CheckSum of 256, for example, throws an OverflowException.
            itemValue = Convert.ToByte(tmp);
        }

        /// <summary>
        /// Empty, so the LogConfig calls in the parser have no effect beyond building their
        /// strings.
        /// </summary>
        private void LogConfig(string value)
        {
        }

        public bool IsExperimentEnvironment()
        {
            // The comparison is exact and case-sensitive, so only that one DBStrategy text makes
            // Frame strip a two-byte header; a null DBClass, as Init leaves it, gives false.
            if (debugPara.DBClass == "DramelorTestStrategy")
            {
                return true;
            }
            else 
            {
                return false;
            }
        }
        #endregion

        #endregion

    }
}
