/*
 * Reads continuous history for one channel with function 0x64 and sub-function 0x04, on the same
 * pattern as frame 18, but with a different header and different progress handling. A data reply
 * carries an 18-byte header that includes milliseconds and a two-byte interval decoded by
 * GetRecSaveTime, followed by the samples. Progress is computed after the samples are saved and
 * counts finished channels as well as samples. At the end of each channel ReceiveNums is cleared,
 * and at the end of a pass NewLastTime takes the last sample time (BreakTime). LastTime, BreakTime
 * and StartTime carry the position between replies.
 */
using System;
using CommProc;
using General;
using Device;
using Model.Meter;
using Assistant;
using Bll.ProjectCfg;
using Model.DB;
using Model.DB.ProjectCfg;

namespace Protocol.Fenretro
{
    /// <summary>
    /// 读某个时刻的历史数据——某通道
    /// </summary>
    public class ReadHISContinueFrame64_04 : FenreTroFrame
    {
        SaveProc saveProc = new SaveProc();
        public ReadHISContinueFrame64_04(Device.Meter meter, int chanNO, int reSend)
            : base(meter)
        {
            // The frame holds address, 0x64, two length bytes, sub-function, channel, resend flag
            // and two CRC bytes, 9 in all.
            _dataSend = new byte[9];
            int idx = 0;
            _dataSend[idx++] = (byte)meter.viewModMeterInfo.RecAddress;
            _dataSend[idx++] = 0x64; //功能码
            _dataSend[idx++] = 0x00;
            _dataSend[idx++] = 0x00;
            _dataSend[idx++] = 0x04; //子功能码
            _dataSend[idx++] = (byte)chanNO;
            //////////////////是否补召///////////////
            if (reSend == 0)
            {
                _dataSend[idx++] = 0x00;
            }
            else
            {
                _dataSend[idx++] = 0x02;
            }
            PacketLength(_dataSend, idx + 2);
            AppendCRC(_dataSend, idx);//校验
        }

