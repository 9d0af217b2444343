/*
 * Reads the history records of one channel between two times, and stores both the channel's
 * configuration and its values. The request holds the address, command 100, a length filled in by
 * PacketLength, subcommand 6, the channel, and begin and end times. Each reply carries the channel
 * settings, the first record time, the record interval and a batch of records. Records are
 * converted, rounded, stamped with times spaced by the interval, and saved through HISData.
 * Controller fields such as CurrentChl, NewLastTime, BreakTime, ReadTimes and the commStatistic
 * counters carry state across replies and channels. They also drive the progress percentage, and
 * at the end they trigger the save of the HIS table.
 */
using System;
using System.Text;
using Device;
using Assistant;
using Model.DB.MeterCfg;
using Model.DB;
using General;
using ZedGraph;
using Bll.MeterCfg;
using Model.Meter;
using CommProc;


namespace Protocol.Fenretro
{
    public class ReadHISFrame64_06 : FenreTroFrame
    {
        SaveProc saveProc = new SaveProc();
        public ReadHISFrame64_06(Device.Meter meter, int chanNO, DateTime dtBegin, DateTime dtEnd)
            : base(meter)
        {
            // Bytes 2–3 are left zero so PacketLength can fill them. The begin and end times each
            // take six bytes, with the year sent as an offset from 2000.
            _dataSend = new byte[20];
            int num = 0;
            _dataSend[num++] = (byte)((General.CommDevice)meter).viewModMeterInfo.RecAddress;
            _dataSend[num++] = 100;
            _dataSend[num++] = 0X00;
            _dataSend[num++] = 0X00;
            _dataSend[num++] = 6;
            _dataSend[num++] = (byte)chanNO;
            _dataSend[num++] = (byte)(dtBegin.Year - 2000);
            _dataSend[num++] = (byte)dtBegin.Month;
            _dataSend[num++] = (byte)dtBegin.Day;
            _dataSend[num++] = (byte)dtBegin.Hour;
            _dataSend[num++] = (byte)dtBegin.Minute;
            _dataSend[num++] = (byte)dtBegin.Second;
            _dataSend[num++] = (byte)(dtEnd.Year - 2000);
            _dataSend[num++] = (byte)dtEnd.Month;
            _dataSend[num++] = (byte)dtEnd.Day;
            _dataSend[num++] = (byte)dtEnd.Hour;
            _dataSend[num++] = (byte)dtEnd.Minute;
            _dataSend[num++] = (byte)dtEnd.Second;

            // When the previous ChlOut was 3, HisChlNum is set to chanNO - 1. ChlOut then records
            // the channel just requested.
            if (meter.ChlOut == 3)
            {
                meter.HisChlNum = chanNO - 1;
            }
            meter.ChlOut = chanNO;
            // PacketLength receives num + 2, which is the full array length of 20.
            PacketLength(_dataSend, num + 2);
            AppendCRC(_dataSend, num);
        }

