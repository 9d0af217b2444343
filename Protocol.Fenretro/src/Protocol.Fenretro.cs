/*
 * Builds request frames for reading a device's configuration, history, alarm list and monthly
 * cumulation, and parses each reply into the controller's state and database tables. Each class
 * fills _dataSend in its constructor with the receiver address, a function code and its arguments,
 * then hands length and CRC to the FenreTroFrame base; ParsePrivateData receives the reply
 * payload. ConfigReadFrame62_22 sets channel ranges, LastChlNO and config rows, and the history
 * frames step through channels up to that LastChlNO using ModReadHis.CurrentChl and ReadTimes,
 * writing samples to controlerHISData and progress to commStatistic. The alarm and cumulation
 * frames page through data blocks via OpeDataBlock and UpdateDataBlock until a 0xFF block marker
 * arrives.
 */
namespace Protocol.Fenretro
{
    using System;
    using System.Data;
    using System.Globalization;
    using System.Text;
    using Assistant;
    using Bll.MeterCfg;
    using Bll.Base;
    using CommProc;
    using Device;
    using General;
    using ZedGraph;
    using Model.Meter;
    using Model.DB;
    using Model.DB.MeterCfg;
    using Model.DB.Meter;

    /// <summary>
    /// Requests the channel configuration and turns each channel entry into AIData ranges, a unit
    /// string and, on a first read, a row in the meter-config table.
    /// </summary>
    public class ConfigReadFrame62_22 : FenreTroFrame
    {
        /// <summary>
        /// Kept for the frame's lifetime, so each inserted channel row takes the next color in turn
        /// instead of restarting at the first.
        /// </summary>
        private ColorSymbolRotator cs = new ColorSymbolRotator();

        public ConfigReadFrame62_22(Meter meter)
            : base(meter)
        {
            // Seven bytes: address, function 0x62, two zero bytes and sub-code 0x22 fill five,
            // PacketLength is given the total of 7, and the CRC is appended after offset 5.
            int index = 0;
            base._dataSend = new byte[7];
            base._dataSend[index++] = (byte)((CommDevice)meter).viewModMeterInfo.RecAddress;
            base._dataSend[index++] = 0x62;
            base._dataSend[index++] = 0x00;
            base._dataSend[index++] = 0x00;
            base._dataSend[index++] = 0x22;
            base.PacketLength(base._dataSend, index + 2);       //帧长度
            base.AppendCRC(base._dataSend, index);
        }

