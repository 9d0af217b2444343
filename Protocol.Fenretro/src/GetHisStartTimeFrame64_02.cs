/*
 * Same start-time query as the 0x16 frame, but sent as command 0x64 with sub-function 2, and the
 * reply's start time includes a 125 ms sub-second count. The parsed time becomes
 * ModReadHis.StartTime only when it is later than the previous read's end time; otherwise the
 * meter's statistics are marked as having no data.
 */
using System;
using General;
using Assistant;
namespace Protocol.Fenretro
{
    public class GetHisStartTimeFrame64_02 : FenreTroFrame
    {
        public GetHisStartTimeFrame64_02(Device.Meter meter, int chanNO, DateTime dtBegin, DateTime dtEnd)
            : base(meter)
        {
            _dataSend = new byte[20];

            int index = 0;
            _dataSend[index++] = (byte)meter.viewModMeterInfo.RecAddress;
            _dataSend[index++] = (byte)0x64;
            _dataSend[index++] = 0;
            _dataSend[index++] = 0;
            _dataSend[index++] = (byte)2;//子功能码
            // The sub-function byte moves the channel number to byte 5 and the times to bytes
            // 6-17. That leaves 14 data bytes and a 20-byte frame once PacketLength adds the CRC.
            _dataSend[index++] = (byte)chanNO;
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
            PacketLength(_dataSend, index + 2);
            AppendCRC(_dataSend, index);
        }

        protected override bool ParsePrivateData(byte[] data, uint len)
        {
            if (!_readHisDataFinished)
            {
                DateTime dtBegin;
                // Bytes 40-45 are the date and time, and byte 46 counts 125 ms steps, so 4 gives
                // 500 ms. Values above 7 give 1000 ms or more, which the DateTime constructor
                // rejects with an exception.
                dtBegin = new DateTime(2000 + data[40], data[41], data[42], data[43], data[44], data[45], (data[46] * 125));


                if (System.Convert.ToDateTime(_controler.ModReadHis.EndTime) >= dtBegin)
                {
                    _controler.commStatistic.CommDesc = "无数据";
                    _controler.commStatistic.ReceivePercent = 100;
                }
                else
                {
                    _controler.ModReadHis.StartTime = dtBegin.ToString();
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
