/*
 * Asks the device, with command 0x16, for the start time of a channel's history within a begin/end
 * window, and records that time on the meter's ModReadHis when it is later than the previous
 * read's end time. Otherwise, or when the reply says there is nothing to read, the meter's
 * statistics are marked as having no data at 100%.
 */
using System;
using General;
using Assistant;

namespace Protocol.Fenretro
{
    public class GetHisStartTimeFrame16 : FenreTroFrame
    {
        public GetHisStartTimeFrame16(Device.Meter meter, int chanNO, DateTime dtBegin, DateTime dtEnd)
            : base(meter)
        {
            _dataSend = new byte[19];

            int index = 0;
            _dataSend[index++] = (byte)meter.viewModMeterInfo.RecAddress;
            _dataSend[index++] = (byte)0x16;
            _dataSend[index++] = 0;
            _dataSend[index++] = 0;
            _dataSend[index++] = (byte)chanNO;
            // Years are sent as an offset from 2000 in one byte, so only years 2000-2255
            // round-trip. Bytes 5-10 carry the begin time and bytes 11-16 the end time.
            _dataSend[index++] = (byte)(dtBegin.Year - 2000);
            _dataSend[index++] = (byte)dtBegin.Month;
            _dataSend[index++] = (byte)dtBegin.Day;
            _dataSend[index++] = (byte)dtBegin.Hour;
            _dataSend[index++] = (byte)dtBegin.Minute;
            _dataSend[index++] = (byte)dtBegin.Second;
            _dataSend[index++] = (byte)(dtEnd.Year - 2000);
            _dataSend[index++] = (byte)dtEnd.Month;
            _dataSend[index++] = (byte)dtEnd.Day;
            _dataSend[index++] = (byte)dtEnd.Hour;
            _dataSend[index++] = (byte)dtEnd.Minute;
            _dataSend[index++] = (byte)dtEnd.Second;
            // index is 17 here, so the frame is 19 bytes with 13 data bytes, and the CRC fills
            // bytes 17-18.
            PacketLength(_dataSend, index + 2);
            AppendCRC(_dataSend, index);
        }

        protected override bool ParsePrivateData(byte[] data, uint len)
        {
            // CheckCmdNum sets this flag when the device answered with exception 8 or 3, and then
            // the reply holds no time to parse.
            if (!_readHisDataFinished)
            {
                //mr1500 TL3会出现HIS_INDEX_LEN(12)读取指针如果是0--时间会出现TIME没8位效验ERR码--2点整也会出现这种情况
                int dataLen = System.BitConverter.ToInt16(data, 12);
                // A zero read pointer at byte 12 means the device has nothing to send; it is checked
                // before the time, whose bytes are then not valid.
                if (dataLen == 0)
                {
                    _controler.commStatistic.CommDesc = "无数据";
                    _controler.commStatistic.ReceivePercent = 100;
                    return true;
                }
                DateTime dtBegin;
                // The start time is at reply bytes 5-10, with the year counted from 2000. Invalid
                // field values make the DateTime constructor throw.
                dtBegin = new DateTime(2000 + data[5], data[6], data[7], data[8], data[9], data[10]);

                //如果上次读取的历史数据结束时间大于或等于历史数据的起始时间，表示选取的范围内没有历史数据
                if (System.Convert.ToDateTime(_controler.ModReadHis.EndTime) >= dtBegin)
                {
                    _controler.commStatistic.CommDesc = "无数据";
                    _controler.commStatistic.ReceivePercent = 100;
                }
                else
                {
                    _controler.ModReadHis.StartTime = dtBegin.ToString();//这里是最大的时间
                }
            }
            else
            {
                _controler.commStatistic.CommDesc = "无数据";
                _controler.commStatistic.ReceivePercent = 100;
            }

            return true;
        }
    }
}
