/*
 * Builds a fixed six-byte 0x22 request whose fifth byte is the meter's analog input count cut to
 * one byte. The class adds no reply parsing of its own.
 */
using Device;
using Model.DB;
using Assistant;
using CommProc;
using Model.DB.Meter;
using Model.Meter;

namespace Protocol.Fenretro
{
    public class NormConfigReadFrame24 : FenreTroFrame
    {
        public NormConfigReadFrame24(Meter meter)
            : base(meter)
        {
            int offset = 0;
            _dataSend = new byte[6];
            _dataSend[offset++] = (byte)meter.viewModMeterInfo.RecAddress;
            _dataSend[offset++] = 0X22;
            _dataSend[offset++] = 0x02;
            _dataSend[offset++] = 0X00;
            // iChanCount = byte
            _dataSend[offset++] = (byte)meter.controlerInfo.AICount;
            _dataSend[offset++] = 0X00;
        }
    }
}
