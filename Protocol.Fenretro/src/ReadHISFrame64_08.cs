/*
 * Sends a 0x64 sub-function 0x08 history request with fixed parameters and walks the reply's list
 * of entries. The reply has a 7-byte header whose last byte is the entry count. Each entry is 32
 * bytes: an 8-byte time, of which 7 bytes are read, followed by a 24-byte UTF-16 text cut at its
 * first NUL.
 */
using System;
using CommProc;
using System.Data.OleDb;
using General;
using System.Data;
using System.Text;
using Assistant;

namespace Protocol.Fenretro
{
    /// <summary>
    /// 获取历史数据帧64
    /// </summary>
    public class ReadHISFrame64_08 : FenreTroFrame
    {
       
        public ReadHISFrame64_08(Device.Meter meter)
            : base(meter)
        {
            int idx = 0;
            // The frame holds address, 0x64, two length bytes, sub-function 0x08, four fixed
            // parameter bytes and two CRC bytes, 11 in all.
            _dataSend = new byte[11];
            _dataSend[idx++] = (byte)meter.viewModMeterInfo.RecAddress;
            _dataSend[idx++] = 0x64; //功能码
            _dataSend[idx++] = 0x00;
            _dataSend[idx++] = 0x00; 
            _dataSend[idx++] = 0x08; //子功能码
            _dataSend[idx++] = 0x01;
            _dataSend[idx++] = 0x00;
            _dataSend[idx++] = 0x10;
            _dataSend[idx++] = 0x00;
            //计算长度
            PacketLength(_dataSend, idx + 2);
            AppendCRC(_dataSend, idx);//校验
        }

        protected override bool ParsePrivateData(byte[] data, uint len)
        {
            // ChlNum is zeroed before validation, so even a rejected reply leaves it at 0.
            _controler.ChlNum = 0;
            int idx = 0;
            if (data == null || data.Length < 7)
            {
                return false;
            }
            int MAC = data[idx++];
            int Cf = data[idx++];
            int RSN = BitConverter.ToInt16(data, idx);
            idx += 2;
            int MeterType = data[idx++];
            int HisDataType = data[idx++];
            int HisDataFrequency = data[idx++];
            // For example, 3 entries need 7 + 96 = 103 bytes.
            if (idx + HisDataFrequency * 32 > data.Length)
            {
                return false;
            }
            for (int i = 0; i < HisDataFrequency; i++) 
            {
                DateTime RecTime = new DateTime(2000 + data[idx], data[idx + 1], data[idx + 2], data[idx + 3], data[idx + 4], data[idx + 5], data[idx + 6] * 125);
                idx += 8;
                // 24 bytes decode to 12 UTF-16 characters.
                string respondStr = System.Text.Encoding.Unicode.GetString(data, idx, 24);
                idx += 24;
                if (respondStr.Contains("\0"))
                {
                    respondStr = respondStr.Substring(0, respondStr.IndexOf("\0"));
                }
            }
            return true;
        }

    }
}
