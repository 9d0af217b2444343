/*
 * Implements IDBAdapter by loading controller definitions from MeterDB.xml in the application's
 * startup folder. GetAllMeters walks the document with one XmlReader held in a field. Each
 * MeterStation element goes to ReadStation, which hands each Controler element to
 * ReadControlerInfo. That method reads a fixed sequence of child items, builds a DeviceInfo and
 * adds a meter to the list through DBAdapterImpl. The reader is shared by these methods and closed
 * once the walk reaches the end of the document.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data;
using Device;
using ADODB;
using System.Windows.Forms;
using Model.DB;
using Model.Meter;
using Assistant;
using General;
using System.Xml;

namespace DBAccess
{
    [Serializable()]
    public class XMLDBAdapter : IDBAdapter
    {
        /// <summary>
        /// Set on each GetAllMeters call and closed at the end of it; the field is then reset
        /// to null.
        /// </summary>
        [NonSerialized]
        private XmlReader _reader = null;

        /// <summary>
        /// Created once in the constructor and reused for every controller read from the file.
        /// </summary>
        private DBAdapterImpl _dbAdapterImpl = null;

        public XMLDBAdapter()
        {
            _dbAdapterImpl = new DBAdapterImpl();
        }

        #region IDBAdapter 成员

        /// <summary>
        /// Reached only through an IDBAdapter reference, because this is an explicit
        /// implementation. Meters are appended to meterList, which is not cleared first, so a
        /// second call adds the file's controllers again. Returns true once the end of the document
        /// is reached.
        /// </summary>
        bool IDBAdapter.GetAllMeters(string proPath,string ConStr, ref List<Device.Meter> meterList, DataTable dt)
        {
            // Only the opening step is inside this try; exceptions raised later while parsing
            // propagate without a message box.
            try
            {
                if (_reader == null)
                {
                    string appName = Application.StartupPath;
                    // A startup path of three characters or fewer, such as "C:\" for a drive root,
                    // is cut to "C:", so appending "\MeterDB.xml" gives "C:\MeterDB.xml" without a
                    // doubled separator.
                    if( !(appName.ToString().Length > 3) )
                        appName = appName.Substring(0, 2);
                    _reader = XmlReader.Create(appName + "\\MeterDB.xml");
                }
            }
            catch( Exception ex)
            {
                // A missing or unreadable file makes XmlReader.Create throw; the message is shown
                // to the user and the exception is then rethrown to the caller.
                MessageBox.Show(ex.Message);
                throw ex;
            }

            // Only start and end elements are handled; text, whitespace and other node kinds fall
            // through the switch.
            while( _reader.Read() )
            {
                switch (_reader.NodeType)
                {
                    case XmlNodeType.Element:
                        switch (_reader.Name)
                        {
                            case "MeterDB":
                                Syslog.Instance.InsertCrLf(2);
                                Syslog.Instance.AppLog(Syslog.LOG_LEVEL.NORMAL, "MeterDB.xml解析开始");
                                break;
                            case "MeterStation":
                                // ReadStation consumes the reader up to the station's end tag, so
                                // this loop resumes after the station.
                                ReadStation(_reader, meterList);
                                break;
                            default:
                                // Unknown element names are only printed; their child nodes are
                                // still visited by this loop.
                                Console.WriteLine(_reader.Name);
                                break;
                        }
                        break;
                    case XmlNodeType.EndElement:
                        switch (_reader.Name)
                        {
                            case "MeterDB":
                                Syslog.Instance.AppLog(Syslog.LOG_LEVEL.NORMAL, "MeterDB.xml解析完毕\r\n\r\n");
                                break;
                            default:
                                break;
                        }
                        break;
                }
            }

            // The reader is cleared after Close, so a later call opens the file again.
            _reader.Close();
            _reader = null;
            
            return true;
        }

        /// <summary>
        /// These members return fixed values: true for the bool methods, null for the DataTable
        /// getters and DateTime.MinValue for the two time getters.
        /// </summary>
        public bool SaveRTData(OleDbCommand MyCom, Device.Meter meter, string meterDBPath, string meterDBName)
        {
            return true;
        }

        public bool SaveRTData(Recordset rs, OleDbCommand MyCom, Device.Meter meter, string saveTblName)
        {
            return true;
        }


        public bool GetReadHisInfo(string proPath, List<Device.Meter> meterList, DataTable dt)
        {
            return true;
        }

        public bool SaveHisData(OleDbCommand MyCom, Device.Meter meter, string meterDBPath, string meterDBName)
        {
            return true;
        }


        public bool SaveHisData(Recordset rs,OleDbCommand MyCom, Device.Meter meter, string saveTblName)
        {
            return true;
        }

        public bool CreatDB(string StartUp, string proPath, List<Device.Meter> meterList)
        {
            return true;
        }

        /// <summary>
        /// The Getmod table getters are not declared in IDBAdapter, and callers receive null from
        /// each of them.
        /// </summary>
        public DataTable GetmodBaudRateType()
        {
            return null;
        }

        public DataTable GetmodCommPortNoType()
        {
            return null;
        }

        public DataTable GetmodCommRednyType()
        {
            return null;
        }

        public DataTable GetmodDataBitsType()
        {
            return null;
        }

        public DataTable GetmodParityType()
        {
            return null;
        }

        public DataTable GetmodStopBitType()
        {
            return null;
        }

        public DataTable GetmodRecInfo()
        {
            return null;
        }

        public DateTime GetStartTime(OleDbCommand MyCom, string meterDBName)
        {
            return default(DateTime);
        }

        public DateTime GetEndTime(OleDbCommand MyCom, string meterDBName)
        {
            return default(DateTime);
        }

        #endregion

        /// <summary>
        /// 解析项目名称和值
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="itemName"></param>
        /// <param name="itemValue"></param>
        private void ReadItem(XmlReader reader,string itemName, out string itemValue)
        {
            // ReadStartElement first skips whitespace and then accepts only an element named
            // itemName. On success the text content is read and the end tag consumed. On any
            // failure itemValue becomes null, the message is logged and the reader stays where the
            // failing call left it.
            try
            {
                reader.ReadStartElement(itemName);
                itemValue = reader.ReadString();
                reader.ReadEndElement();
            }
            catch( Exception ex )
            {
                itemValue = null;
                Syslog.Instance.AppLog(Syslog.LOG_LEVEL.ERROR, ex.Message);
            }
        }

        /// <summary>
        /// 解析测点个数
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="itemName"></param>
        private int ReadIntItem(XmlReader reader,string itemName)
        {
            int itemValue;
            // Follows the same pattern as ReadItem, but converts the text with Convert.ToInt32. A
            // missing element, non-numeric text or a value outside the int range all log an error
            // and return 0, so a bad channel count becomes zero rather than stopping the parse.
            try
            {
                reader.ReadStartElement(itemName);
                itemValue = Convert.ToInt32(reader.ReadString());
                reader.ReadEndElement();
            }
            catch( Exception ex )
            {
                itemValue = 0;
                Syslog.Instance.AppLog(Syslog.LOG_LEVEL.ERROR, ex.Message);
            }

            return itemValue;
        }


        /// <summary>
        /// 解析测站信息
        /// </summary>
        /// <param name="reader"></param>
        private void ReadStation(XmlReader reader, List<Device.Meter> meterList )
        {
            // Called with the reader on a MeterStation start tag; returns at the first
            // MeterStation end tag. A self-closing <MeterStation/> produces no end element, so
            // this loop would run on through the rest of the document.
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        switch (reader.Name)
                        {
                            case "Controler":
                                // ReadControlerInfo consumes everything up to the ChannelCount end
                                // tag before this loop continues; the Controler end tag that
                                // follows falls to the default branch.
                                ReadControlerInfo(_reader, meterList);
                                break;
                            default:
                                Console.WriteLine(_reader.Name);
                                break;
                        }
                        break;
                    case XmlNodeType.EndElement:
                        switch (reader.Name)
                        {
                            case "MeterStation":
                                return;
                            default:
                                break;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// 解析一次设备信息
        /// </summary>
        /// <param name="reader"></param>
        private void ReadControlerInfo(XmlReader reader, List<Device.Meter> meterList)
        {
            // The first Read steps off the Controler start tag. The items must then appear in
            // exactly this order, because each ReadStartElement accepts only the named element at
            // the current position.
            reader.Read();
            string manuName;
            ReadItem(reader, "ManuName", out manuName);
            string deviceClass;
            ReadItem(reader, "DeviceClass", out deviceClass);

            string commMedia;
            ReadItem(reader, "CommMedia", out commMedia);
            string dtuid;
            ReadItem(reader, "DTUID", out dtuid);
            string addr;
            ReadItem(reader, "ADDR", out addr);

            string ip;
            ReadItem(reader, "IP", out ip);
            string port;
            ReadItem(reader, "Port", out port);
            
            string state;
            ReadItem(reader, "State", out state);


            // ADDR is passed both as the id text and as a number, so ADDR "3" yields Id 3 and,
            // below, RecAddress 3. A missing ADDR or State is null and converts to 0. Non-numeric
            // text throws here, and nothing in this class catches it.
            Model.DB.MeterCfg.ViewModMeterInfo info = _dbAdapterImpl.AddNewCommDeviceInfo(manuName, deviceClass, addr, Convert.ToInt32(addr), dtuid, Convert.ToInt32(state));

            DeviceInfo controlerInfo = new DeviceInfo();
            controlerInfo.viewModMeterInfo = info;
            controlerInfo.viewModMeterInfo.RecAddress = Convert.ToInt16(addr);
            controlerInfo.viewModMeterInfo.IPAddress = ip;
            // A missing Port converts to 0 here.
            controlerInfo.viewModMeterInfo.ModbusPort = Convert.ToInt32(port);
            // The serial settings on the record are fixed values and are not read from the file.
            controlerInfo.viewModMeterInfo.BaudRateName = "9600";
            controlerInfo.viewModMeterInfo.CommPortNoName = "COM2";
            controlerInfo.viewModMeterInfo.DataBitsName = "8";
            controlerInfo.viewModMeterInfo.StopBitName = "1";


            // This call is not guarded, so an absent ChannelCount element throws out of the parse.
            // The counts inside it must follow this order, and a missing one is left at 0.
            reader.ReadStartElement("ChannelCount");
            controlerInfo.AICount = ReadIntItem(reader, "AI");
            controlerInfo.DICount = ReadIntItem(reader, "DI");
            controlerInfo.FICount = ReadIntItem(reader, "FI");
            controlerInfo.AOCount = ReadIntItem(reader, "AO");
            controlerInfo.DOCount = ReadIntItem(reader, "DO");
            controlerInfo.PWMCount = ReadIntItem(reader, "PWM");
            controlerInfo.VACount = ReadIntItem(reader, "VA");
            controlerInfo.VDCount = ReadIntItem(reader, "VD");
            controlerInfo.FlowCount = ReadIntItem(reader, "Flow");
            controlerInfo.ACCCount = ReadIntItem(reader, "ACC");
            controlerInfo.TIMCount = ReadIntItem(reader, "TIM");
            controlerInfo.PIDCount = ReadIntItem(reader, "PID");
            controlerInfo.ONOFFCount = ReadIntItem(reader, "ONOFF");
            controlerInfo.PROGCount = ReadIntItem(reader, "PROG");
            controlerInfo.CONBCount = ReadIntItem(reader, "CONB");
            controlerInfo.CONICount = ReadIntItem(reader, "CONI");
            controlerInfo.CONFCount = ReadIntItem(reader, "CONF");
            controlerInfo.RecCount = ReadIntItem(reader, "REC");

            CommConfig commcfg = new CommConfig();
            // The communication type and serial settings come from XMLConfig, while the address,
            // IP and port come from this controller's items.
            commcfg.CommType = Convert.ToInt16(XMLConfig.Instance.debugPara.commMedia);
            commcfg.Adrr = Convert.ToInt16(addr);

            commcfg.SerialPortName = XMLConfig.Instance.serialPara.comName;
            commcfg.Parity = XMLConfig.Instance.serialPara.parity;
            commcfg.BaudRate = XMLConfig.Instance.serialPara.baudrate;
            commcfg.StopBit = "1";

            commcfg.IPAddr = ip;
            commcfg.IPPort = Convert.ToInt32(port);


            // Consumes the ChannelCount end tag and leaves the reader before the Controler end
            // tag.
            reader.ReadEndElement();
            controlerInfo.Dump();

            // Dump has already run on the completed DeviceInfo; the new meter is appended to
            // meterList through the shared DBAdapterImpl.
            Meter meter = _dbAdapterImpl.AddNewControler(meterList, controlerInfo);
        }
        
    }
}
