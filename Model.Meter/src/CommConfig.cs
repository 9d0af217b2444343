/*
 * Holds the connection settings for one device as plain get/set properties: serial-line values
 * (port name, baud rate, parity, stop bit) and network values (IP address and port) sit side by
 * side, and nothing here checks them or picks between them.
 */
using System;

namespace Model.Meter
{
    public class CommConfig
    {
        private Int32 _CommType;
        /// <summary>
        /// Stored as a raw integer code; no values are defined or checked here.
        /// </summary>
        public Int32 CommType
        {
            get { return _CommType; }
            set { _CommType = value; }
        }
        private Int32 _Adrr;
        public Int32 Adrr
        {
            get { return _Adrr; }
            set { _Adrr = value; }
        }

        private String _SerialPortName;
        public String SerialPortName
        {
            get { return _SerialPortName; }
            set { _SerialPortName = value; }
        }
        private Int32 _BaudRate;
        public Int32 BaudRate
        {
            get { return _BaudRate; }
            set { _BaudRate = value; }
        }
        private Int32 _Parity;
        public Int32 Parity
        {
            get { return _Parity; }
            set { _Parity = value; }
        }
        private String _StopBit;
        /// <summary>
        /// Kept as text, unlike Parity, which is an integer code.
        /// </summary>
        public String StopBit
        {
            get { return _StopBit; }
            set { _StopBit = value; }
        }

        private String _IPAddr;
        public String IPAddr
        {
            get { return _IPAddr; }
            set { _IPAddr = value; }
        }
        private Int32 _IPPort;
        public Int32 IPPort
        {
            get { return _IPPort; }
            set { _IPPort = value; }
        }
    }
}