        protected override bool ParsePrivateData(byte[] data, uint len)
        {
            // ChlNum is reset to 0 on every reply.
            _controler.ChlNum = 0;

            float lowvalue = 0.0f;
            float percent = 0;
            ModMeDataCfgDtl meDataCfgDtl = new ModMeDataCfgDtl();
            // A finished read moves on to the next channel. When CurrentChl passes LastChlNO,
            // every channel of the window is done. For example, with LastChlNO 3, finishing
            // channel 3 makes CurrentChl 4. That case carries BreakTime into NewLastTime, restarts
            // at channel 0, counts the window and saves the HIS table.
            if (_readHisDataFinished)
            {
                ((General.CommDevice)_controler).ModReadHis.CurrentChl++;
                ((General.CommDevice)_controler).commStatistic.ReceiveNums = 0;
                if (_controler.LastChlNO + 1 == _controler.ModReadHis.CurrentChl)
                {
                    _controler.NewLastTime = _controler.BreakTime;
                    _controler.ModReadHis.CurrentChl = 0;
                    _controler.ReadTimes++;
                    // After the last of TimeNum windows, progress is forced to 100, which sets
                    // ReadState to 1.
                    if (_controler.ReadTimes == _controler.TimeNum)
                    {
                        ((General.CommDevice)_controler).commStatistic.ReceivePercent = 100;
                    }
                    if (((General.CommDevice)_controler).commStatistic.ReceivePercent == 100)
                    {
                        _controler.ModReadHis.ReadState = 1;
                    }
                    saveProc.SaveHisDBTable(_controler, ((General.CommDevice)_controler).controlerInfo.MeterDBName);
                    _controler.State = true;
                }
                Syslog.Instance.AppLog(Syslog.LOG_LEVEL.INFO, "已经读完历史数据。");
                return true;
            }

            // Reply layout: byte 5 is the channel, 6 the type and 7 the decimal places. Tag and
            // unit are 8 UTF-16 characters each at bytes 8 and 24. The high and low floats are at
            // 40 and 44, and the ON and OFF texts at 48 and 64. The start time is at 80–86, the
            // interval at 88–89, counts at 90 and 94, and the records start at 96.
            int chl = data[5];
            int chlType = data[6];
            int dotpos = data[7];
            string tag = Encoding.Unicode.GetString(data, 8, 16);

            if (tag.Contains("\0"))
                tag = tag.Substring(0, tag.IndexOf('\0'));
            string unit = Encoding.Unicode.GetString(data, 24, 16);

            if (unit.Contains("\0"))
                unit = unit.Substring(0, unit.IndexOf('\0'));
            float high = BitConverter.ToSingle(data, 40);
            lowvalue = BitConverter.ToSingle(data, 44);
            string descON = Encoding.Unicode.GetString(data, 48, 16);
            if (descON.Contains("\0"))
                descON = descON.Substring(0, descON.IndexOf('\0'));
            string descOFF = Encoding.Unicode.GetString(data, 64, 16);
            if (descOFF.Contains("\0"))
                descOFF = descOFF.Substring(0, descOFF.IndexOf('\0'));

            // Byte 86 counts 125 ms steps, so 4 gives 500 ms. Values above 7 go past 999 ms and
            // make the DateTime constructor throw.
            DateTime dt = new DateTime(2000 + data[80], data[81], data[82], data[83], data[84], data[85], data[86] * 125);
            _controler.ModReadHis.StartTime = dt.ToString();

            // tspan is the spacing between consecutive records, taken from bytes 88 and 89.
            TimeSpan tspan = GetRecSaveTime(data[88], data[89]);

            // Rounds the range to dotpos places by formatting and parsing. For example, 99.99998
            // with dotpos 2 becomes 100.
            high = float.Parse(high.ToString("f" + dotpos));
            lowvalue = float.Parse(lowvalue.ToString("f" + dotpos));

            // Without HIS data on the controller the reply is accepted and nothing is stored.
            if (_controler.controlerHISData != null)
            {
                Model.Meter.HISData hisData = _controler.controlerHISData;
                Model.Meter.HISChannelInfo hisChannelInfo = hisData.GetHISChanInfo(chl);
                hisChannelInfo.ChlHighLimit = high;
                hisChannelInfo.ChlLowLimit = lowvalue;
                hisChannelInfo.ChlType = chlType;
                hisChannelInfo.DotPos = dotpos;
                hisChannelInfo.OFFDesc = descOFF;
                hisChannelInfo.ONDesc = descON;
                hisChannelInfo.tag = tag;
                hisChannelInfo.unit = unit;

                int totolDataState = BitConverter.ToInt32(data, 90);//总数据个数
                ((General.CommDevice)_controler).commStatistic.TotalNums = totolDataState;
                Syslog.Instance.DumpLog(Syslog.LOG_LEVEL.DEBUG, "数据总个数" + ((General.CommDevice)_controler).commStatistic.TotalNums);

                int receiveNums = BitConverter.ToInt16(data, 94);//本通道本次接收的总数据个数
                // Every record must fit in len. long keeps the product from overflowing. For
                // example, 50 records of 4 bytes need len of at least 296.
                if (96 + (long)receiveNums * _controler.generalInfo.hisDataLen > len)
                    return false;
                string folderName = (_controler.controlerInfo.MeterDBPath).Substring
                                    (0, _controler.controlerInfo.MeterDBPath.Length - (_controler.controlerInfo.MeterDBName.Length + 4));
                meDataCfgDtl.HisChlNum = chl + 1;
                meDataCfgDtl.RlyChlName = HIS_CHAN_DEFCODE.HIS_CHL + meDataCfgDtl.HisChlNum;
                meDataCfgDtl.Tag = tag;
                meDataCfgDtl.Unit = unit;
                if (meDataCfgDtl.Unit.Length == 0)
                {
                    meDataCfgDtl.Unit = HIS_CHAN_DEFCODE.UNIT_CHL + meDataCfgDtl.HisChlNum;
                }
                meDataCfgDtl.ChlDesc = HIS_CHAN_DEFCODE.DESC_CHL + meDataCfgDtl.HisChlNum;
                meDataCfgDtl.ChlRangeL = Convert.ToDouble(lowvalue.ToString("f" + dotpos));
                meDataCfgDtl.ChlRangeH = Convert.ToDouble(high.ToString("f" + dotpos));
                meDataCfgDtl.Decimals = dotpos;
                meDataCfgDtl.ChlUserInfo = HIS_CHAN_DEFCODE.USER_CHL + meDataCfgDtl.HisChlNum;
                meDataCfgDtl.ChlDescNO = descON;
                meDataCfgDtl.ChlDescOFF = descOFF;
                meDataCfgDtl.ChlType = chlType;
                meDataCfgDtl.Check = 1;
                int colorIndex = chl;
                while (colorIndex >= 8)
                {
                    colorIndex -= 8;
                }
                meDataCfgDtl.ChlColor = ColorSymbolRotator.COLORS[colorIndex].ToArgb().ToString();
                meDataCfgDtl.MeDataCfgId = BllMeDataCfgMain.Instance().GetMaxID(HIS_DB.GetSqlConn(folderName + HIS_DB.METER_CONFIG));
                // One channel's data spans many replies. ConfigNum makes sure its config row is
                // inserted only once, and no rows are inserted once State is set.
                if (!_controler.State)
                {
                    if (_controler.ConfigNum != chl + 1)
                    {
                        if (!BllMeDataCfgDtl.Instance().AddNoReturn(HIS_DB.GetSqlConn(folderName + HIS_DB.METER_CONFIG), meDataCfgDtl))
                            return false;
                    }
                }

                _controler.ConfigNum = chl + 1;
                DateTime recTime = dt;
                string tmresp = System.String.Empty;

                // NewLastTime is the last record of the previous window; a window that goes on
                // without a gap starts one record interval after it.
                if (recTime.ToString("yyyy-MM-dd HH:mm:ss.fff") != (Convert.ToDateTime(_controler.NewLastTime) + tspan).ToString("yyyy-MM-dd HH:mm:ss.fff") && _controler.NewLastTime != null)
                {
                    // A gap is recorded by saving a BREAK_AREA value at the previous window's last
                    // record time.
                    hisData.SaveHISData(chl, _controler.NewLastTime, DEF_VALUE.BREAK_AREA);
                }

                // Record i starts at 96 + i * hisDataLen. It is decoded with the R3000 formula
                // when analogForm is 0 and with the newer one otherwise, both scaled by the high
                // and low range.
                for (int i = 0; i < receiveNums; i++)
                {
                    if (_controler.generalInfo.analogForm == 0) //R3000格式
                    {
                        percent = CalcRealValue(data, 96 + i * _controler.generalInfo.hisDataLen, high, lowvalue);
                    }
                    else
                    {
                        percent = CalcRealValueNew(data, 96 + i * _controler.generalInfo.hisDataLen, high, lowvalue);
                    }
                    percent = (float)Math.Round(percent, dotpos);
                    tmresp = recTime.ToString("yyyy-MM-dd HH:mm:ss.fff");

                    hisData.SaveHISData(chl, tmresp, percent);
                    // Record times step by tspan. A start of 10:00:00.000 with a 1 s interval and
                    // 3 records gives :00, :01 and :02. LastTime becomes :03 and BreakTime :02.
                    recTime = recTime + tspan;
                }

                // BreakTime holds the last stamp written and becomes NewLastTime when the window
                // ends, so the next window's gap check compares against it. With zero records it
                // is left empty.
                _controler.LastTime = recTime.ToString();
                _controler.BreakTime = tmresp;

                _controler.ModReadHis.ChNumber = _controler.ModReadHis.ChNumber;
                _controler.ModReadHis.CurrentChl = chl;

                _controler.ModReadHis.Percent = ((General.CommDevice)_controler).commStatistic.ReceivePercent;
                // ReadState -1 marks a read in progress.
                _controler.ModReadHis.ReadState = -1;
                _controler.ModReadHis.RecID = _controler.ModReadHis.RecID;

                ((General.CommDevice)_controler).commStatistic.ReceiveNums = ((General.CommDevice)_controler).commStatistic.CurReceiveNums + receiveNums;
                ((General.CommDevice)_controler).commStatistic.ChlPercent = (float)((General.CommDevice)_controler).commStatistic.ReceiveNums / (float)((General.CommDevice)_controler).commStatistic.TotalNums;
                ((General.CommDevice)_controler).commStatistic.ChlNumPercent = 1f / (_controler.LastChlNO + 1);
                // Progress runs across channels and windows: temppercent = chl / channels +
                // (received / total) / channels. The result is then scaled into the range from
                // initPercent to 100. For example, with 4 channels, chl 1, half received, TimeNum
                // 2, ReadTimes 0 and initPercent 10, the result is 0.375 → 26.875.
                float temppercent = chl / (float)(_controler.LastChlNO + 1) + ((General.CommDevice)_controler).commStatistic.ChlPercent * ((General.CommDevice)_controler).commStatistic.ChlNumPercent;
                ((General.CommDevice)_controler).commStatistic.ReceivePercent = (temppercent * (1 / (float)_controler.TimeNum) + (float)_controler.ReadTimes / (float)_controler.TimeNum) * (float)(100 - _controler.initPercent) + (float)_controler.initPercent;

                Syslog.Instance.DumpLog(Syslog.LOG_LEVEL.DEBUG, "本次读取数据个数" + receiveNums);
                Syslog.Instance.DumpLog(Syslog.LOG_LEVEL.DEBUG, "本次百分比" + temppercent + "    " + _controler.ReadTimes);
                Syslog.Instance.DumpLog(Syslog.LOG_LEVEL.DEBUG, "本次百分比" + ((General.CommDevice)_controler).commStatistic.ReceivePercent);
                Syslog.Instance.DumpLog(Syslog.LOG_LEVEL.DEBUG, "本次读取个数" + ((General.CommDevice)_controler).commStatistic.ReceiveNums);
            }

            // A reply without HIS data on the controller also returns true, although nothing was
            // stored.
            return true;
        }
    }
}
