/*
 * Loads logging switches from an XML file into a process-wide singleton that Syslog reads on every
 * log call. Each read is a forward-only XmlReader pass: IsSyslogEnable looks only at the
 * EnableLogFile flag, and ReadAllPara fills six byte thresholds from the Syslog element. If the
 * file cannot be opened, a default file is written and reopened, and that file has logging
 * disabled. Thresholds start at 1 and keep that value for any entry that is not read successfully.
 */
using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;

namespace Assistant
{
    /// <summary>
    /// 从XMLConfig.xml获取配置信息
    /// </summary>
    class XMLConfig
    {
        private static XMLConfig _instance = null;
        /// <summary>
        /// A mutable struct whose fields ReadAllPara updates in place through out arguments; the
        /// syslogPara getter returns a copy.
        /// </summary>
        private SyslogPara _syslogPara;
        private XmlReader _reader = null;

        /// <summary>
        /// A default of 1 admits ZERO and ERROR; these values hold when the file is disabled or
        /// parsing stops early.
        /// </summary>
        private XMLConfig()
        {
            _syslogPara.allLog = (byte)1;
            _syslogPara.appLog = (byte)1;
            _syslogPara.driverLog = (byte)1;
            _syslogPara.commLog = (byte)1;
            _syslogPara.commThreadLog = (byte)1;
            _syslogPara.dumpLog = (byte)1;
        }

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
        public SyslogPara syslogPara { get { return _syslogPara; } }
        /// <summary>
        /// Writes the default file, overwriting any existing one. EnableLogFile is "0", so a
        /// freshly created file turns logging off. The child order under Syslog matches the order
        /// ReadAllPara expects.
        /// </summary>
        private void CreateXMLConfigFile(string fileName)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            XmlWriter writer = XmlWriter.Create(fileName, settings);
            writer.WriteStartDocument();

            writer.WriteStartElement("SyslogConfig");
            writer.WriteElementString("EnableLogFile", "0");

            writer.WriteStartElement("Syslog");
            writer.WriteComment("\r\n" +
                "    log打印分层开关    \r\n" +
                "    ZERO = 0,\r\n" +
                "    ERROR = 1,\r\n" +
                "    WARNING = 2,\r\n" +
                "    DEBUG = 3,\r\n" +
                "    INFO = 4");
            // AllLog 4 admits every level globally, so the module values decide: App, Driver, Comm
            // and CommThread admit ZERO and ERROR, and Dump also admits WARNING.
            writer.WriteElementString("AllLog", "4");
            writer.WriteElementString("AppLog", "1");
            writer.WriteElementString("DriverLog", "1");
            writer.WriteElementString("CommLog", "1");
            writer.WriteElementString("CommThreadLog", "1");
            writer.WriteElementString("DumpLog", "2");
            writer.WriteEndElement();

            writer.WriteEndElement();
            writer.WriteEndDocument();
            writer.Flush();
            writer.Close();
        }

