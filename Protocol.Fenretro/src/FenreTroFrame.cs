/*
 * Builds and checks FenreTro frames and holds the decoding helpers that the request frames share.
 * A subclass constructor fills _dataSend, then calls PacketLength where a length is needed and
 * then AppendCRC. UpdateDataBlock can later rewrite one payload byte and redo the CRC, so the same
 * object can ask for the next block. Replies go through Check. Its CheckCmdNum step may set
 * _readHisDataFinished and the meter's ChlOut when the device answers with exception code 8 or 3,
 * and subclasses read that flag in ParsePrivateData. The other helpers turn raw bytes into scaled
 * values, times, strings and bits.
 */
using System;
using General;
using Assistant;
using CommProc;
using Model.DB.Meter;

namespace Protocol.Fenretro
{
	/// <summary>
	/// Base for FenreTro request/reply frames: byte 0 is the device address, byte 1 the command, bytes
	/// 2-3 a little-endian data length, then data and a two-byte CRC.
	/// </summary>
	public class FenreTroFrame : Frame
	{
		/// <summary>
		/// Offsets share values on purpose: START and DEVICEADDR are both 0, and DATA and EXCEPTION
		/// are both 4, because in an exception reply the error code sits where the first data byte
		/// would be.
		/// </summary>
		public enum FRAME_INDEX
		{
			START		= 0,
			DEVICEADDR	= 0,
			FUNCTION	= 1,
			DATALEN		= 2,
			DATA		= 4,
			EXCEPTION	= 4,
			//CHECKSUM在此不指定，最终在程序中根据数据长度指定
		}
		protected Device.Meter _controler;
		protected bool _readHisDataFinished = false;

		public FenreTroFrame(CommDevice meter) : base(meter)
		{
			// The cast throws InvalidCastException if the CommDevice passed in is not a
			// Device.Meter, so every frame needs a meter-backed device.
			_controler = (Device.Meter)meter;
		}