        protected override bool ParsePrivateData(byte[] data, uint len)
        {
            //读取结束
            if (_readHisDataFinished)
            {
                _controler.ModReadHis.CurrentChl += 1;

                // Unlike frame 18, the count is cleared after every channel, not only after a full
                // pass.
                _controler.commStatistic.ReceiveNums = 0;
                if ((_controler.LastChlNO + 1) == _controler.ModReadHis.CurrentChl)
                {
                    _controler.NewLastTime = _controler.BreakTime;
                    _controler.ModReadHis.CurrentChl = 0;
                    _controler.ReadTimes += 1;
                    if (_controler.ReadTimes == _controler.TimeNum)
                        _controler.commStatistic.ReceivePercent = 100;
                    if (_controler.commStatistic.ReceivePercent == 100)
                    {
                        //计算结束
                        _controler.ModReadHis.ReadState = 1;
                    }
                    //保存数据
                    saveProc.SaveHisDBTable(_controler, _controler.controlerInfo.MeterDBName);
                    _controler.State = true;
                }
                Syslog.Instance.AppLog(Syslog.LOG_LEVEL.INFO, "已经读完历史数据。");
                return true;
            }
            if (data == null || data.Length < 18)
            {
                return false;
            }
            // Byte 5 is the channel, bytes 6-11 are the date and time, byte 12 counts 125 ms
            // units, byte 13 is skipped, bytes 14-15 are the interval and bytes 16-17 are the
            // sample count. For example, byte 12 = 4 gives 500 ms; a value of 8 or more gives 1000
            // ms or more and makes the constructor throw.
            int Chl = data[5]; //通道
            HISData HisData = _controler.controlerHISData;
            HISChannelInfo Info = HisData.GetHISChanInfo(Chl);
            DateTime RecTime = new DateTime(2000 + data[6], data[7], data[8], data[9], data[10], data[11], data[12] * 125);
            TimeSpan TimeInterval = GetRecSaveTime(data[14], data[15]);
            int ChlNum = BitConverter.ToInt16(data, 16);//数据个数
            if (ChlNum < 0 || 18 + ChlNum * _controler.generalInfo.hisDataLen > data.Length)
            {
                return false;
            }
            string dataStr = string.Empty;
            DateTime DBTime = RecTime;
            //第一次和上一次读到的数据时间相同时，不保存，因为格式化历史数据库时增加了，出现重复数据
            if (RecTime.ToString("yyyy-MM-dd HH:mm:ss.fff") != System.Convert.ToDateTime(_controler.LastTime).ToString("yyyy-MM-dd HH:mm:ss.fff"))
            {
                // A gap marker is stored at the previous last-sample time when this reply does not
                // continue from LastTime.
                HisData.SaveHISData(Chl, _controler.BreakTime, DEF_VALUE.BREAK_AREA);
            }
            for (int i = 0; i < ChlNum; i++)
            {
                float data_f;
                // Only two conversions apply here: CalcRealValue for analogForm 0, otherwise
                // CalcRealValueNew. Sample i starts at byte 18 + i × hisDataLen.
                if (_controler.generalInfo.analogForm == 0)
                {
                    data_f = CalcRealValue(data, 18 + i * _controler.generalInfo.hisDataLen, Info.ChlHighLimit, Info.ChlLowLimit);
                }
                else
                {
                    data_f = CalcRealValueNew(data, 18 + i * _controler.generalInfo.hisDataLen, Info.ChlHighLimit, Info.ChlLowLimit);
                }
                data_f = (float)System.Math.Round(data_f, HisData.GetHISChanInfo(Chl).DotPos);
                dataStr = DBTime.ToString("yyyy-MM-dd HH:mm:ss.fff");
                HisData.SaveHISData(Chl, dataStr, data_f);
                // StartTime follows each saved sample, so it ends as the time of the last one.
                _controler.ModReadHis.StartTime = DBTime.ToString();
                DBTime += TimeInterval;
            }
            _controler.LastTime = DBTime.ToString();
            _controler.BreakTime = dataStr;
            _controler.ModReadHis.ChNumber = _controler.ModReadHis.ChNumber;
            _controler.ModReadHis.CurrentChl = Chl;
            _controler.ModReadHis.Percent = _controler.commStatistic.ReceivePercent;
            _controler.ModReadHis.RecID = _controler.ModReadHis.RecID;
            _controler.commStatistic.ReceiveNums = _controler.commStatistic.CurReceiveNums + ChlNum;
            // Division is done in float, so a TotalNums of 0 yields infinity or NaN rather than an
            // exception.
            _controler.commStatistic.ChlPercent = _controler.commStatistic.ReceiveNums / (float)_controler.commStatistic.TotalNums;
            // Finished channels count as whole fractions of the pass, and the current channel adds
            // its sample share weighted by ChlNumPercent. For example, LastChlNO 3, Chl 1,
            // ChlPercent 0.5 and ChlNumPercent 0.25 give 0.25 + 0.125 = 0.375. With TimeNum 1,
            // ReadTimes 0 and initPercent 10 this becomes 0.375 × 90 + 10 = 43.75.
            float ReadPercent = Chl / (_controler.LastChlNO + 1f) + _controler.commStatistic.ChlPercent * _controler.commStatistic.ChlNumPercent;
            _controler.commStatistic.ReceivePercent = (ReadPercent * (1f / _controler.TimeNum) + _controler.ReadTimes / (float)_controler.TimeNum) * (float)(100 - _controler.initPercent) + (float)_controler.initPercent;
            Syslog.Instance.DumpLog(Syslog.LOG_LEVEL.DEBUG, "本次读取数据个数" + ChlNum);
            Syslog.Instance.DumpLog(Syslog.LOG_LEVEL.DEBUG, "本次百分比" + ReadPercent + "    " + _controler.ReadTimes);
            Syslog.Instance.DumpLog(Syslog.LOG_LEVEL.DEBUG, "本次百分比" + _controler.commStatistic.ReceivePercent);
            Syslog.Instance.DumpLog(Syslog.LOG_LEVEL.DEBUG, "本次读取个数" + _controler.commStatistic.ReceiveNums);

            return true;
        }

    }
}
