/*
 * Asks a meter for its general configuration with command 0x20. ParsePrivateData then fills
 * _controler.generalConfig with the IP, description, BCD config ID, communication and
 * fault-handling settings, and time values. Communication type, baud rate and break handling
 * arrive as small codes. They are kept in private fields and stored through the Baudrate, CommType
 * and BJDeal properties, which translate them into a rate or text. Decoding the description
 * depends on generalInfo.codeFormDesc being set on the same meter before the reply is parsed.
 */
using CommProc;
using General;
using System;

namespace Protocol.Fenretro
{
	/// <summary>
	/// 参看Rbus设备通讯规约，设置为：16进制格式，1B
	/// aa 00 17 00 34 58 32 43 4e 32 2d 37 2d 30 30 30 30 32 30 01 02 1a 31 32 30 30 34 36 3a 32 3a 01 00 01 02 02 00 01 04 01 08 00 1e 04 64 00 b0 04 00 10 e0 2e 00 01 0f 00 00 00 00 00 00 00 00 
	/// </summary>
    public class ConfigReadFrame20 : FenreTroFrame
	{
        public ConfigReadFrame20(Device.Meter meter)
            : base(meter)
        {
			int index = 0;
			// Same six-byte layout as the other read requests: address, command 0x20, zero length,
			// then the CRC in bytes 4-5.
			_dataSend = new byte[6];
			_dataSend[index++] = (byte)meter.viewModMeterInfo.RecAddress;
			_dataSend[index++] = (byte)0x20;
            _dataSend[index++] = 0;
            _dataSend[index++] = 0;
            AppendCRC(_dataSend, index);
        }
        protected override bool ParsePrivateData(byte[] data, uint len)
        {
            // Bytes 0-3 are the header. The IP starts at byte 4, the description at 8, the config
            // ID at 18 and commType at 21, so changing one field width moves every later field.
            int index = 0;
            int command = data[index++];
            int port = data[index++];
            int dataLen = System.BitConverter.ToInt16(data, index);
            index += 2;
            // The first 4 data bytes are the IP, shown as hex pairs such as "C0-A8-01-01".
            _controler.generalConfig.IP = System.BitConverter.ToString(data, index, 4);
            index += 4;
            // The 10-byte description is decoded by the code form already read from the device; an
            // unknown form skips it so later offsets still line up.
            switch (_controler.generalInfo.codeFormDesc)
            {
                case "GBK＋ASCII":
                    _controler.generalConfig.meterDesc = System.Text.Encoding.GetEncoding("GBK").GetString(data, index, 10);
                    index += 10;
                    break;
                case "ASCII":
                    _controler.generalConfig.meterDesc = System.Text.Encoding.ASCII.GetString(data, index, 10);
                    index += 10;
                    break;
                case "UNICODE":
                    // Unicode decoding turns the 10 bytes into 5 UTF-16 characters; in all three
                    // cases, padding zero bytes stay in the string as NUL characters.
                    _controler.generalConfig.meterDesc = System.Text.Encoding.Unicode.GetString(data, index, 10);
                    index += 10;
                    break;
                default:
                    index += 10;
                    break;
            }
            // The 3-byte config ID is shown as BCD digits.
            string configID = FenreTroFrame.ConvertToBCD(GetByte(data, index));
            index += 3;
            commType = data[index++];
            baudrate = data[index++];
            bjDeal = data[index++];
            recordInterval = data[index++];
            alarmTime = data[index++];
            // ctrlCycle is at bytes 26-27, recordCycle at 28-29 and screenProStartTime at 30-31.
            // Each is read unsigned, so 0xFFFF stays 65535 for the checks below.
            ctrlCycle = System.BitConverter.ToUInt16(data, index);
            index += 2;
            recordCycle = System.BitConverter.ToUInt16(data, index);
            index += 2;
            screenProStartTime = System.BitConverter.ToUInt16(data, index);
            index += 2;
            screenProEndReason = data[index++];
            screenProStart = data[index++];

            // configID is the BCD text. commType, baudrate and bjDeal are stored through the
            // properties below as text or a rate, while recordInterval stays a raw byte.
            _controler.generalConfig.configID = configID;
            _controler.generalConfig.commType = CommType;//CPT2000此值142时会弹出无效串口值的提示！
            _controler.generalConfig.baudrate = Baudrate;//CPT2000此值142时会弹出无效的波特率提示！
            _controler.generalConfig.bjDeal = BJDeal;
            _controler.generalConfig.recordInterval = recordInterval;
            //时间值为0FF时，报警时限无效
            if (alarmTime != 0xFF) //报警时限无效
            {
                // The time fields count in 125 ms steps; e.g. 8 gives 1 s, and all 0xFF leaves the
                // old setting alone.
                _controler.generalConfig.alarmTime = (double)alarmTime * 0.125;//1S  
            }
            if (ctrlCycle != 0xFFFF)
            { 
                // E.g. ctrlCycle 40 gives 5.0 s.
                _controler.generalConfig.ctrlCycle = ctrlCycle * 0.125;
            }
            if (recordCycle != 0xFFFF)
            {
                _controler.generalConfig.recordCycle = recordCycle * 0.125;
            }
            // Unlike the fields above, this field has no 0xFF check and is always converted.
            _controler.generalConfig.screenProStartTime = screenProStartTime * 0.125;
            _controler.generalConfig.screenProEndReason = screenProEndReason;
            _controler.generalConfig.screenProStart = screenProStart;

            return true;
        }