        /// <summary>
        /// If opening fails, for example because the file is missing, this shows the message,
        /// writes the default file and retries once; a second failure propagates.
        /// </summary>
        private XmlReader GetXMLReader(String fileName)
        {
            XmlReader reader = null;
            try
            {
                reader = XmlReader.Create(fileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                CreateXMLConfigFile(fileName);
                reader = XmlReader.Create(fileName);
            }
            return reader;
        }

        /// <summary>
        /// Expects EnableLogFile to be the first child of SyslogConfig: Read steps off the start
        /// tag, and ReadStartElement skips whitespace and throws if the next element has another
        /// name. Any text other than "0" enables logging, so "1", "yes" or an empty element all
        /// return true. Errors are shown and rethrown.
        /// </summary>
        public bool IsSyslogEnable(string xmlFile)
        {
            bool bSyslogEnable = false;
            XmlReader reader = GetXMLReader(xmlFile);
            try
            {
                while (reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element:
                            switch (reader.Name)
                            {
                                case "SyslogConfig":
                                    reader.Read();
                                    reader.ReadStartElement("EnableLogFile");
                                    if (reader.ReadString() != "0")
                                    {
                                        bSyslogEnable = true;
                                    }
                                    else
                                    {
                                        bSyslogEnable = false;
                                    }
                                    reader.ReadEndElement();
                                    break;
                                default:
                                    break;
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                throw;
            }
            reader.Close();
            return bSyslogEnable;
        }

        /// <summary>
        /// Always returns true. A parse error is shown and ends the read, leaving the thresholds
        /// read so far updated and the rest unchanged.
        /// </summary>
        public bool ReadAllPara(string fileName)
        {
            _reader = GetXMLReader(fileName);
            try
            {
                while (_reader.Read())
                {
                    switch (_reader.NodeType)
                    {
                        case XmlNodeType.Element:
                            switch (_reader.Name)
                            {
                                case "SyslogConfig":
                                    LogConfig(fileName + "解析开始");
                                    break;
                                case "Syslog":
                                    // Moves off the Syslog start tag. The six items must then
                                    // follow in exactly this order, because each ReadItem expects
                                    // the next element by name; whitespace and the XML comment are
                                    // skipped by ReadStartElement.
                                    _reader.Read();
                                    ReadItem(_reader, "AllLog", out _syslogPara.allLog);
                                    ReadItem(_reader, "AppLog", out _syslogPara.appLog);
                                    ReadItem(_reader, "DriverLog", out _syslogPara.driverLog);
                                    ReadItem(_reader, "CommLog", out _syslogPara.commLog);
                                    ReadItem(_reader, "CommThreadLog", out _syslogPara.commThreadLog);
                                    ReadItem(_reader, "DumpLog", out _syslogPara.dumpLog);
                                    break;
                                default:

                                    Console.WriteLine(_reader.Name);
                                    break;
                            }
                            break;
                        case XmlNodeType.EndElement:
                            switch (_reader.Name)
                            {
                                case "SyslogConfig":
                                    LogConfig(fileName + "解析完毕\r\n\r\n");
                                    break;
                                default:
                                    break;
                            }
                            break;
                    }

                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);

            }
            _reader.Close();
            return true;
        }
        /// <summary>
        /// ReadString leaves the reader on the end tag, so reader.Name is the item name here;
        /// ReadEndElement then consumes that tag so the next ReadItem starts after it.
        /// </summary>
        private void ReadItem(XmlReader reader, string itemName, out string itemValue)
        {
            reader.ReadStartElement(itemName);
            itemValue = reader.ReadString();
            LogConfig(reader.Name + " = " + itemValue);
            reader.ReadEndElement();
        }
        private void ReadItem(XmlReader reader, string itemName, out int itemValue)
        {
            string itemValueStr;
            ReadItem(reader, itemName, out itemValueStr);
            itemValue = Convert.ToInt32(itemValueStr);
        }
        /// <summary>
        /// Convert.ToByte accepts 0 to 255. "300" throws OverflowException, while "abc" or an empty
        /// element throws FormatException; ReadAllPara catches both.
        /// </summary>
        private void ReadItem(XmlReader reader, string itemName, out byte itemValue)
        {
            string itemValueStr;
            ReadItem(reader, itemName, out itemValueStr);
            itemValue = Convert.ToByte(itemValueStr);
        }

        /// <summary>
        /// Has an empty body, so the parse messages passed to it are discarded.
        /// </summary>
        private void LogConfig(string value)
        {
        }


        /// <summary>
        /// One threshold per filter, each compared with the (byte) value of a LOG_LEVEL; allLog
        /// applies to every module.
        /// </summary>
        public struct SyslogPara
        {
            public byte allLog;
            public byte appLog;
            public byte driverLog;
            public byte commLog;
            public byte commThreadLog;
            public byte dumpLog;
        }

        public class RT_SEND
        {
            public int sendInterval = 1;
        }
    }
}