        protected override bool ParsePrivateData(byte[] data, uint len)
        {

            // Once the history read is marked finished, the reply is accepted without touching any
            // state.
            if (this._readHisDataFinished)
            {
                return true;
            }
            // One object is reused for every channel, so every field, including the ID read just
            // before the insert, is overwritten on each pass.
            ModMeDataCfgDtl UinMetadata = new ModMeDataCfgDtl();
            ASCIIEncoding ascii = new ASCIIEncoding();
            UnicodeEncoding Ueco = new UnicodeEncoding();
            // The payload starts with a six-byte header: mask, device type, a two-byte model,
            // pulse channel count, and the analog channel count that drives the loop.
            int dataIndex = 0;
            int controlerMask = data[dataIndex++];
            int devType = data[dataIndex++];
            int devModel = BitConverter.ToInt16(data, dataIndex);
            dataIndex += 2;
            int pulseChlNum = data[dataIndex++];
            int chlNum = data[dataIndex++];

            // Each channel entry is 14 bytes: signed 16-bit low and high limits, one decimal-point
            // byte and a 9-byte unit field; dataIndex must advance over all of them so the next
            // entry and the trailing set-point block line up.
            for (int i = 0; i < chlNum; i++)
            {
                #region 量程范围
                float lowLimit = BitConverter.ToInt16(data, dataIndex);
                dataIndex += 2;
                float highLimit = BitConverter.ToInt16(data, dataIndex);
                dataIndex += 2;
                int decimalPoint = data[dataIndex++];
                // Decimal point 6 is a special case: the raw integer is round-tripped through "E3"
                // notation, keeping four significant digits, e.g. 12345 becomes "1.235E+004" and
                // then 12350, while -500 stays -500.
                if (decimalPoint == 6)
                {
                    this._controler.AIData[i].LowLimit = float.Parse((long.Parse(Convert.ToString(lowLimit))).ToString("E3"));
                    this._controler.AIData[i].HighLimit = float.Parse((long.Parse(Convert.ToString(highLimit))).ToString("E3"));
                    this._controler.AIData[i].DecimalPoint = 6;
                }
                else
                {
                    // Otherwise the raw value is scaled down by 10^decimalPoint, e.g. 1234 with
                    // decimalPoint 2 gives 12.34.
                    this._controler.AIData[i].LowLimit = (float)(lowLimit / Math.Pow(10, decimalPoint));
                    this._controler.AIData[i].HighLimit = (float)(highLimit / Math.Pow(10, decimalPoint));
                    this._controler.AIData[i].DecimalPoint = decimalPoint;
                }
                #endregion

                #region 工程单位
                string unit = string.Empty;
                // The unit field spans uintBit to uintBit + 8; each byte from 0x7f to 0x85 is
                // replaced by the text in the fourth column of its matching dtC3000UnitInfo row,
                // and any other byte is taken as one ASCII character.
                int uintBit = dataIndex;

                while (dataIndex <= uintBit + 8 && dataIndex >= uintBit)
                {
                    if (data[dataIndex] == 0x7f || data[dataIndex] == 0x80
                        || data[dataIndex] == 0x81 || data[dataIndex] == 0x82
                        || data[dataIndex] == 0x83 || data[dataIndex] == 0x84
                        || data[dataIndex] == 0x85)
                    {
                        DataRow[] dr = XMLConfig.Instance.dtC3000UnitInfo.Select("UnitCode=" + data[dataIndex].ToString());
                        unit = unit + dr[0].ItemArray[3].ToString();
                        dataIndex++;
                    }
                    else
                    {
                        unit = unit + ascii.GetString(data, dataIndex, 1);
                        // A NUL ends the unit: the text is cut before it and dataIndex becomes
                        // uintBit + 9 (the expression reduces to that), which both exits the loop
                        // and skips the rest of the 9-byte field.
                        if (unit.Contains("\0"))
                        {
                            unit = unit.Substring(0, unit.IndexOf("\0"));
                            dataIndex = dataIndex + uintBit + 8 - dataIndex + 1;
                        }
                        else
                        {
                            dataIndex++;
                        }
                    }
                }
                #endregion

                #region 插入配置表
                // Strips the database name plus four more characters from the end of MeterDBPath
                // to get its folder, e.g. "C:\data\M1.abc" with name "M1" drops six characters and
                // leaves "C:\data\"; the config database is opened there.
                string strCurrentPath = this._controler.controlerInfo.MeterDBPath.Substring(0, this._controler.controlerInfo.MeterDBPath.Length - (this._controler.controlerInfo.MeterDBName.Length + 4));
                // Channel numbers in the table are 1-based, so AIData index 0 becomes HisChlNum 1
                // and every default name ends in that number.
                UinMetadata.HisChlNum = i + 1;
                UinMetadata.RlyChlName = HIS_CHAN_DEFCODE.HIS_CHL + UinMetadata.HisChlNum;
                UinMetadata.Tag = HIS_CHAN_DEFCODE.TAG_CHL + UinMetadata.HisChlNum;
                UinMetadata.Unit = unit;
                // An empty unit, from a leading NUL, falls back to the default unit name plus the
                // channel number.
                if (UinMetadata.Unit.Length == 0)
                {
                    UinMetadata.Unit = HIS_CHAN_DEFCODE.UNIT_CHL + UinMetadata.HisChlNum;
                }
                UinMetadata.ChlDesc = HIS_CHAN_DEFCODE.DESC_CHL + UinMetadata.HisChlNum;
                UinMetadata.ChlRangeL = (double)this._controler.AIData[i].LowLimit;
                // Formatting with "f" plus the decimal count and parsing back rounds the stored
                // range to that many places, e.g. 12.3456 with 2 decimals becomes 12.35.
                UinMetadata.ChlRangeL = Convert.ToDouble(UinMetadata.ChlRangeL.ToString("f" + decimalPoint));
                UinMetadata.ChlRangeH = (double)this._controler.AIData[i].HighLimit;
                UinMetadata.ChlRangeH = Convert.ToDouble(UinMetadata.ChlRangeH.ToString("f" + decimalPoint));
                UinMetadata.Decimals = decimalPoint;
                UinMetadata.ChlUserInfo = HIS_CHAN_DEFCODE.USER_CHL + UinMetadata.HisChlNum;
                UinMetadata.ChlDescNO = HIS_CHAN_DEFCODE.DESON_CHL + UinMetadata.HisChlNum;
                UinMetadata.ChlDescOFF = HIS_CHAN_DEFCODE.DESOFF_CHL + UinMetadata.HisChlNum;
                UinMetadata.ChlType = 0;
                UinMetadata.Check = 1;
                UinMetadata.ChlColor = cs.NextColor.ToArgb().ToString();
                // The ID is read from the config database before each insert, so every channel row
                // gets the value current at that moment.
                UinMetadata.MeDataCfgId = BllMeDataCfgMain.Instance().GetMaxID(HIS_DB.GetSqlConn(strCurrentPath + HIS_DB.METER_CONFIG));
                // Rows are added only while ReadState is 0, only for channels below the configured
                // ChNumber, and only when ConfigNum does not already name this channel, which
                // keeps a repeated reply for the same channel from adding it twice; a failed
                // insert makes the whole parse return false.
                if (this._controler.ModReadHis.ReadState == 0 && ((CommDevice)this._controler).viewModMeterInfo.ChNumber > i)
                {
                    if (this._controler.ConfigNum != i + 1)
                    {
                        if (!((Bll.Base.MeterCfg.BllMeDataCfgDtl)(BllMeDataCfgDtl.Instance())).AddNoReturn(HIS_DB.GetSqlConn(strCurrentPath + HIS_DB.METER_CONFIG), UinMetadata))
                        {
                            return false;
                        }
                    }
                }
                // ConfigNum is updated whether or not a row was inserted, so it always holds the
                // last channel this reply covered.
                this._controler.ConfigNum = i + 1;
                #endregion
            }

            #region 比较通道数
            // LastChlNO is the last channel the history frames will read: ModReadHis.ChNumber
            // minus one when HISCommEnable is 1, otherwise the smaller of the reported and
            // configured counts minus one, e.g. 6 reported and 4 configured gives 3.
            if (XMLConfig.Instance.controlerPara.HISCommEnable == 1)
            {
                this._controler.LastChlNO = this._controler.ModReadHis.ChNumber - 1;
            }
            else
            {
                if (chlNum < ((CommDevice)this._controler).viewModMeterInfo.ChNumber)
                {
                    this._controler.LastChlNO = chlNum - 1;
                }
                else
                {
                    this._controler.LastChlNO = ((CommDevice)this._controler).viewModMeterInfo.ChNumber - 1;
                }
            }
            #endregion

            //以下为模拟量定值
            int rdDigBits = data[dataIndex++];
            // After the channel entries come a count byte and one 5-byte entry per analog output:
            // reset and trigger values as unsigned 16-bit tenths, e.g. 1234 gives 123.4, followed
            // by a precision byte.
            for (int i = 0; i < rdDigBits; i++)
            {
                float resetSet = BitConverter.ToUInt16(data, dataIndex); dataIndex += 2;
                this._controler.AOData[i].LowLimit = resetSet / 10f;
                float triggerSet = BitConverter.ToUInt16(data, dataIndex); dataIndex += 2;
                this._controler.AOData[i].HighLimit = triggerSet / 10f;
                int precise = data[dataIndex++];
            }
            return true;
        }
    }