        /// <summary>
        /// Raw codes from the most recent parsed reply; the properties read them, so they reflect
        /// only that reply.
        /// </summary>
        private int commType;
        private int baudrate;
        private int bjDeal;
        private int recordInterval;
        private int alarmTime;
        private int ctrlCycle;
        private int recordCycle;
        private int screenProStartTime;
        private int screenProEndReason;
        private int screenProStart;
        #region 通讯类型
		public int Baudrate
		{
			get 
			{
                int baud;
				// E.g. code 2 gives 19200; codes 5 and 6 hold the lower 2400 and 4800 rates,
				// listed after 115200.
				switch (baudrate)
				{
					case 0:
                        baud = 1200;
						break;
					case 1:
                        baud = 9600;
						break;
					case 2:
                        baud = 19200;
						break;
					case 3:
                        baud = 57600;
						break;
					case 4:
                        baud = 115200;
						break;
					case 5:
                        baud = 2400;
						break;
					case 6:
                        baud = 4800;
						break;
					default:
                        // An unknown code gives 0 rather than a rate.
                        baud = 0;
						break;
				}
                return baud;
			}

		}
		public string CommType
		{
			get
			{
                string type = "";
				// Codes 0-3 pick an RS-232 or RS-485 port, 4 gives Ethernet, and any other code
				// gives a fixed unknown-type text.
				switch (commType)
				{
					case 0:
                        type = "232 port1";
						break;
					case 1:
						type = "232 port2";
						break;
					case 2:
                        type = "485 port1";
						break;
					case 3:
                        type = "485 port2";
						break;
					case 4:
                        type = "Ethernet";
						break;
					default:
                        type = "未知通讯类型";
						break;
				}
                return type;
			}

		}
		#endregion

        #region 断偶处理
		public string BJDeal
		{
			get
			{
                string bj = "";
				// Codes 0-2 and 255 are the only known values; 255 is its own setting, not a step
				// after 2, and any other code gives the unknown text.
				switch (bjDeal)
				{
					case 0:
						bj = "走向起点";
						break;
					case 1:
						bj = "保持";
						break;
					case 2:
						bj = "走向终点";
						break;
					case 255:
						bj = "各自设置";
						break;
					default:
						bj = "未知断偶处理";
						break;
				}
				return bj;
			}

		}
		#endregion
	}
}
