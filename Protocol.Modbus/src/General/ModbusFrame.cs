/*
 * Builds and checks Modbus request and response frames for a meter, in either serial form with a
 * CRC or TCP form with an MBAP header. A subclass fills the send buffer and then calls AppendCRC
 * or PacketMBAPHeader with PacketTCPLength. That call sets _mbType, which later tells Check and
 * ParseFloatData where the function byte and the response data sit. Because _mbType starts as TCP,
 * a serial frame must call AppendCRC before its reply is checked.
 */
using Device;
using Model.Meter;
using System;
using System.Text;
using Assistant;

namespace General
{
    public class ModbusFrame : Frame
    {
        /// <summary>
        /// Set by casting the device in the constructor, so passing a CommDevice that is not a
        /// Meter throws InvalidCastException.
        /// </summary>
        protected Meter _controler;
        protected MB_TYPE _mbType = MB_TYPE.TCP;
        public ModbusFrame(CommDevice meter) : base(meter)
        {
            _controler = (Meter)meter;
        }
        /// <summary>
        /// Serial offsets: address, then function, then byte count at 2, so returned data starts at
        /// 3; an exception code also sits at 3, right after the function byte.
        /// </summary>
        public enum MB_FRAME_INDEX
        {
            START = 0,
            DEVICEADDR = 0,
            FUNCTION = 1,
            DATA = 2,
            //数据起始地址
            EXCEPTION = 3,
            RECEIVEDATA = 3,
            //接收数据起始地址
        };
        public enum MB_TYPE
        {
            SERIAL,
            TCP
        }

        /// <summary>
        /// TCP offsets: a 6-byte MBAP prefix (two bytes each of transaction id, protocol id and
        /// length), then the serial layout shifted by 6.
        /// </summary>
        public enum TCP_FRAME_INDEX
        {
            START = 0,
            SESSIONID = 0,
            PROTOCOLID = 2,
            DATALEN = 4,
            DEVICEADDR = 6,
            FUNCTION = 7,
            DATA = 8,
            //数据起始地址
            EXCEPTION = 9,
            RECEIVEDATA = 9,
            //接收数据起始地址
        };

        /// <summary>
        /// Codes 1 to 8 map to fixed messages and any other code is logged as unknown, always at
        /// Error level in the comm log.
        /// </summary>
        protected virtual void ParseException(byte code)
        {
            string strError;
            switch (code)
            {
                case 0x01:
                    strError = "功能代码非法";
                    break;
                case 0x02:
                    strError = "数据地址非法";
                    break;
                case 0x03:
                    strError = "数据数值非法";
                    break;
                case 0x04:
                    strError = "从机设备故障";
                    break;
                case 0x05:
                    strError = "确认";
                    break;
                case 0x06:
                    strError = "从机设备忙";
                    break;
                case 0x07:
                    strError = "否定";
                    break;
                case 0x08:
                    strError = "内存奇偶校验错误";
                    break;
                default:
                    strError = "未知错误";
                    break;
            }

            Syslog.Instance.CommLog(Syslog.LOG_LEVEL.Error, "MODBUS异常：" + strError);
        }

        /// <summary>
        /// For serial frames a CRC failure returns false before the function byte is read. A
        /// function byte with bit 0x80 set marks an exception reply, which is logged and returns
        /// false.
        /// </summary>
        protected override bool Check()
        {
            bool result = true;
            byte exception;
            if (_mbType == MB_TYPE.TCP)
            {
                exception = this.dataReceive[(int)TCP_FRAME_INDEX.FUNCTION];
            }
            else
            {
                result &= CheckCRC();
                if (!result)
                {
                    return false;
                }
                exception = this.dataReceive[(int)MB_FRAME_INDEX.FUNCTION];
            }
            if ((exception & 0x80) == 0x80)
            {
                ParseException((byte)(exception & 0x7f));
                return false;
            }
            return result;
        }