    /// <summary>
    /// Requests history samples for one channel between two times (function 100, sub-code 0x02) and
    /// stores the returned samples, the channel metadata and the read progress.
    /// </summary>
    public class ReadHISFrame64_02 : FenreTroFrame
    {
        private SaveProc saveProc = new SaveProc();

        public ReadHISFrame64_02(Meter meter, int chanNO, DateTime dtBegin, DateTime dtEnd)
            : base(meter)
        {
            // Twenty bytes: 18 written below plus two for the CRC; each date is sent as six bytes
            // with the year offset from 2000, so only years 2000 through 2255 fit.
            base._dataSend = new byte[20];
            int index = 0;
            base._dataSend[index++] = (byte)((CommDevice)meter).viewModMeterInfo.RecAddress;
            base._dataSend[index++] = (100);
            base._dataSend[index++] = 0x00;
            base._dataSend[index++] = 0x00;


            base._dataSend[index++] = 0x02;
            base._dataSend[index++] = (byte)chanNO;
            base._dataSend[index++] = (byte)(dtBegin.Year - 2000);
            base._dataSend[index++] = (byte)(dtBegin.Month);
            base._dataSend[index++] = (byte)(dtBegin.Day);
            base._dataSend[index++] = (byte)(dtBegin.Hour);
            base._dataSend[index++] = (byte)(dtBegin.Minute);
            base._dataSend[index++] = (byte)(dtBegin.Second);
            base._dataSend[index++] = (byte)(dtEnd.Year - 2000);
            base._dataSend[index++] = (byte)(dtEnd.Month);
            base._dataSend[index++] = (byte)(dtEnd.Day);
            base._dataSend[index++] = (byte)(dtEnd.Hour);
            base._dataSend[index++] = (byte)(dtEnd.Minute);
            base._dataSend[index++] = (byte)(dtEnd.Second);
            base.PacketLength(base._dataSend, index + 2);       //帧长度
            base.AppendCRC(base._dataSend, index);
        }

