/*
 * Builds a frame that is sent to address 0xFF with command 0. It carries the computer's current
 * local time as year offset, month, day, hour, minute and second, and no reply is expected.
 */
using System;
using Device;

namespace Protocol.Fenretro
{
    public class BroadCastFrame00 : FenreTroFrame
    {
        public BroadCastFrame00(Device.Meter meter)
            : base(meter)
        {
            int num = 0;
            DateTime dtCurrent = DateTime.Now;

            _dataSend = new byte[13];
            _dataSend[num++] = 0xFF;
            _dataSend[num++] = 0;
            _dataSend[num++] = 7;
            _dataSend[num++] = 0;
            _dataSend[num++] = 0;
            // Year 2000 + n is sent as the single byte n.
            _dataSend[num++] = (byte)(dtCurrent.Year - 2000);
            _dataSend[num++] = (byte)(dtCurrent.Month);
            _dataSend[num++] = (byte)(dtCurrent.Day);
            _dataSend[num++] = (byte)(dtCurrent.Hour);
            _dataSend[num++] = (byte)(dtCurrent.Minute);
            _dataSend[num++] = (byte)(dtCurrent.Second);

            AppendCRC(_dataSend, num);

            // Marks the frame as expecting no response, so no reply is parsed for it.
            _needResponse = false;
        }
    }
}