        /// <summary>
        /// The float's four BitConverter bytes are reordered in place by Util.RevertByte from
        /// offset 0.
        /// </summary>
        protected byte[] GetFloatByte(float value)
        {
            byte[] byteValue = new byte[4];
            byteValue = BitConverter.GetBytes(value);
            Util.RevertByte(byteValue, 0);
            return byteValue;
        }

        /// <summary>
        /// BitConverter.GetBytes(int) yields four bytes, which Util.RevertCoilByte reorders from
        /// offset 0; the returned array is that four-byte result.
        /// </summary>
        protected byte[] GetIntergerByte(int value)
        {
            byte[] byteValue = new byte[2];
            byteValue = BitConverter.GetBytes(value);
            Util.RevertCoilByte(byteValue, 0);
            return byteValue;
        }

        /// <summary>
        /// Fills data[0..6] with zero transaction and protocol ids, a length of 6 and the
        /// RecAddress cut to one byte, so data needs at least 7 bytes.
        /// </summary>
        protected void PacketMBAPHeader(CommDevice meter, byte[] data)
        {
            int idx = 0;
            //MBAP报文
            //事务处理标识符 双
            data[idx++] = 0x0;
            data[idx++] = 0x0;
            //协议标识符 双
            data[idx++] = 0x0;
            data[idx++] = 0x0;
            //len
            data[idx++] = 0x0;
            data[idx++] = 0x6;
            //单元标识符 从机地址 单
            data[idx++] = (byte)meter.viewModMeterInfo.RecAddress;
        }

        /// <summary>
        /// The length field counts the bytes after it, so a 12-byte frame gives 12 - 6 = 6, stored
        /// high byte in data[4] and low byte in data[5].
        /// </summary>
        protected void PacketTCPLength(byte[] data, int lenSend)
        {
            int len = lenSend - 6;
            data[4] = (byte)(len >> 8);
            data[5] = (byte)len;
            _lenSend = (uint)lenSend;
            _mbType = MB_TYPE.TCP;
        }

        /// <summary>
        /// The CRC covers data[0..len-1] and is written into data[len] and data[len+1], so data
        /// needs len + 2 bytes; a 6-byte request fills indices 6 and 7 of an 8-byte buffer.
        /// </summary>
        protected void AppendCRC(byte[] data, int len)
        {
            CRC.DoCRC(data, len);
            data[len] = CRC.CRCResult[1];
            data[len + 1] = CRC.CRCResult[0];
            _mbType = MB_TYPE.SERIAL;
        }

        /// <summary>
        /// Starts at the data offset for the current frame type, reorders each 4-byte group inside
        /// data itself, and stops when either data or channelData runs out.
        /// </summary>
        protected void ParseFloatData(ChannelData[] channelData, byte[] data)
        {
            int i;
            int j;
            if (_mbType == MB_TYPE.TCP)
            {
                i = 9;
            }
            else
            {
                i = 3;
            }
            j = 0;
            while (i < data.Length && j < channelData.Length)
            {
                Util.RevertByte(data, i);
                channelData[j++].value = BitConverter.ToSingle(data, i);
                i += 4;
            }
        }

        /// <summary>
        /// Passes the received buffer through unchanged and always reports success.
        /// </summary>
        protected override bool RemoveMagic(byte[] data, out byte[] dataOut)
        {
            dataOut = data;

            return true;
        }

        /// <summary>
        /// Shifts the wanted bit to the top, then down to bit 0, giving 0 or 1; for bt 0x04 and
        /// bitindex 2, 0x04 &lt;&lt; 5 is 0x80 and 0x80 &gt;&gt; 7 is 1. bitindex should be 0 to 7.
        /// </summary>
        public static byte GetBitInByte(byte bt, int bitindex)
        {
            byte bitInByte;
            bitInByte = (byte)(bt << (7 - bitindex));
            bitInByte = (byte)(bitInByte >> 7);
            return bitInByte;
        }
    }
}