        /// <summary>
        /// ChlNum is cleared first, on both the finished path and the data path.
        /// </summary>
        protected override bool ParsePrivateData(byte[] data, uint len)
        {
            this._controler.ChlNum = 0;
            ModMeDataCfgDtl metadata = new ModMeDataCfgDtl();

            // A finished reply moves to the next channel; once CurrentChl passes LastChlNO it
            // wraps to 0, one more pass is counted in ReadTimes, NewLastTime takes the last saved
            // timestamp, and the history table is saved.
            if (this._readHisDataFinished)
            {
                this._controler.ModReadHis.CurrentChl = this._controler.ModReadHis.CurrentChl + 1;
                ((CommDevice)this._controler).commStatistic.ReceiveNums = 0;
                if (this._controler.LastChlNO + 1 == this._controler.ModReadHis.CurrentChl)
                {
                    this._controler.NewLastTime = this._controler.BreakTime;
                    this._controler.ModReadHis.CurrentChl = 0;
                    this._controler.ReadTimes = this._controler.ReadTimes + 1;
                    // The last pass forces 100 percent, and only at 100 percent is ReadState set
                    // to 1.
                    if (this._controler.ReadTimes == this._controler.TimeNum)
                    {
                        ((CommDevice)this._controler).commStatistic.ReceivePercent = 100;
                    }
                    if (((CommDevice)this._controler).commStatistic.ReceivePercent == 100)
                    {
                        this._controler.ModReadHis.ReadState = 1;
                    }
                    this.saveProc.SaveHisDBTable(this._controler, this._controler.controlerInfo.MeterDBName);
                    this._controler.State = true;
                }
                Assistant.Syslog.Instance.AppLog(Assistant.Syslog.LOG_LEVEL.MESSAGE, "已经读完历史数据。");
                return true;
            }

            // Fixed layout: channel at 5, type at 6, decimals at 7, unit from 8, float limits at
            // 16 and 20, 8-byte ON and OFF texts at 24 and 32, timestamp at 40 to 46, interval
            // bytes at 48 and 49, totals at 50 and 54, samples from 56.
            int bChlNO = data[5];
            int chlType = data[6];
            int digit = data[7];

            //单位            
            int dataIndex = 8;
            int uintBit = dataIndex;
            string unit = string.Empty;
            
            while (dataIndex <= uintBit + 8 && dataIndex >= uintBit)
            {
                if (data[dataIndex] == 0x7f || data[dataIndex] == 0x80
                    || data[dataIndex] == 0x81 || data[dataIndex] == 0x82
                    || data[dataIndex] == 0x83 || data[dataIndex] == 0x84
                    || data[dataIndex] == 0x85)
                {
                    DataRow[] dr = XMLConfig.Instance.dtC3000UnitInfo.Select("UnitCode=" + data[dataIndex].ToString());
                    unit = unit + dr[0].ItemArray[3].ToString();
                    dataIndex++;
                }
                else
                {
                    unit = unit + Encoding.ASCII.GetString(data, dataIndex, 1);
                    if (unit.Contains("\0"))
                    {
                        unit = unit.Substring(0, unit.IndexOf("\0"));
                        dataIndex = dataIndex + uintBit + 8 - dataIndex + 1;
                    }
                    else
                    {
                        dataIndex++;
                    }
                }
            }
            float chlHighLimit = BitConverter.ToSingle(data, 16);
            float chlLowLimit = BitConverter.ToSingle(data, 20);
            string onDesc = Encoding.ASCII.GetString(data, 24, 8);
            if (onDesc.Contains("\0"))
            {
                onDesc = onDesc.Substring(0, onDesc.IndexOf("\0"));
            }

            string offDesc = Encoding.ASCII.GetString(data, 32, 8);
            if (offDesc.Contains("\0"))
            {
                offDesc = offDesc.Substring(0, offDesc.IndexOf("\0"));
            }

            // Byte 46 is multiplied by 125 to give milliseconds, so only values 0 to 7 keep it
            // below 1000 and acceptable to DateTime.
            DateTime time = new DateTime(2000 + data[40], (int)data[41], (int)data[42], (int)data[43], (int)data[44], (int)data[45], data[46] * 125);
            TimeSpan span = this.GetRecSaveTime(data[48], data[49]);

            // The channel info filled here supplies the limits and decimal position that
            // ReadHISFrame16 later uses to scale its samples.
            HISData hisData = this._controler.controlerHISData;
            HISChannelInfo info = hisData.GetHISChanInfo(bChlNO);
            info.ChlHighLimit = chlHighLimit;
            info.ChlLowLimit = chlLowLimit;
            info.ChlType = chlType;
            info.DotPos = digit;
            info.OFFDesc = offDesc;
            info.ONDesc = onDesc;
            info.unit = unit;

            #region 插入配置表
            string strCurrentPath = this._controler.controlerInfo.MeterDBPath.Substring(0, this._controler.controlerInfo.MeterDBPath.Length - (this._controler.controlerInfo.MeterDBName.Length + 4));
            metadata.HisChlNum = bChlNO + 1;
            metadata.RlyChlName = HIS_CHAN_DEFCODE.HIS_CHL + metadata.HisChlNum;
            metadata.Tag = HIS_CHAN_DEFCODE.TAG_CHL + metadata.HisChlNum;
            metadata.Unit = unit;
            if (metadata.Unit.Length == 0)
            {
                metadata.Unit = HIS_CHAN_DEFCODE.UNIT_CHL + metadata.HisChlNum;
            }
            metadata.ChlDesc = HIS_CHAN_DEFCODE.DESC_CHL + metadata.HisChlNum;
            metadata.ChlRangeL = Convert.ToDouble(chlLowLimit.ToString("f" + digit));
            metadata.ChlRangeH = Convert.ToDouble(chlHighLimit.ToString("f" + digit));
            metadata.Decimals = digit;
            metadata.ChlUserInfo = HIS_CHAN_DEFCODE.USER_CHL + metadata.HisChlNum;
            metadata.ChlDescNO = onDesc;
            metadata.ChlDescOFF = offDesc;
            metadata.ChlType = chlType;
            metadata.Check = 1;
            // Channel colors repeat every eight channels, e.g. channel 10 takes COLORS[2].
            int chnNum = bChlNO;
            if (chnNum >= 8)
            {
                chnNum = chnNum - 8;
            }
            metadata.ChlColor = ColorSymbolRotator.COLORS[chnNum].ToArgb().ToString();            
            metadata.MeDataCfgId = BllMeDataCfgMain.Instance().GetMaxID(HIS_DB.GetSqlConn(strCurrentPath + HIS_DB.METER_CONFIG));
            // Config rows are added only before the controller's State is set true at the end of a
            // full pass, and not for the channel ConfigNum already names.
            if (!this._controler.State)
            {
                if (this._controler.ConfigNum != bChlNO + 1)
                {
                    if (!((Bll.Base.MeterCfg.BllMeDataCfgDtl)(BllMeDataCfgDtl.Instance())).AddNoReturn(HIS_DB.GetSqlConn(strCurrentPath + HIS_DB.METER_CONFIG), metadata))
                    {
                        return false;
                    }
                }
            }
            this._controler.ConfigNum = bChlNO + 1;
            #endregion

            int totalNum = BitConverter.ToInt32(data, 50);
            int dataNum = BitConverter.ToInt16(data, 54);
            DateTime beginTime = time;
            string strTime = string.Empty;
            // As in ReadHISFrame64_06: a window without a gap starts one interval after NewLastTime.
            if ((beginTime.ToString("yyyy-MM-dd HH:mm:ss.fff") != (Convert.ToDateTime(this._controler.NewLastTime) + span).ToString("yyyy-MM-dd HH:mm:ss.fff") && this._controler.NewLastTime != null)) //不相等
            {
                // The DEF_VALUE.BREAK_AREA marker is written at NewLastTime itself, not at the new
                // start, e.g. NewLastTime 10:00:00 with a 60 s interval expects 10:01:00, and any
                // other start records the break at 10:00:00.
                hisData.SaveHISData(bChlNO, this._controler.NewLastTime, DEF_VALUE.BREAK_AREA);
            }
            // Each sample is two bytes from offset 56, scaled by CalcRealValue between the channel
            // limits, rounded to its decimals and stamped one span after the previous one.
            for (int i = 0; i < dataNum; i++)
            {  
                //读取遥测帧中的数据保存相应的文件中
                float chlValue = this.CalcRealValue(data, 56 + i * 2, chlHighLimit, chlLowLimit);
                chlValue = (float)Math.Round(chlValue, digit);
                strTime = beginTime.ToString("yyyy-MM-dd HH:mm:ss.fff");
                hisData.SaveHISData(bChlNO, strTime, chlValue);
                beginTime += span;
            }
         
            // LastTime is one interval past the final sample, while BreakTime is the final
            // sample's own stamp, which the finished path copies into NewLastTime for the next gap
            // check.
            this._controler.LastTime = beginTime.ToString();
            this._controler.BreakTime = strTime;
            ((CommDevice)this._controler).commStatistic.TotalNums = totalNum;
            ((CommDevice)this._controler).commStatistic.ReceiveNums = ((CommDevice)this._controler).commStatistic.CurReceiveNums + dataNum;
            ((CommDevice)this._controler).commStatistic.ChlPercent = (float)((CommDevice)this._controler).commStatistic.ReceiveNums / (float)((CommDevice)this._controler).commStatistic.TotalNums;
            ((CommDevice)this._controler).commStatistic.ChlNumPercent = 1f / ((this._controler.LastChlNO + 1f));
            // Overall progress combines channel position, the share of this channel received, the
            // pass count and an initial offset, e.g. 4 channels, channel 1, 50 of 100 samples,
            // TimeNum 2, ReadTimes 0, initPercent 10: chnPercent 0.25 + 0.5 × 0.25 = 0.375,
            // ReceivePercent (0.375 × 0.5 + 0) × 90 + 10 = 26.875.
            float chnPercent = bChlNO / (this._controler.LastChlNO + 1f) + ((CommDevice)this._controler).commStatistic.ChlPercent * ((CommDevice)this._controler).commStatistic.ChlNumPercent;
            ((CommDevice)this._controler).commStatistic.ReceivePercent = (chnPercent * (1f / this._controler.TimeNum) + this._controler.ReadTimes / (float)this._controler.TimeNum) * (float)(100 - this._controler.initPercent) + (float)this._controler.initPercent;
            this._controler.ModReadHis.ChNumber = this._controler.ModReadHis.ChNumber;
            this._controler.ModReadHis.CurrentChl = bChlNO;
            this._controler.ModReadHis.StartTime = beginTime.ToString();
            this._controler.ModReadHis.Percent = ((CommDevice)this._controler).commStatistic.ReceivePercent;
            // ReadState -1 marks a read in progress; it becomes 1 only on the finished path at 100
            // percent, and the config frame inserts rows only while it is 0.
            this._controler.ModReadHis.ReadState = -1;
            this._controler.ModReadHis.RecID = this._controler.ModReadHis.RecID;

            return true;
        }
    }

