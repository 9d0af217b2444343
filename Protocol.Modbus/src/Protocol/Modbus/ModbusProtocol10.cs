/*
 * Defines three serial Modbus read requests for a meter and decodes each reply into the shared
 * Meter object. Function 01 reads on-off states, a fixed function 03 read of one register
 * identifies the meter model, and a general function 03 read fetches a block of float values.
 * Every constructor builds an 8-byte request ending in a CRC from AppendCRC. Each parser reads its
 * reply from index 0 as address, function and byte count. On-off states are stored in AIData after
 * the analog channels, while float values fill AIData from its start.
 */
using Device;
using General;
using Model.Meter;
using System;
using Assistant;

namespace Protocol.Modbus
{
    #region 读输出开关量报文
    public class ReadDIFrame01 : ModbusFrame
    {
        /// <summary>
        /// Start address and count go in high byte first; for startAddr 0x0010 and num 8 the middle
        /// bytes are 0x00 0x10 0x00 0x08, followed by two CRC bytes.
        /// </summary>
        public ReadDIFrame01(Meter meter, int startAddr, int num)
            : base(meter)
        {
            int idx = 0;
            _dataSend = new byte[8];
            _dataSend[idx++] = (byte)meter.viewModMeterInfo.RecAddress;
            _dataSend[idx++] = 0x01;
            _dataSend[idx++] = (byte)(startAddr >> 8);
            _dataSend[idx++] = (byte)(startAddr);
            _dataSend[idx++] = (byte)(num >> 8);
            _dataSend[idx++] = (byte)(num);
            AppendCRC(_dataSend, idx);
        }
        /// <summary>
        /// Skips the three header bytes and stamps DTime. Channel i reads bit i % 8 of the current
        /// byte and moves to the next byte after every eighth channel. It writes to AIData[ChNumber
        /// + i] with Chl i + 1 and DecimalPoint 2, and stops early when the data or AIData runs
        /// out, so AIData must already exist with room past the analog channels.
        /// </summary>
        protected override bool ParsePrivateData(byte[] data, uint len)
        {
            int idx = 0;
            int recAddr = data[idx++];
            int func = data[idx++];
            int numByte = data[idx++];
            _controler.DTime = DateTime.Now;

            for (int i = 0; i < _controler.viewModMeterInfo.OnOffChNumber; i++)
            {
                if (idx >= data.Length || i + _controler.viewModMeterInfo.ChNumber >= _controler.AIData.Length)
                {
                    break;
                }
                // For example, i = 9 reads bit 1 of the second state byte, data[4].
                int onoff = ModbusFrame.GetBitInByte(data[idx], i % 8);
                _controler.AIData[i + _controler.viewModMeterInfo.ChNumber].Chl = i + 1;
                _controler.AIData[i + _controler.viewModMeterInfo.ChNumber].value = onoff;
                _controler.AIData[i + _controler.viewModMeterInfo.ChNumber].DecimalPoint = 2;
                if ((i + 1) % 8 == 0)
                {
                    idx++;
                }
            }
            return true;
        }
    }
    #endregion

    #region 读输入寄存器命令报文
    /// <summary>
    /// Identifies the meter model by reading the single register at 0xFF01 and keeps the result in
    /// the meter's RecInfoName.
    /// </summary>
    public class ReadAIFrame03 : ModbusFrame
    {
        private int MeterTypeID;
        public ReadAIFrame03(Meter meter)
            : base(meter)
        {
            int idx = 0;
            _dataSend = new byte[8];
            _dataSend[idx++] = (byte)meter.viewModMeterInfo.RecAddress;
            _dataSend[idx++] = 0x03;
            _dataSend[idx++] = 0xFF;
            _dataSend[idx++] = 0x01;
            _dataSend[idx++] = 0x00;
            _dataSend[idx++] = 0x01;
            AppendCRC(_dataSend, idx);
        }

