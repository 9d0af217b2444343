namespace Assistant
{
    /// <summary>
    /// CRC-16/MODBUS (polynomial 0xA001 reflected, start 0xFFFF). Like FenreTroCRC it keeps the
    /// result of the thread's last DoCRC in the thread's own register: CRCResult[0] is the high
    /// byte and CRCResult[1] the low byte; a Modbus RTU frame carries the low byte first.
    /// </summary>
    public class CRC
    {
        [System.ThreadStatic]
        private static byte[] crcResult;

        public static ushort DoCRC(byte[] data, int len)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < len; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
                }
            }
            crcResult = new byte[2];
            crcResult[0] = (byte)(crc >> 8);
            crcResult[1] = (byte)(crc & 0xFF);
            return crc;
        }

        public static byte[] CRCResult
        {
            get { return crcResult; }
        }

        /// <summary>
        /// The last two of len bytes hold the CRC of the rest, low byte first.
        /// </summary>
        public static bool CheckCRC(byte[] data, int len)
        {
            if (len < 2)
            {
                return false;
            }
            DoCRC(data, len - 2);
            return data[len - 2] == crcResult[1] && data[len - 1] == crcResult[0];
        }

        /// <summary>
        /// As CheckCRC, with the high byte first.
        /// </summary>
        public static bool CheckCRCReverse(byte[] data, int len)
        {
            if (len < 2)
            {
                return false;
            }
            DoCRC(data, len - 2);
            return data[len - 2] == crcResult[0] && data[len - 1] == crcResult[1];
        }
    }
}