    /// <summary>
    /// Requests history for one channel and time range with function 0x16 and decodes the samples
    /// using the limits and decimals already stored in the channel info.
    /// </summary>
    public class ReadHISFrame16 : FenreTroFrame
    {
        private SaveProc saveProc = new SaveProc();

        public ReadHISFrame16(Meter meter, int chanNO, DateTime dtBegin, DateTime dtEnd) : base(meter)
        {
            // Nineteen bytes: with no sub-code byte the channel follows the two zero bytes
            // directly, and 17 bytes precede the CRC.
            base._dataSend = new byte[19];
            int index = 0;
            base._dataSend[index++] = (byte)((CommDevice)meter).viewModMeterInfo.RecAddress;
            base._dataSend[index++] = (0x16);
            base._dataSend[index++] = 0x00;
            base._dataSend[index++] = 0x00;

            base._dataSend[index++] = (byte)chanNO;
            base._dataSend[index++] = (byte)(dtBegin.Year - 2000);
            base._dataSend[index++] = (byte)(dtBegin.Month);
            base._dataSend[index++] = (byte)(dtBegin.Day);
            base._dataSend[index++] = (byte)(dtBegin.Hour);
            base._dataSend[index++] = (byte)(dtBegin.Minute);
            base._dataSend[index++] = (byte)(dtBegin.Second);
            base._dataSend[index++] = (byte)(dtEnd.Year - 2000);
            base._dataSend[index++] = (byte)(dtEnd.Month);
            base._dataSend[index++] = (byte)(dtEnd.Day);
            base._dataSend[index++] = (byte)(dtEnd.Hour);
            base._dataSend[index++] = (byte)(dtEnd.Minute);
            base._dataSend[index++] = (byte)(dtEnd.Second);
            base.PacketLength(base._dataSend, index + 2);       //帧长度
            base.AppendCRC(base._dataSend, index);
        }

