/*
 * Serializable record of a meter's identity and connection settings. It holds type, series and
 * model text, the communication type as text and id, serial settings (port name, baud rate, parity
 * id and name), network settings (IP address and port), a receive address and a selection flag.
 */
using System;

namespace Model.DB.Structure
{
    [Serializable]
    public class SearchMeter
    {
        private string _meterType;
        private string _series;
        private string _type;
        private string _commType;
        private short _commTypeId;
        private string _commPortNo;
        private int _baudRate;
        private short _parity;
        private string _parityName;
        private string _iPAddress;
        /// <summary>
        /// CommPort is a short, so it holds at most 32767, while ViewModMeterInfo.ModbusPort is an
        /// int. Copying into ModbusPort is implicit; the other way needs a cast.
        /// </summary>
        private short _commPort;
        private short _recAddress; 
        private bool _Select = false;

        public string MeterType
        {
            get { return _meterType; }
            set { _meterType = value; }
        }

        public string Series
        {
            get { return _series; }
            set { _series = value; }
        }
        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }
        public string CommType
        {
            get { return _commType; }
            set { _commType = value; }
        }

        public short CommTypeId
        {
            get { return _commTypeId; }
            set { _commTypeId = value; }
        }
        public string CommPortNo
        {
            get { return _commPortNo; }
            set { _commPortNo = value; }
        }
        public int BaudRate
        {
            get { return _baudRate; }
            set { _baudRate = value; }
        }
        /// <summary>
        /// Parity is a numeric id and ParityName its text; setting one does not update the other.
        /// </summary>
        public short Parity
        {
            get { return _parity; }
            set { _parity = value; }
        }

        public string ParityName
        {
            get { return _parityName; }
            set { _parityName = value; }
        }

        public string IPAddress
        {
            get { return _iPAddress; }
            set { _iPAddress = value; }
        }

        public short CommPort
        {
            get { return _commPort; }
            set { _commPort = value; }
        }

        public short RecAddress
        {
            get { return _recAddress; }
            set { _recAddress = value; }
        }

        /// <summary>
        /// Select is private, so only this class can read or change it, and it starts false.
        /// </summary>
        private bool Select
        {
            get { return _Select; }
            set { _Select = value; }
        }
    }
}
