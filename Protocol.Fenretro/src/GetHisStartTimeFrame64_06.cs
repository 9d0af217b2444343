/*
 * Builds the 0x64 subfunction 0x06 request, which carries a channel number and a begin/end time
 * window, and decodes the reply. The reply either sets the meter's history start time or marks the
 * history read as finished with no data. The constructor fills the whole send buffer in one pass
 * and then writes the length and the CRC, and the parser reads only fixed positions of the reply.
 */
using System;
using Device;
#region 引用定义
using Model.DB.Meter;
using Model.Meter;
using Model.DB;
using General;
#endregion
namespace Protocol.Fenretro
{
    public class GetHisStartTimeFrame64_06 : FenreTroFrame
    {
        /// <summary>
        /// 约定的对象方法
        /// </summary>
        public GetHisStartTimeFrame64_06(Meter meter, int chanNO, DateTime dtBegin, DateTime dtEnd)
            : base(meter)
        {

            // The twenty bytes hold the address, the function code, two length bytes, the
            // subfunction, the channel and twelve time bytes, which leaves the last two bytes for
            // AppendCRC.
            _dataSend = new byte[20];

            int offset = 0;
            _dataSend[offset++] = (byte)meter.viewModMeterInfo.RecAddress;
            _dataSend[offset++] = 0x64;

            _dataSend[offset++] = 0X00; //结构2字节长度
            _dataSend[offset++] = 0X00;
            _dataSend[offset++] = 0x06;

            _dataSend[offset++] = (byte)chanNO;//表示发送时间抬头帧的通道号，就是写值是通道号

            // Each year goes out in one byte as its distance from 2000, so only years 2000 to 2255
            // fit.
            _dataSend[offset++] = (byte)(dtBegin.Year - 2000);
            _dataSend[offset++] = (byte)(dtBegin.Month);
            _dataSend[offset++] = (byte)dtBegin.Day;
            _dataSend[offset++] = (byte)dtBegin.Hour;
            _dataSend[offset++] = (byte)dtBegin.Minute;
            _dataSend[offset++] = (byte)dtBegin.Second;
            _dataSend[offset++] = (byte)(dtEnd.Year - 2000);
            _dataSend[offset++] = (byte)(dtEnd.Month);
            _dataSend[offset++] = (byte)dtEnd.Day;
            _dataSend[offset++] = (byte)dtEnd.Hour;
            _dataSend[offset++] = (byte)dtEnd.Minute;
            _dataSend[offset++] = (byte)dtEnd.Second;
            // Offset is 18 at this point, so the length passed is 20, the whole buffer including
            // the CRC bytes.
            PacketLength(_dataSend, offset + 2);
            AppendCRC(_dataSend, offset);
        }
        /// <summary>
        /// 解析私有数据
        /// </summary>
        protected override bool ParsePrivateData(byte[] data, uint len)
        {
            
            // Once history reading is finished, the reply is not decoded, and both branches return
            // true.
            if (!_readHisDataFinished)
            {
                // The start time sits at bytes 80 to 86 of the reply. The last byte counts 125 ms
                // steps, so a value of 4 gives 500 ms, and DateTime accepts only 0 to 7 there.
                DateTime dtStart = new DateTime(2000 + data[80], data[81], data[82], data[83], data[84], data[85],
                    data[86] * 125);
                // A device start later than the requested end time means nothing lies in the
                // range, so the read is reported as complete with no data.
                if (Convert.ToDateTime(_controler.ModReadHis.EndTime)<dtStart)
                {
                    string recInfoName = _controler.viewModMeterInfo.RecInfoName;
                    // In this case, only these model names also take the device's start time.
                    if (recInfoName == "U6-200" || recInfoName == "AR6000" || recInfoName == "C6000")
                    {
                        _controler.ModReadHis.StartTime = dtStart.ToString();
                    }
                    _controler.commStatistic.CommDesc = "无数据";
                    _controler.commStatistic.ReceivePercent = 100.0f;
                }
                else
                {
                    _controler.ModReadHis.StartTime = dtStart.ToString();
                }
                
                return true;
            }
            else
            {
                _controler.commStatistic.CommDesc = "无数据";
                _controler.commStatistic.ReceivePercent = 100.0f;
                return true;
            }
        }
    }
}