        protected override bool ParsePrivateData(byte[] data, uint len)
        {
            this._controler.ChlNum = 0;
            HISData hisData = this._controler.controlerHISData;

            // Same channel and pass stepping as ReadHISFrame64_02, but ReceiveNums is reset only
            // on wrap, NewLastTime is not updated, and commStatistic.ReadState is cleared after
            // saving.
            if (this._readHisDataFinished)
            {
                this._controler.ModReadHis.CurrentChl = this._controler.ModReadHis.CurrentChl + 1;
                if (this._controler.LastChlNO + 1 == this._controler.ModReadHis.CurrentChl)
                {
                    this._controler.ModReadHis.CurrentChl = 0;
                    ((CommDevice)this._controler).commStatistic.ReceiveNums = 0;
                    this._controler.ReadTimes = this._controler.ReadTimes + 1;
                    if (this._controler.ReadTimes == this._controler.TimeNum)
                    {
                        ((CommDevice)this._controler).commStatistic.ReceivePercent = 100;
                    }
                    if (((CommDevice)this._controler).commStatistic.ReceivePercent == 100)
                    {
                        this._controler.ModReadHis.ReadState = 1;
                    }
                    this.saveProc.SaveHisDBTable(this._controler, this._controler.controlerInfo.MeterDBName);
                    this._controler.State = true;
                    ((CommDevice)this._controler).commStatistic.ReadState = false;
                }
                Assistant.Syslog.Instance.AppLog(Assistant.Syslog.LOG_LEVEL.MESSAGE, "已经读完历史数据。");
                return true;
            }

            // Reply layout: channel at 4, six-byte timestamp without milliseconds at 5, interval
            // code at 11, 16-bit record count at 12, records from 14.
            int bChlNO = data[4];
            DateTime time = new DateTime(2000 + data[5], (int)data[6], (int)data[7], (int)data[8], (int)data[9], (int)data[10]);
            int chlTimeSpan = data[11];
            int recordNum = BitConverter.ToInt16(data, 12);
            // An empty reply counts as complete and sets progress to 100 percent.
            if (recordNum == 0)
            {
                ((CommDevice)this._controler).commStatistic.ReceivePercent = 100;
            }
            DateTime beginTime = time;
            string strTime = string.Empty;
            ((CommDevice)this._controler).commStatistic.ReceiveNums = ((CommDevice)this._controler).commStatistic.CurReceiveNums + recordNum;

            Syslog.Instance.DumpLog(Syslog.LOG_LEVEL.DETAIL, "本次" + recordNum);
            
            for (int i = 0; i < recordNum; i++)
            {
                float chlValue;
                // The decoder depends on the controller: analogForm 0 uses CalcRealValue,
                // otherwise one-byte records use CalcRealValue2, a typeDesc containing "5000" uses
                // CalcRealValue1, and the rest use CalcRealValueNew; records are hisDataLen bytes
                // apart in every case.
                if (this._controler.generalInfo.analogForm == 0)//表示数据长度为2-----s16格式数据
                {                    
                    chlValue = this.CalcRealValue(data, 14 + i * this._controler.generalInfo.hisDataLen, this._controler.controlerHISData.GetHISChanInfo(bChlNO).ChlHighLimit, this._controler.controlerHISData.GetHISChanInfo(bChlNO).ChlLowLimit);
                }
                else if (this._controler.generalInfo.hisDataLen == 1)   //表示数据长度为1，固定表示的类型只有8
                {
                    chlValue = this.CalcRealValue2(data, 14 + i * this._controler.generalInfo.hisDataLen, this._controler.controlerHISData.GetHISChanInfo(bChlNO).ChlHighLimit, this._controler.controlerHISData.GetHISChanInfo(bChlNO).ChlLowLimit);
                }
                else if (this._controler.generalInfo.typeDesc.Contains("5000"))
                {
                    chlValue = this.CalcRealValue1(data, 14 + i * this._controler.generalInfo.hisDataLen, this._controler.controlerHISData.GetHISChanInfo(bChlNO).ChlHighLimit, this._controler.controlerHISData.GetHISChanInfo(bChlNO).ChlLowLimit);
                }
                else
                {
                    chlValue = this.CalcRealValueNew(data, 14 + i * this._controler.generalInfo.hisDataLen, this._controler.controlerHISData.GetHISChanInfo(bChlNO).ChlHighLimit, this._controler.controlerHISData.GetHISChanInfo(bChlNO).ChlLowLimit);
                }
                chlValue = (float)Math.Round(chlValue, this._controler.controlerHISData.GetHISChanInfo(bChlNO).DotPos);
                strTime = beginTime.ToString("yyyy-MM-dd HH:mm:ss.fff");
                hisData.SaveHISData(bChlNO, strTime, chlValue);
                // The interval code is looked up in dtTimeInfo and its fourth column read as
                // seconds, so each record's stamp is the previous one plus that many seconds; the
                // lookup gives the same value on every pass.
                DataRow[] dataRow = XMLConfig.Instance.dtTimeInfo.Select("TimeCode=" + chlTimeSpan);
                int span = Convert.ToInt32(dataRow[0].ItemArray[3]);
                beginTime = beginTime.AddSeconds(span);
            }

            this._controler.LastTime = beginTime.ToString();
            this._controler.BreakTime = strTime;

            // Progress is updated only when TotalNums is nonzero, e.g. 30 of 120 received with
            // TimeNum 4, ReadTimes 1 and initPercent 20 gives (0.25 × 0.25 + 0.25) × 80 + 20 = 45.
            if (((CommDevice)this._controler).commStatistic.TotalNums != 0)
            {
                float dcount = (float)((CommDevice)this._controler).commStatistic.ReceiveNums / (float)((CommDevice)this._controler).commStatistic.TotalNums;
                ((CommDevice)this._controler).commStatistic.ReceivePercent = (dcount * (1f / (float)this._controler.TimeNum) + (float)this._controler.ReadTimes / (float)this._controler.TimeNum) * (float)(100 - this._controler.initPercent) + (float)this._controler.initPercent;
                Syslog.Instance.DumpLog(Syslog.LOG_LEVEL.DETAIL, "本次百分比" + dcount + "    " + this._controler.ReadTimes);
                Syslog.Instance.DumpLog(Syslog.LOG_LEVEL.DETAIL, "本次百分比" + ((CommDevice)this._controler).commStatistic.ReceivePercent);
                Syslog.Instance.DumpLog(Syslog.LOG_LEVEL.DETAIL, "本次读取个数" + ((CommDevice)this._controler).commStatistic.ReceiveNums);
            }
            this._controler.ModReadHis.ChNumber = this._controler.ModReadHis.ChNumber;
            this._controler.ModReadHis.CurrentChl = bChlNO;
            this._controler.ModReadHis.StartTime = beginTime.ToString();
            this._controler.ModReadHis.Percent = ((CommDevice)this._controler).commStatistic.ReceivePercent;
            this._controler.ModReadHis.ReadState = -1;
            this._controler.ModReadHis.RecID = this._controler.ModReadHis.RecID;
            return true;
        }
    }

