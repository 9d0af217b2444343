/*
 * Reads TableSeek.xml from the application folder at construction and keeps one value from it: the
 * text of the X0H element that opens the GeneralCode section, exposed through generalCode. The
 * reader walks the file node by node. Other known section names only step the reader one node
 * further, and element names it does not know are written to the console. A failure from
 * XmlReader.Create is logged as fatal and rethrown out of construction. A parse error is shown in
 * a message box and leaves the code as read so far.
 */
using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.Common;
using System.Resources;

namespace General
{
    public class GeneralXmlConfig
    {
        /// <summary>
        /// A struct returned by value from generalCode, so changing the copy a caller gets does not
        /// change the stored code.
        /// </summary>
        public struct GeneralCode
        {
            public string code;
        }
        private GeneralCode _generalCode;
        public GeneralCode generalCode
        {
            get { return _generalCode; }
        }

        [NonSerialized()]
        private XmlReader _reader = null;
        private GeneralXmlConfig()
        {
            InitXmlPara();
        }
        private bool InitXmlPara()
        {
            // This path comes from Application.StartupPath directly, not from
            // XMLConfig.StartupPath.
            string DBPath = System.Windows.Forms.Application.StartupPath;
            if (DBPath.ToString().Length <= 3)
            {
                DBPath = DBPath.Substring(0, 2);
            }
            return ReadXmlPara(DBPath + @"\TableSeek.xml");
        }
        public bool ReadXmlPara(string strPath)
        {
            try
            {
                // An empty path is the only false result, since a parse error below still returns
                // true.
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
                while (_reader.Read())
                {
                    switch (_reader.NodeType)
                    {
                        #region 节点类型为元素
                        case XmlNodeType.Element:
                            {
                                string strXmlName = _reader.Name;
                                switch (strXmlName)
                                {
                                    case "Config":
                                        LogConfig("Config.xml解析开始");
                                        break;
                                    // These cases step one node past their start tag and store
                                    // nothing from their contents.
                                    case "UnitCode":
                                        {
                                            _reader.Read();
                                        }
                                        break;
                                    case "GeneralCode":
                                        {
                                            // Stepping past the GeneralCode start tag lets
                                            // ReadItem require X0H as the next element; any other
                                            // first child makes ReadStartElement throw, which ends
                                            // reading through the catch below.
                                            _reader.Read();
                                            ReadItem(_reader, "X0H", out _generalCode.code);
                                        }
                                        break;
                                    case "C3000Code":
                                        {
                                            _reader.Read();
                                        }
                                        break;
                                    case "R5000Code":
                                        {
                                            _reader.Read();
                                        }
                                        break;
                                    case "SignType":
                                        {
                                            _reader.Read();
                                        }
                                        break;
                                    case "RecordInterval":
                                        {
                                            _reader.Read();
                                        }
                                        break;
                                    case "MeterInfo":
                                        {
                                            _reader.Read();
                                        }
                                        break;
                                    case "MeterType":
                                        {
                                            _reader.Read();
                                        }
                                        break;
                                    case "MeterVer":
                                        {
                                            _reader.Read();
                                        }
                                        break;
                                    case "AIConfig":
                                        {
                                            _reader.Read();
                                        }
                                        break;
                                    case "FlowOffset":
                                        {
                                            _reader.Read();
                                        }
                                        break;
                                    default:
                                        {
                                            // Element names not listed are only printed, not
                                            // stored.
                                            Console.WriteLine(_reader.Name);
                                        }
                                        break;
                                }
                            }
                            break;
                        #endregion
                        #region 节点类型为结尾元素
                        // Only the end of Config is acted on, and LogConfig does nothing, so end
                        // tags have no effect.
                        case XmlNodeType.EndElement:
                            {
                                string strXmlName = _reader.Name;
                                switch (strXmlName)
                                {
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
                MessageBox.Show(ex.Message);
            }

            // Closed after the loop whether it finished or stopped on an exception.
            _reader.Close();

            return true;
        }
        private void LogConfig(string value)
        {
        }

        /// <summary>
        /// Converts the text read by the string overload; empty or non-numeric text throws a
        /// FormatException.
        /// </summary>
        private void ReadItem(XmlReader reader, string itemName, out int itemValue)
        {
            string tmp;
            ReadItem(reader, itemName, out tmp);
            itemValue = Convert.ToInt32(tmp);
        }
        private void ReadItem(XmlReader reader, string itemName, out string itemValue)
        {
            // ReadStartElement first skips whitespace and comments, then demands an element with
            // this exact name; ReadString takes its text and ReadEndElement consumes the closing
            // tag, leaving the reader ready for the next sibling item.
            reader.ReadStartElement(itemName);
            itemValue = reader.ReadString();
            LogConfig(reader.Name + " = " + itemValue);
            reader.ReadEndElement();
        }

        /// <summary>
        /// Values above 255 or below 0 make Convert.ToByte throw an OverflowException.
        /// </summary>
        private void ReadItem(XmlReader reader, string itemName, out byte itemValue)
        {
            string tmp;
            ReadItem(reader, itemName, out tmp);
            itemValue = Convert.ToByte(tmp);
        }
    }
}