        /// <summary>
        /// data[3] and data[4] are the high and low bytes of the one register read. When
        /// HISCommEnable is 2, RecInfoName is set to the name from MeterTypeName on every branch.
        /// Otherwise a nonzero high byte replaces three particular model names with the same name
        /// plus a trailing 1, and leaves all others unchanged.
        /// </summary>
        protected override bool ParsePrivateData(byte[] data, uint len)
        {
            MeterTypeID = data[4];
            if (XMLConfig.Instance.controlerPara.HISCommEnable == 2)
            {
                if(_controler.viewModMeterInfo.RecInfoName==null)
                {
                    _controler.viewModMeterInfo.RecInfoName = MeterTypeName;
                }
                else if (MeterTypeName == "U6-200")
                {
                    _controler.viewModMeterInfo.RecInfoName = MeterTypeName;
                }
                else
                {
                    _controler.viewModMeterInfo.RecInfoName = MeterTypeName;
                }
            }
            else
            {
                
                if (data[3] != 0)
                {
                    if (_controler.viewModMeterInfo.RecInfoName == "U6-200")
                    {
                        _controler.viewModMeterInfo.RecInfoName = "U6-2001";
                    }
                    else if (_controler.viewModMeterInfo.RecInfoName == "AR6000")
                    {
                        _controler.viewModMeterInfo.RecInfoName = "AR60001";
                    }
                    else if (_controler.viewModMeterInfo.RecInfoName == "C6000")
                    {
                        _controler.viewModMeterInfo.RecInfoName = "C60001";
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Codes 1 to 27 map to model names, except that 21 and 26 give an empty string. Any other
        /// code gives the unknown-meter text, including 0 before any reply has been parsed.
        /// </summary>
        public string MeterTypeName
        {
            get
            {
                string MeterName;
                switch (MeterTypeID)
                {
                    case 1: MeterName = "AR3000"; break;
                    case 2: MeterName = "AR3500"; break;
                    case 3: MeterName = "AR3100"; break;
                    case 4: MeterName = "CPR3000"; break;
                    case 5: MeterName = "C3100"; break;
                    case 6: MeterName = "C3200"; break;
                    case 7: MeterName = "CPC3200"; break;
                    case 8: MeterName = "C3500"; break;
                    case 9: MeterName = "CPC3500"; break;
                    case 10: MeterName = "C3600"; break;
                    case 11: MeterName = "C3900"; break;
                    case 12: MeterName = "E6500"; break;
                    case 13: MeterName = "U6-200"; break;
                    case 14: MeterName = "AR6000"; break;
                    case 15: MeterName = "C6000"; break;
                    case 16: MeterName = "mR1500"; break;// mR1500
                    case 17: MeterName = "mF1500"; break;// mF1500
                    case 18: MeterName = "mC1500"; break;// mC1500
                    case 19: MeterName = "mD1500"; break;// mD1500
                    case 20: MeterName = "mR3300"; break;// mR3300
                    case 21: MeterName = ""; break;
                    case 22: MeterName = "R1000"; break;//R1000
                    case 23: MeterName = "F1000"; break;//F1000
                    case 24: MeterName = "C1000"; break;//C1000
                    case 25: MeterName = "mR3600"; break;// mR3600
                    case 26: MeterName = ""; break;
                    case 27: MeterName = "mL1500"; break;//mL1500
                    default: MeterName = "未知仪表"; break;
                }
                return MeterName;
            }
        }
    }
    #endregion

    #region 读实时数据命令报文
    public class ReadRealDataFrame03 : ModbusFrame
    {
        /// <summary>
        /// num is a register count, so each float takes two registers; 4 floats need num 8, and the
        /// reply then holds a byte count of 16.
        /// </summary>
        public ReadRealDataFrame03(Meter meter, int startAddr, int num) : base(meter)
        {
            int idx = 0;
            _dataSend = new byte[8];
            _dataSend[idx++] = (byte)meter.viewModMeterInfo.RecAddress;
            _dataSend[idx++] = 0x03;
            _dataSend[idx++] = (byte)(startAddr >> 8);
            _dataSend[idx++] = (byte)(startAddr);
            _dataSend[idx++] = (byte)(num >> 8);
            _dataSend[idx++] = (byte)(num);
            AppendCRC(_dataSend, idx);
        }
        /// <summary>
        /// The reply's byte count divided by 4 gives the number of floats, capped by the whole
        /// 4-byte groups left after the header. A null AIData is created with that many zeroed
        /// channels. Each group is reordered inside data by FloatStyle: "1032" and any unrecognised
        /// style use RevertByte1032, "2301" uses RevertByte2301, "3210" uses RevertByte, and "0123"
        /// is left as is. The group is then read as a float and rounded to the channel's
        /// DecimalPoint.
        /// </summary>
        protected override bool ParsePrivateData(byte[] data, uint len)
        {
            int idx = 0;
            int recAddr = data[idx++];
            int func = data[idx++];
            int numByte = data[idx++] / 4;
            // For example, a byte count of 12 gives 3, but with only 9 bytes after the header it
            // is cut to 9 / 4 = 2.
            numByte = Math.Min(numByte, Math.Max(0, (data.Length - idx) / 4));
            _controler.DTime = DateTime.Now;
            if (_controler.AIData == null)
            {
                _controler.AIData = new ChannelData[numByte];
                for (int i = 0; i < numByte; i++)
                {
                    _controler.AIData[i] = new ChannelData();
                    _controler.AIData[i].Chl = 0;
                    _controler.AIData[i].value = 0f;
                }
            }
            // The AIData.Length bound matters when an existing AIData is shorter than the reply;
            // extra values are then dropped.
            for (int i = 0; i < numByte && i < _controler.AIData.Length; i++)
            {
                if (_controler.ModReadHis.FloatStyle == "1032")
                {
                    Util.RevertByte1032(data, idx);
                }
                else if (_controler.ModReadHis.FloatStyle == "0123")
                {

                }
                else if (_controler.ModReadHis.FloatStyle == "2301")
                {
                    Util.RevertByte2301(data, idx);
                }
                else if (_controler.ModReadHis.FloatStyle == "3210")
                {
                    Util.RevertByte(data, idx);
                }
                else
                {
                    Util.RevertByte1032(data, idx);
                }
                float value = BitConverter.ToSingle(data, idx);
                idx += 4;
                _controler.AIData[i].Chl = i + 1;
                // Math.Round throws ArgumentOutOfRangeException if DecimalPoint is outside 0 to
                // 15.
                _controler.AIData[i].value = (float)Math.Round(value, _controler.AIData[i].DecimalPoint);
            }
            return true;
        }
    }
    #endregion
}