    /// <summary>
    /// Pages through the alarm list one data block at a time, saving each alarm record until the
    /// device answers with block marker 0xFF.
    /// </summary>
    public class ReadAlarmListFrame32 : FenreTroFrame
    {
        private SaveProc saveProc = new SaveProc();

        public ReadAlarmListFrame32(Meter meter, int dataBlock) : base(meter)
        {
            // Seven bytes: address, function 50, literal bytes 1 and 0, and the block number, then
            // the CRC; PacketLength is not called for this frame.
            int index = 0;
            base._dataSend = new byte[7];
            base._dataSend[index++] = (byte)((CommDevice)meter).viewModMeterInfo.RecAddress;
            base._dataSend[index++] = (byte)(50);
            base._dataSend[index++] = 1;
            base._dataSend[index++] = 0;
            base._dataSend[index++] = (byte)dataBlock;
            base.AppendCRC(base._dataSend, index);
        }

        protected override bool ParsePrivateData(byte[] data, uint len)
        {
            DateTime time = this._ReadTime;
            DateTime time2;
            int dataIndex = 0;
            // Header: mask, device type, two-byte model, then a block byte where 0xFF means no
            // more data.
            int controlMask = data[dataIndex++];
            int devType = data[dataIndex++];
            int devModel = BitConverter.ToInt16(data, dataIndex);
            dataIndex += 2;
            int chlValid = data[dataIndex++];

            if (chlValid != 0xFF)
            {
                // The count byte is followed by two bytes that are skipped before the records.
                int chlNum = data[dataIndex++];
                dataIndex += 2;

                // Each record is 30 bytes: a 16-byte UTF-16 tag (eight characters, cut at the
                // first NUL), an alarm-type bit byte, a cancel-reason byte, a six-byte alarm time
                // and a six-byte cancel time.
                for (int i = 0; i < chlNum; i++)
                {
                    ModAlarmInfo alarmInfo = new ModAlarmInfo();
                    string tag = Encoding.Unicode.GetString(data, dataIndex, 16);
                    if (tag.Contains("\0"))
                    {
                        tag = tag.Substring(0, tag.IndexOf('\0'));
                    }
                    dataIndex += 16;
                    ModAlarmInfo.Alarm_Type alarmType = (ModAlarmInfo.Alarm_Type)GetAlarmType(FenreTroFrame.GetBitInByte(data[dataIndex], 0), FenreTroFrame.GetBitInByte(data[dataIndex], 1), FenreTroFrame.GetBitInByte(data[dataIndex], 2), FenreTroFrame.GetBitInByte(data[dataIndex], 3), FenreTroFrame.GetBitInByte(data[dataIndex], 4), FenreTroFrame.GetBitInByte(data[dataIndex], 5), FenreTroFrame.GetBitInByte(data[dataIndex], 6), FenreTroFrame.GetBitInByte(data[dataIndex], 7));
                    dataIndex++;
                    int cancelAlarmSendReason = data[dataIndex];
                    ModAlarmInfo.CancelAlarm_Type cancelAlarmType = (ModAlarmInfo.CancelAlarm_Type)data[dataIndex++];
                    DateTime time3 = this.ParseDateTime(data, dataIndex);
                    dataIndex += 6;
                    // For cancel reasons 0 and 2 the cancel-time bytes are skipped and
                    // DateTime.MinValue is stored, which formats as "0001/01/01 00:00:00".
                    if ((cancelAlarmSendReason == 2) || (cancelAlarmSendReason == 0))
                    {
                        time2 = DateTime.MinValue;
                        dataIndex += 6;
                    }
                    else
                    {
                        time2 = this.ParseDateTime(data, dataIndex);
                        dataIndex += 6;
                    }
                    alarmInfo.tag = tag;
                    alarmInfo.alarmType = alarmType;
                    alarmInfo.cancelAlarmType = cancelAlarmType;
                    alarmInfo.alarmTime = time3.ToString("yyyy/MM/dd HH:mm:ss", DateTimeFormatInfo.InvariantInfo);
                    alarmInfo.cancelAlarmTime = time2.ToString("yyyy/MM/dd HH:mm:ss", DateTimeFormatInfo.InvariantInfo);
                    this.saveProc.SaveAlarmInfoData(this._controler, this._controler.controlerInfo.AlarmMeterDBName, alarmInfo);
                }
            }
            else
            {
                // AlarmState makes the end marker count toward ReadFinishNum only once, however
                // many 0xFF replies arrive.
                if (!((CommDevice)this._controler).commStatistic.AlarmState)
                {
                    ((CommDevice)this._controler).commStatistic.ReadFinishNum++;
                    ((CommDevice)this._controler).commStatistic.AlarmState = true;
                }
            }
            // A real block is remembered in OpeDataBlock and the next request is block + 1; after
            // 0xFF the request moves to OpeDataBlock + 2, e.g. OpeDataBlock 3 gives
            // UpdateDataBlock(5, ...).
            if (chlValid != 0xFF)
            {
                this._controler.OpeDataBlock = chlValid;
            }
            else
            {
                chlValid = this._controler.OpeDataBlock + 1;
            }
            base.UpdateDataBlock(chlValid + 1, time, 4);
            return true;
        }