		public bool readHisDataFinished{get{return _readHisDataFinished;}}
		protected void ParseException(byte fun, byte code)
		{
			// Masking with 0x7f drops the exception bit that the device sets on the echoed
			// command, so the logged number matches the command that was sent.
			string strError = string.Format("命令号：[{0:X2}H]", fun & 0x7f);
			strError += "  错误信息：";
            switch (code)
            {
                case 0:
                    strError += "没有该参数值！";
                    break;
                case 2:
                    strError += "接收到的命令长度与指令中的命令长度不一致！";
                    break;
                case 3:
                    strError += "通道号溢出！";
                    // Code 3 marks the channel number as out of range, and besides logging it, it
                    // records ChlOut = 3 on the shared meter object.
                    _controler.ChlOut = 3;
                    break;
                case 4:
                    strError += "无此命令！";
                    break;
                case 5:
                    strError += "数据错误(可能命令数据超限等)";
                    break;
                case 6:
                    strError += "从机无法执行该命令(可能内存出错)";
                    break;
                case 7:
                    strError += "外设错误(可能CF卡没有插，CF卡内无数据等)";
                    break;
                case 8:
                    strError += "历史数据读完！";
                    break;
                default:
                    strError += "未知错误！";
                    break;
            }
			Syslog.Instance.CommLog(Syslog.LOG_LEVEL.ERROR, "RBUS异常：" + strError);
		}
		protected override bool Check()
		{
			// Every check runs even after an earlier one fails, so each problem gets its own log
			// entry; the result is true only if all four pass. CheckCmdNum's side effects on the
			// flag and ChlOut happen even when the CRC is bad.
			bool ok = false;

			ok = CheckFenreTroCRC();
			ok = CheckAddr() ? ok : false;
			ok = CheckCmdNum() ? ok : false;
			ok = CheckDataLen() ? ok : false;
			return ok;
		}
        protected bool CheckAddr()
        {
            if (_dataSend[(int)FRAME_INDEX.DEVICEADDR] != dataReceive[(int)FRAME_INDEX.DEVICEADDR])
			{
				Syslog.Instance.CommLog(Syslog.LOG_LEVEL.ERROR, "返回帧数据地址不对！");
				return false;
			}
			return true;
        }
        protected bool CheckCmdNum()
        {
			byte cmd = dataReceive[(int)FRAME_INDEX.FUNCTION];
			bool bOk = (_dataSend[(int)FRAME_INDEX.FUNCTION] == dataReceive[(int)FRAME_INDEX.FUNCTION]);
			if (!bOk)
			{
				// If the command is not echoed, the reply counts only when bit 7 is set. Code 8
				// ends the history read, code 3 also sets ChlOut, and both return true so the
				// reply is accepted. Any other code is logged and returns false. A mismatch
				// without bit 7 falls through to false.
				bOk = (cmd & 0x80) == 0x80;
				if (bOk)
				{
					byte errcode = dataReceive[(int)FRAME_INDEX.EXCEPTION];
					bOk = (errcode == 0x08);
					if (bOk)//如果是读完数据，需要获得最后一笔历史数据结束时间
					{
						this._readHisDataFinished = true;
						return true;
					}
					bOk = (errcode == 0x03);
					if(bOk)//如果是读到最后一个通道，通道号溢出
					{
						_controler.ChlOut = 3;
						this._readHisDataFinished = true;
						return true;
					}
					else
					{
						ParseException(cmd, errcode);
						return false;
					}
				}
			}
			else
			{
				return true;
			}
	        return false;
        }
        protected bool CheckDataLen()
        {
			// The length field holds only the data bytes, so a valid reply is 6 bytes longer: 4
			// header bytes plus 2 CRC bytes. BitConverter uses host byte order, which matches
			// PacketLength's low-byte-first layout on little-endian hosts.
			int dataLen = System.BitConverter.ToUInt16(dataReceive, (int)FRAME_INDEX.DATALEN);

			if ((dataLen + 6) != dataReceive.Length)
			{
				Syslog.Instance.CommLog(Syslog.LOG_LEVEL.ERROR, "返回帧数据不对，返回的数据长度校验不对！");
				return false;
			}
			return true;
        }
		protected byte[] GetFloatByte(float value)
		{
			byte[] result = new byte[4];

			result = System.BitConverter.GetBytes(value);
			Util.RevertByte(result, 0);
			return result;
		}
        protected void PacketLength(byte[] data, int lenSend)
        {
			// lenSend is the whole frame including the CRC. For example, the 0x16 request passes
			// 19, which stores 13 data bytes in bytes 2-3 and records 19 in _lenSend.
			int size = lenSend - 6;
			data[2] = (byte)(size);
			data[3] = (byte)(size >> 8);
            _lenSend = (uint)lenSend;
        }
        protected void AppendCRC(byte[] data, int len)
        {
			// The CRC is taken over data[0..len-1] and read back from the static
			// FenreTroCRC.CRCResult, so it must be copied right after DoCRC. The array must have
			// room for two bytes at len and len+1.
			FenreTroCRC.DoCRC(data, len);
			data[len] = FenreTroCRC.CRCResult[0];
			data[len+1] = FenreTroCRC.CRCResult[1];
        }
		protected string GetString(byte[] data, int index, int len)
		{
			int i;
			// The scan steps over 2-byte UTF-16 units looking for a 00 00 terminator. With len 8
			// and a terminator at offset 4, i stops at 4 and two characters are decoded. With an
			// odd len and no terminator, i ends at len+1 and is cut back to len.
			for (i=0; i<len; i+=2)
			{
				if (data[index + i] == 0 && data[index + i + 1] == 0)
				{
					break;
				}
			}
			if (i > len)
			{
				i = len;
			}
			string str = System.Text.Encoding.Unicode.GetString(data, index, i);
			return str;
		}
        
        //转换RBUS中的变化判据时间
        protected TimeSpan GetRecSaveTime(byte recTimeType, byte timeSpan)
        {
            TimeSpan ts;
            // Unit code 0 counts in 125 ms steps, 1 in seconds, 2 in minutes and 3 in hours, and
            // any other code is treated as seconds. For example, type 0 with span 8 gives 1000 ms.
            switch (recTimeType)
            {
                case 0://125ms
                    ts = new TimeSpan(0, 0, 0, 0, 125 * timeSpan);
                    break;
                case 1://S
                    ts = new TimeSpan(0, 0, 0, timeSpan);
                    break;
                case 2://Minute
                    ts = new TimeSpan(0, 0, timeSpan, 0);
                    break;
                case 3://hour
                    ts = new TimeSpan(0, timeSpan, 0, 0);
                    break;
                default://set s
                    ts = new TimeSpan(0, 0, 0, timeSpan);
                    break;
            }
            return ts;
        }

        protected float CalcRealValue(byte[] data, int index, float ChlHighLimit, float ChlLowLimit)
        {
            // A signed raw value in -30000..30000 is mapped to a 0..1 fraction and then onto the
            // channel range. Raw 0 gives 0.5, which with limits 0 and 100 yields 50.
            float realValue = System.BitConverter.ToInt16(data, index);

            realValue = (realValue + 30000) / 60000;
            realValue = realValue * (ChlHighLimit - ChlLowLimit) + ChlLowLimit;
            return realValue;
        }

