/*
 * Collects communication parameters: a CommType code, a serial port name with baud rate and
 * parity, a start and end IP with a port number, and an address range AddStart to AddEnd. Field
 * initialisers supply defaults (baud 9600, port 502, addresses 6 to 6), and CheckSmallBig hands
 * the address pair to Assistant.Util.
 */
namespace Model.DB
{
    public class MeterSchPara
    {
        private int _CommType = 0;
        public int CommType
        {
            get { return _CommType; }
            set { _CommType = value; }
        }
        private string _ComNO = "";

        public string ComNO
        {
            get { return _ComNO; }
            set { _ComNO = value; }
        }
        private int _BaudRate = 9600;

        public int BaudRate
        {
            get { return _BaudRate; }
            set { _BaudRate = value; }
        }
        private int _ParityBit = 0;

        public int ParityBit
        {
            get { return _ParityBit; }
            set { _ParityBit = value; }
        }
        /// <summary>
        /// Unlike the other string fields, ParityBitName has no initialiser and is null until set;
        /// ParityBit and ParityBitName are stored independently of each other.
        /// </summary>
        private string _parityBitName;

        public string ParityBitName
        {
            get { return _parityBitName; }
            set { _parityBitName = value; }
        }
        private string _StartIP = "";

        public string StartIP
        {
            get { return _StartIP; }
            set { _StartIP = value; }
        }
        private string _EndIP = "";

        public string EndIP
        {
            get { return _EndIP; }
            set { _EndIP = value; }
        }
        private int _PortNO = 502;

        public int PortNO
        {
            get { return _PortNO; }
            set { _PortNO = value; }
        }
        private int _AddStart = 6;

        public int AddStart
        {
            get { return _AddStart; }
            set { _AddStart = value; }
        }
        private int _AddEnd = 6;

        public int AddEnd
        {
            get { return _AddEnd; }
            set { _AddEnd = value; }
        }

        public void CheckSmallBig()
        { 
            // Both fields go by ref, so the helper can rewrite AddStart and AddEnd in place, and
            // any change it makes shows in the two properties afterwards.
            Assistant.Util.CheckSmallBig(ref _AddStart,ref _AddEnd);
        }
    }
}
