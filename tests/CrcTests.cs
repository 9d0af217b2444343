using Assistant;
using Xunit;

namespace mHIS.Tests
{
    public class CrcTests
    {
        [Fact]
        public void FenreTroFrame_PassesItsCrc_AndFailsWithOneByteChanged()
        {
            // Reply to command 10 from address 1: no data, LEN 0.
            byte[] frame = { 0x01, 0x10, 0x00, 0x00, 0xEC, 0x7A };
            Assert.True(FenreTroCRC.CheckCRC(frame, frame.Length));
            frame[1] = 0x11;
            Assert.False(FenreTroCRC.CheckCRC(frame, frame.Length));
        }

        [Fact]
        public void ModbusFrame_PassesItsCrc_LowByteFirst_AndFailsWithOneByteChanged()
        {
            // Read one holding register at 0000 from address 1: the well-known frame 01 03 00 00 00 01 84 0A.
            byte[] frame = { 0x01, 0x03, 0x00, 0x00, 0x00, 0x01, 0, 0 };
            CRC.DoCRC(frame, 6);
            frame[6] = CRC.CRCResult[1];
            frame[7] = CRC.CRCResult[0];
            Assert.Equal(0x84, frame[6]);
            Assert.Equal(0x0A, frame[7]);
            Assert.True(CRC.CheckCRC(frame, frame.Length));
            Assert.False(CRC.CheckCRCReverse(frame, frame.Length));
            frame[3] = 0x02;
            Assert.False(CRC.CheckCRC(frame, frame.Length));
        }
    }
}
