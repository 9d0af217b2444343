using System.Linq;
using System.Threading.Tasks;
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

        [Fact]
        public void Crcs_ComputedOnSeveralThreadsAtOnce_EqualTheOneThreadResults()
        {
            // Two meters' comm threads build and check frames at the same moment.
            byte[][] frames = Enumerable.Range(0, 8).Select(n => new byte[] { (byte)n, 0x64, 0x03, 0x00, 0x04, (byte)(n * 7), 0x00 }).ToArray();
            System.Func<byte[], string> crcs = f =>
            {
                FenreTroCRC.DoCRC(f, f.Length);
                string fenreTro = System.BitConverter.ToString(FenreTroCRC.CRCResult);
                CRC.DoCRC(f, f.Length);
                return fenreTro + " " + System.BitConverter.ToString(CRC.CRCResult);
            };
            string[] one = frames.Select(crcs).ToArray();
            Parallel.For(0, 8, t =>
            {
                for (int i = 0; i < 20000; i++)
                {
                    Assert.Equal(one[(t + i) % 8], crcs(frames[(t + i) % 8]));
                }
            });
        }
    }
}