        /// <summary>
        /// Bits 0 to 2 are matched first: 000 gives 0, 101 gives 1, 011 gives 2, 100 gives 3, 010
        /// gives 4; only patterns 001, 110 and 111 go on to bits 3 to 6, giving 5 to 8 for the
        /// lowest set one, else -1; bit 7 is ignored. E.g. 0x05 gives 1, 0x0C gives 5, 0x08 gives
        /// 0.
        /// </summary>
        private int GetAlarmType(int bit0, int bit1, int bit2, int bit3, int bit4, int bit5, int bit6, int bit7)
        {
            if (((bit0 == 0) && (bit1 == 0)) && (bit2 == 0))
            {
                return 0;
            }
            if (((bit0 == 1) && (bit1 == 0)) && (bit2 == 1))
            {
                return 1;
            }
            if (((bit0 == 0) && (bit1 == 1)) && (bit2 == 1))
            {
                return 2;
            }
            if (((bit0 == 1) && (bit1 == 0)) && (bit2 == 0))
            {
                return 3;
            }
            if (((bit0 == 0) && (bit1 == 1)) && (bit2 == 0))
            {
                return 4;
            }
            if (bit3 == 1)
            {
                return 5;
            }
            if (bit4 == 1)
            {
                return 6;
            }
            if (bit5 == 1)
            {
                return 7;
            }
            if (bit6 == 1)
            {
                return 8;
            }
            return -1;
        }
    }

    /// <summary>
    /// Pages through monthly cumulation records for one channel and saves each as a MONTH report,
    /// using the same 0xFF block paging as the alarm list.
    /// </summary>
    public class ReadCumulationMonthFrame1A : FenreTroFrame
    {
        private SaveProc saveProc = new SaveProc();

        public ReadCumulationMonthFrame1A(Meter meter, int chanNO, int dataBlock) : base(meter)
        {
            // Eight bytes: address, function 26, literal bytes 2 and 0, channel and block, then
            // the CRC.
            int index = 0;
            base._dataSend = new byte[8];
            base._dataSend[index++] = (byte)((CommDevice)meter).viewModMeterInfo.RecAddress;
            base._dataSend[index++] = (byte)(26);
            base._dataSend[index++] = 2;
            base._dataSend[index++] = 0;
            base._dataSend[index++] = (byte)chanNO;
            base._dataSend[index++] = (byte)dataBlock;
            base.AppendCRC(base._dataSend, index);
        }

        protected override bool ParsePrivateData(byte[] data, uint len)
        {
            DateTime time = this._ReadTime;
            int dataIndex = 0;
            int controlMask = data[dataIndex++];
            int devType = data[dataIndex++];
            int devModel = BitConverter.ToInt16(data, dataIndex);
            dataIndex += 2;
            // This header has a channel-type byte before the block byte, and the saved channel
            // number is that type plus one.
            int chlType = data[dataIndex++];
            int chlValid = data[dataIndex++];

            if (chlValid != 0xFF)
            {
                int chlNum = data[dataIndex++];
                dataIndex++;
                // Each record is 16 bytes: report type, one skipped byte, six-byte time, then two
                // 32-bit integers combined as p + n × 0.00001, e.g. p 12 and n 34567 give
                // 12.34567.
                for (int i = 0; i < chlNum; i++)
                {
                    ModCumulateReport report = new ModCumulateReport();
                    ModCumulateReport.Report_Type type = (ModCumulateReport.Report_Type)data[dataIndex++];
                    dataIndex++;
                    DateTime reportTime = this.ParseDateTime(data, dataIndex);
                    dataIndex += 6;
                    int p = BitConverter.ToInt32(data, dataIndex);
                    dataIndex += 4;
                    int n = BitConverter.ToInt32(data, dataIndex);
                    dataIndex += 4;
                    report.chanNO = chlType + 1;
                    report.reportTime = reportTime;
                    report.reportValue = ((double)p) + (((double)n) * 0.00001);
                    report.reportType = type;
                    report.reportKind = ModCumulateReport.Report_Kind.MONTH;
                    this.saveProc.SaveCumulateHourData(this._controler, this._controler.controlerInfo.CumulationMeterDBName, report);
                }
            }
            else
            {
                if (!((CommDevice)this._controler).commStatistic.CumulationMonthState)
                {
                    ((CommDevice)this._controler).commStatistic.ReadFinishNum++;
                    // ReadFinishNum grows on each end marker until one arrives for channel type 2,
                    // which sets CumulationMonthState and stops further counting.
                    if (chlType == 2)
                    {
                        ((CommDevice)this._controler).commStatistic.CumulationMonthState = true;
                    }
                }
            }
            // As in the alarm list, a real block is stored in OpeDataBlock, and 0xFF moves the
            // next request to OpeDataBlock + 2.
            if (chlValid != 0xFF)
            {
                this._controler.OpeDataBlock = chlValid;
            }
            else
            {
                chlValid = this._controler.OpeDataBlock + 1;
            }
            base.UpdateDataBlock(chlValid + 1, time, 5);
            return true;
        }
    }
}
