/*
 * Requests and parses continuous history for one channel with function code 0x18, storing samples
 * into the controller's HISData and tracking read progress in commStatistic. A data reply carries
 * a 14-byte header followed by ChlNum samples of hisDataLen bytes. Each sample is scaled by one of
 * four conversion routines, rounded, and saved with a timestamp that advances by a step looked up
 * in XMLConfig's time table. When the inherited _readHisDataFinished flag is set, the channel
 * counter advances instead. After channel LastChlNO the pass is closed: the table is saved,
 * ReadTimes grows, and ReadState becomes 1 once the read reaches 100 percent. LastTime and
 * BreakTime carry the time position from one reply to the next.
 */
using System;
using Device;
using CommProc;
using System.Data.OleDb;
using General;
using Model.Meter;
using System.Data;
using Model.DB.Meter;
using Model.DB;
using Bll.MeterCfg;
using Model.DB.MeterCfg;
using Bll.ProjectCfg;
using Assistant;

namespace Protocol.Fenretro
{
    /// <summary>
    /// 读历史数据帧18
    /// </summary>
    public class ReadHISContinueFrame18 : FenreTroFrame
    {
        SaveProc saveProc = new SaveProc();
        public ReadHISContinueFrame18(Device.Meter meter, int chanNO, int reSend)
            : base(meter)
        {
            // The frame holds address, function code, two length bytes, channel, resend flag and
            // two CRC bytes, 8 in all.
            _dataSend = new byte[8];
            int idx = 0;
            _dataSend[idx++] = (byte)meter.viewModMeterInfo.RecAddress;
            _dataSend[idx++] = 0x18; //功能码
            _dataSend[idx++] = 0x00;
            _dataSend[idx++] = 0x00;
            _dataSend[idx++] = (byte)chanNO;
            // A reSend of 0 sends 0x00; any other value sends 0x02.
            if (reSend == 0)
            {
                _dataSend[idx++] = 0x00;
            }
            else
            {
                _dataSend[idx++] = 0x02;
            }
            // idx + 2 = 8 is the full frame length including the CRC. The length bytes are filled
            // in before AppendCRC is given the 6 payload bytes.
            PacketLength(_dataSend, idx + 2);    //计算长度
            AppendCRC(_dataSend, idx);//校验
        }
        /// <summary>
        /// 解析私有数据
        /// </summary>
        /// <param name="data">私有部分数据</param>
        /// <param name="len">数据长度</param>
        /// <returns>当有正常数据才返回真</returns>
        protected override bool ParsePrivateData(byte[] data, uint len)
        {
            //读取结束
            if (_readHisDataFinished)
            {
                int lastReceiveNums = _controler.commStatistic.ReceiveNums;
                if (!_controler.commStatistic.ReadState)
                {
                    // Only on the first channel finished in a pass (ReadState still false) is the
                    // total estimated as that channel's count times the channel count. For
                    // example, 500 samples × 4 channels = 2000.
                    _controler.commStatistic.TotalNums = lastReceiveNums * _controler.ModReadHis.ChNumber;
                }

                // This keeps the estimate fixed for the remaining channels until ReadState is
                // cleared when the pass ends.
                _controler.commStatistic.ReadState = true;

                _controler.ModReadHis.CurrentChl += 1;
                if (_controler.commStatistic.TotalNums != 0)
                {
                    float ReadPercent = _controler.commStatistic.ReceiveNums / (float)_controler.commStatistic.TotalNums;
                    // Progress is split evenly over TimeNum passes and scaled into the range above
                    // initPercent. For example, ReadPercent 0.5, TimeNum 2, ReadTimes 1 and
                    // initPercent 10 give (0.25 + 0.5) × 90 + 10 = 77.5.
                    _controler.commStatistic.ReceivePercent = (ReadPercent * (1f / _controler.TimeNum) + _controler.ReadTimes / (float)_controler.TimeNum) * (float)(100 - _controler.initPercent) + (float)_controler.initPercent;
                }
                // The pass ends when the channel just finished is LastChlNO. The channel counter
                // then wraps to 0 and one more pass is counted.
                if ((_controler.LastChlNO + 1) == _controler.ModReadHis.CurrentChl)
                {
                    _controler.NewLastTime = _controler.LastTime;
                    _controler.ModReadHis.CurrentChl = 0;
                    _controler.ReadTimes += 1;
                    // Reaching TimeNum passes forces exactly 100, which the next check turns into
                    // ReadState 1.
                    if (_controler.ReadTimes == _controler.TimeNum)
                        _controler.commStatistic.ReceivePercent = 100;
                    if (_controler.commStatistic.ReceivePercent == 100)
                    {
                        //计算结束
                        _controler.ModReadHis.ReadState = 1;
                    }
                    // The count is cleared before saving so the next pass starts counting from
                    // zero.
                    _controler.commStatistic.ReceiveNums = 0;
                    //保存数据
                    saveProc.SaveHisDBTable(_controler, _controler.controlerInfo.MeterDBName);
                    _controler.State = true;
                    _controler.commStatistic.ReadState = false;
                }
                Syslog.Instance.AppLog(Syslog.LOG_LEVEL.INFO, "已经读完历史数据。");
                // A finish notice returns true without reading data.
                return true;
            }


            //读取正常
            if (data == null || data.Length < 14)
            {
                return false;
            }
            // Header layout: byte 4 is the channel, bytes 5-10 are year-2000, month, day, hour,
            // minute and second, byte 11 is the interval code, and bytes 12-13 are the sample
            // count. The 14-byte minimum above guarantees all of these exist.
            int Chl = data[4]; //通道
            HISData HisData = _controler.controlerHISData;
            // Bytes that do not form a valid date make the DateTime constructor throw.
            DateTime RecTime = new DateTime(2000 + data[5], data[6], data[7], data[8], data[9], data[10]);//记录时间
            int TimeInterval = data[11];//采样时间数
            int ChlNum = BitConverter.ToInt16(data, 12);//数据个数
            // A count of 0x8000 or more reads as negative and is rejected. A payload too short for
            // the count is rejected too; for example, 100 samples of 2 bytes need 214 bytes.
            if (ChlNum < 0 || 14 + ChlNum * _controler.generalInfo.hisDataLen > data.Length)
            {
                return false;
            }
            _controler.commStatistic.ReceiveNums = _controler.commStatistic.CurReceiveNums + ChlNum;
            if (_controler.commStatistic.TotalNums != 0)
            {
                float ReadPercent = _controler.commStatistic.ReceiveNums / (float)_controler.commStatistic.TotalNums;
                _controler.commStatistic.ReceivePercent = (ReadPercent * (1f / _controler.TimeNum) + _controler.ReadTimes / (float)_controler.TimeNum) * (float)(100 - _controler.initPercent) + (float)_controler.initPercent;

                Syslog.Instance.DumpLog(Syslog.LOG_LEVEL.DEBUG, "本次百分比" + ReadPercent + "    " + _controler.ReadTimes);
                Syslog.Instance.DumpLog(Syslog.LOG_LEVEL.DEBUG, "本次百分比" + _controler.commStatistic.ReceivePercent);
                Syslog.Instance.DumpLog(Syslog.LOG_LEVEL.DEBUG, "本次读取个数" + _controler.commStatistic.ReceiveNums);
            }



            DateTime DBTime = RecTime;              //数据库中保存的时间
            //第一次和上一次读到的数据时间相同时，不保存，因为格式化历史数据库时增加了，出现重复数据
            if (RecTime.ToString("yyyy-MM-dd HH:mm:ss.fff") != System.Convert.ToDateTime(_controler.LastTime).ToString("yyyy-MM-dd HH:mm:ss.fff"))
            {
                // If this reply does not start where the previous one ended (LastTime), a
                // BREAK_AREA marker is stored at BreakTime, the last saved sample time, to mark
                // the gap.
                HisData.SaveHISData(Chl, _controler.BreakTime, DEF_VALUE.BREAK_AREA);
            }
            string dataStr = string.Empty;
            Syslog.Instance.DumpLog(Syslog.LOG_LEVEL.DEBUG, "本次" + ChlNum);
            for (int i = 0; i < ChlNum; i++)
            {
                float data_f;
                // analogForm 0 uses CalcRealValue. Otherwise a 1-byte sample uses CalcRealValue2,
                // a typeDesc containing "5000" uses CalcRealValue1, and the rest use
                // CalcRealValueNew. All of them use the channel's high and low limits. Sample i
                // starts at byte 14 + i × hisDataLen.
                if (_controler.generalInfo.analogForm == 0)
                {
                    data_f = CalcRealValue(data, 14 + i * _controler.generalInfo.hisDataLen, _controler.controlerHISData.GetHISChanInfo(Chl).ChlHighLimit, _controler.controlerHISData.GetHISChanInfo(Chl).ChlLowLimit);
                }
                else
                {
                    if (_controler.generalInfo.hisDataLen == 1)
                    {
                        data_f = CalcRealValue2(data, 14 + i * _controler.generalInfo.hisDataLen, _controler.controlerHISData.GetHISChanInfo(Chl).ChlHighLimit, _controler.controlerHISData.GetHISChanInfo(Chl).ChlLowLimit);
                    }
                    else
                    {
                        if (_controler.generalInfo.typeDesc.Contains("5000"))
                        {
                            data_f = CalcRealValue1(data, 14 + i * _controler.generalInfo.hisDataLen, _controler.controlerHISData.GetHISChanInfo(Chl).ChlHighLimit, _controler.controlerHISData.GetHISChanInfo(Chl).ChlLowLimit);
                        }
                        else
                        {
                            data_f = CalcRealValueNew(data, 14 + i * _controler.generalInfo.hisDataLen, _controler.controlerHISData.GetHISChanInfo(Chl).ChlHighLimit, _controler.controlerHISData.GetHISChanInfo(Chl).ChlLowLimit);
                        }
                    }
                }
                data_f = (float)System.Math.Round(data_f, _controler.controlerHISData.GetHISChanInfo(Chl).DotPos);
                // After the loop this holds the time of the last saved sample. With ChlNum 0 it
                // stays empty, and BreakTime becomes empty.
                dataStr = DBTime.ToString("yyyy-MM-dd HH:mm:ss.fff");

                HisData.SaveHISData(Chl, dataStr, data_f);
                // Finds the time table row whose TimeCode equals the interval byte and reads its
                // fourth column as the step in seconds. If no row matches, indexing [0] throws.
                string secondsText = General.XMLConfig.Instance.dtTimeInfo.Select("TimeCode=" + TimeInterval)[0].ItemArray[3].ToString();
                int everyTimeCode = System.Convert.ToInt32(secondsText);
                // With a 5-second step, samples are stamped 00:00:00, 00:00:05, 00:00:10 and so
                // on.
                DBTime = DBTime.AddSeconds(everyTimeCode);
            }
            // LastTime is one step past the last sample, which is where the next reply is expected
            // to start. It is written with the current culture and parsed back with
            // Convert.ToDateTime in the same culture.
            _controler.LastTime = DBTime.ToString();
            _controler.BreakTime = dataStr;
            _controler.ModReadHis.ChNumber = _controler.ModReadHis.ChNumber;
            // The reported channel becomes the current one, which the finish branch later
            // increments.
            _controler.ModReadHis.CurrentChl = Chl;
            _controler.ModReadHis.Percent = _controler.commStatistic.ReceivePercent;
            _controler.ModReadHis.RecID = _controler.ModReadHis.RecID;
            return true;
        }
    }
}