        protected byte[] GetByte(byte[] data, int index)
        {
            // The whole buffer is decoded with the system default encoding, and 3 characters are
            // taken starting at index. Convert.ToByte on a char throws OverflowException for
            // character codes above 255.
            string text = System.Text.Encoding.Default.GetString(data);
            text = text.Substring(index, 3);
            byte[] bytes = new byte[3];
            bytes[0] = Convert.ToByte(text[0]);
            bytes[1] = Convert.ToByte(text[1]);
            bytes[2] = Convert.ToByte(text[2]);
            return bytes;
        }

        #region byte数据类型锻炼为字符串
        /// <summary>   
        /// 字节数组按BCD转字符串   
        /// </summary>   
        public static string ConvertToBCD(byte[] AData)
        {
            try
            {
                System.Text.StringBuilder strBuilder = new System.Text.StringBuilder(AData.Length * 2);
                // Each byte gives its high and low nibble as decimal text, so 0x12 becomes "12". A
                // nibble above 9 prints two digits, so 0x1A becomes "110". A null array throws
                // inside the try, and the method then returns null.
                foreach (byte b in AData)
                {
                    strBuilder.Append((b >> 4).ToString());
                    strBuilder.Append((b & 0X0F).ToString());
                }
                return strBuilder.ToString();
            }
            catch
            {
                return null;
            }
        }
        # endregion

        //寄存器：变送、控制、虚拟 | 输入/输出寄存器
        protected float CalcRealValueNew(byte[] data, int index, float ChlHighLimit, float ChlLowLimit)
        {
            // The unsigned 0..65535 raw value spans the full channel range, so 65535 gives the
            // high limit and 0 the low limit.
            float realValue = System.BitConverter.ToUInt16(data, index);//注：高限用UINT，全量程
            realValue = realValue * (ChlHighLimit - ChlLowLimit) / 65535 + ChlLowLimit;
            return realValue;
        }

        protected float CalcRealValue1(byte[] data, int index, float ChlHighLimit, float ChlLowLimit)
        {
            float realValue;
            byte[] tmpData = new byte[2];
            // The single byte is placed as the high byte, so on a little-endian host 0xFF reads as
            // 65280, about 99.6% of the span.
            tmpData[1] = data[index];
            tmpData[0] = 0;
            realValue = System.BitConverter.ToUInt16(tmpData, 0);//注：高限用UINT，全量程
            realValue = realValue * (ChlHighLimit - ChlLowLimit) / 65535 + ChlLowLimit;
            return realValue;
        }

        //报警寄存器
        protected float CalcRealValue2(byte[] data, int index, float ChlHighLimit, float ChlLowLimit)
        {
            // The alarm register is one byte scaled over 0..255, so 255 gives the high limit.
            float realValue = data[index];
            realValue = realValue * (ChlHighLimit - ChlLowLimit) / 255 + ChlLowLimit;
            return realValue;
        }

        protected override bool RemoveMagic(byte[] data, out byte[] dataOut)
		{
			// These frames carry no wrapping to strip, so the received bytes are passed on as they
			// are.
			dataOut = data;
			return true;
		}
		protected DateTime ParseDateTime(byte[] data, int index)
		{
			DateTime dt;
			// The six bytes are year since 2000, month, day, hour, minute and second. The caller's
			// index is passed by value, so the caller must move on by 6 itself.
			int year = data[index++];
			int month = data[index++];
			int day = data[index++];
			int hour = data[index++];
			int minute = data[index++];
			int second = data[index++];
			// Year byte 0 returns DateTime.MinValue to mark an empty time. Other out-of-range
			// fields make the DateTime constructor throw.
			if (year == 0)
			{
				dt = DateTime.MinValue;
			}
			else
			{
				dt = new DateTime(2000 + year, month, day, hour, minute, second);
			}
			return dt;
		}
		protected byte[] ChangeByte(byte[] data, int index)
		{
			// A new array is returned, and the source bytes are left as they were.
			byte[] swapped = new byte[2];
			//交换高位字节和低位字节
			swapped[0] = data[index+1];
			swapped[1] = data[index];
			return swapped;
		}
        protected virtual void UpdateDataBlock(int dataBlock, DateTime ReadTime, int i)
        {
            // Only the low byte of dataBlock is sent. The CRC is recomputed over the first i+1
            // bytes, so i must be the last byte before the CRC; ReadCumulationDayFrame1C passes 5
            // for its 8-byte frame.
            _dataSend[i] = (byte)dataBlock;
            //根据最终的长度，重新调整CRC的值！！！
            AppendCRC(_dataSend, i + 1);
            _ReadTime = ReadTime;
        }

        public static byte GetBitInByte(byte bt, int bitindex)
        {
            // Shifting left by 7-bitindex and cutting to a byte puts the wanted bit at bit 7, and
            // >>7 brings it down. For 0x05 with bitindex 2: 0x05<<5 = 0xA0, and 0xA0>>7 = 1.
            return (byte)((byte)(bt << (7 - bitindex)) >> 7);
        }

	}
}
