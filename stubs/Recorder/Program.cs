using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Assistant;

// Stand-in for a paperless recorder on the network (a device, which has no host here). It listens
// on UDP at <ip>:<port> (a loopback address, e.g. 127.0.0.2 for a second recorder; 127.0.0.1 if
// not given) and answers as the recorder at <address>: the FenreTro frames and the Modbus reads
// that the drivers and the history/info reads send, with values computed from the time and the
// address. It writes the time that a 00 broadcast (clock) sets to its output ("Clock <time>") and
// answers nothing to it or to another address.
//   mono Recorder.exe <port> <address> [channels] [modbus model id] [ip] [badcrc]
// badcrc spoils the CRC of every reply.
namespace Recorder
{
    class Program
    {
        const int Interval = 60;   // seconds between two history records
        const int Batch = 20;      // history records in one reply
        const int Blocks = 2;      // blocks of each record list (cumulation, alarms, ...)
        const byte TimeCode = 7;   // interval code of the 16/18 replies: 60 s (TimeInfo.TimeCode)

        static byte address;
        static int channels = 4;
        static byte modelId = 27;
        static bool badCrc;
        static DateTime[] cursor, end, last;

        static void Main(string[] args)
        {
            int port = int.Parse(args[0]);
            address = byte.Parse(args[1]);
            if (args.Length > 2 && args[2] != "badcrc") channels = int.Parse(args[2]);
            if (args.Length > 3 && args[3] != "badcrc") modelId = byte.Parse(args[3]);
            string ip = args.Length > 4 && args[4] != "badcrc" ? args[4] : "127.0.0.1";
            badCrc = Array.IndexOf(args, "badcrc") >= 0;
            cursor = new DateTime[channels];
            end = new DateTime[channels];
            last = new DateTime[channels];
            UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Parse(ip), port));
            Console.WriteLine("Recorder " + address + " listening on " + ip + ":" + port);
            while (true)
            {
                IPEndPoint from = null;
                byte[] request = udp.Receive(ref from);
                if (request.Length == 13 && request[1] == 0x00 && FenreTroCRC.CheckCRC(request, request.Length))
                {
                    Console.WriteLine("Clock " + Time(request, 5).ToString("yyyy-MM-dd HH:mm:ss"));
                }
                byte[] reply = request.Length < 6 || request[0] != address ? null : Answer(request);
                if (reply != null)
                {
                    if (badCrc) reply[reply.Length - 1] ^= 0xFF;
                    udp.Send(reply, reply.Length, from);
                }
            }
        }

        static byte[] Answer(byte[] q)
        {
            if (BitConverter.ToUInt16(q, 2) + 6 == q.Length && FenreTroCRC.CheckCRC(q, q.Length))
            {
                return FenreTro(q);
            }
            return CRC.CheckCRC(q, q.Length) ? Modbus(q) : null;
        }

        // A channel's value, 0..100 %, from the time; the recorder at address a gives channel ch the
        // values that the one at address 1 gives channel ch + a - 1.
        static double Value(int ch, DateTime t)
        {
            return 50 + 40 * Math.Sin(t.TimeOfDay.TotalSeconds * Math.PI / 1800 + ch + address - 1);
        }

        // The value as a signed sample: -30000..30000 over the range.
        static short Raw(int ch, DateTime t)
        {
            return (short)Math.Round(Value(ch, t) * 600 - 30000);
        }

        static byte[] FenreTro(byte[] q)
        {
            byte cmd = q[1];
            DateTime now = DateTime.Now;
            byte[] r;
            switch (cmd)
            {
                case 0x08:   // device information: C3000, AI only, 2-byte ±30000 samples, 1 s cycles
                    r = new byte[24];
                    r[4] = 1; r[5] = 3; r[8] = 2; r[10] = (byte)channels; r[16] = 8; r[18] = 8;
                    return Seal(r, cmd);
                case 0x10:   // real-time values
                    r = new byte[4 + 1 + channels * 3 + 3 + 2];
                    r[4] = (byte)channels;
                    for (int i = 0; i < channels; i++) Put(r, 5 + i * 3, Raw(i, now));
                    return Seal(r, cmd);
                case 0x22:   // one AI channel: tag, unit, range 0.0..100.0, description
                    if (q[5] >= channels) return Error(cmd, 3);
                    string desc = "AI" + (q[5] + 1);
                    r = new byte[142 + desc.Length + 1 + 2];
                    r[4] = r[5] = q[5]; r[14] = (byte)channels; r[15] = 1; r[18] = 0xFF; r[19] = (byte)'%';
                    Encoding.ASCII.GetBytes("CH" + (q[5] + 1)).CopyTo(r, 6);
                    Put(r, 30, (short)1000);
                    r[141] = (byte)desc.Length;
                    Encoding.ASCII.GetBytes(desc).CopyTo(r, 142);
                    return Seal(r, cmd);
                case 0x62:   // 22: every AI channel's range and unit
                    if (q[4] != 0x22) return Error(cmd, 0);
                    r = new byte[6 + channels * 14 + 1 + 2];
                    r[4] = 0x22; r[5] = (byte)channels;
                    for (int i = 0; i < channels; i++)
                    {
                        Put(r, 8 + i * 14, (short)1000);
                        r[10 + i * 14] = 1; r[11 + i * 14] = (byte)'%';
                    }
                    return Seal(r, cmd);
                case 0x64:   // history: 02/06 from a time on, 04 the next records
                    if (q[5] >= channels) return Error(cmd, 3);
                    if (q[4] == 0x04) return Next(q, q[5], q[6] == 2);
                    if (q[4] == 0x02 || q[4] == 0x06) return Start(q, q[5], 6);
                    return Error(cmd, 0);
                case 0x16:   // history of the older series: from a time on; 18 the next records
                    if (q[4] >= channels) return Error(cmd, 3);
                    return Start(q, q[4], 5);
                case 0x18:
                    if (q[4] >= channels) return Error(cmd, 3);
                    return Next(q, q[4], q[5] == 2);
                case 0x1A:   // cumulations by month, day, hour, year: block q[5] of channel q[4], both echoed
                case 0x1C:
                case 0x1E:
                case 0x1F:
                    return Blocked(cmd, q[5], 5, 6, 8, 16, (b, k) =>
                    {
                        DateTime hour = now.Date.AddHours(now.Hour);
                        DateTime t = cmd == 0x1E ? hour.AddHours(-k) : cmd == 0x1C ? hour.Date.AddDays(-k)
                            : cmd == 0x1A ? hour.Date.AddMonths(-k) : hour.Date.AddYears(-k);
                        double v = 1000 * Value(q[4], t);
                        PutTime(b, 2, t);
                        Put(b, 8, (int)v);
                        Put(b, 12, (int)((v - (int)v) * 100000));
                    }, q[4]);
                case 0x31:   // power failures: down and up times
                    return Blocked(cmd, q[4], 8, 9, 12, 12, (b, k) =>
                    {
                        PutTime(b, 0, now.Date.AddDays(-k).AddHours(3));
                        PutTime(b, 6, now.Date.AddDays(-k).AddHours(3).AddMinutes(5));
                    }, 0);
                case 0x32:   // alarms: tag, high alarm raised and cleared
                    return Blocked(cmd, q[4], 4, 5, 8, 30, (b, k) =>
                    {
                        Encoding.Unicode.GetBytes("CH1").CopyTo(b, 0);
                        b[16] = 0x05; b[17] = 1;
                        PutTime(b, 18, now.Date.AddHours(-k));
                        PutTime(b, 24, now.Date.AddHours(-k).AddMinutes(10));
                    }, 0);
                case 0x33:   // operations: time and text
                    return Blocked(cmd, q[4], 4, 5, 8, 64, (b, k) =>
                    {
                        PutTime(b, 0, now.Date.AddHours(-k));
                        Encoding.Unicode.GetBytes("Setting " + k).CopyTo(b, 6);
                    }, 0);
                case 0x14:   // running totals per channel
                    r = new byte[5 + channels * 5 + 2];
                    r[4] = (byte)channels;
                    for (int i = 0; i < channels; i++)
                    {
                        r[5 + i * 5] = (byte)i;
                        Put(r, 6 + i * 5, (int)(now - now.Date).TotalMinutes * (i + 1));
                    }
                    return Seal(r, cmd);
                case 0x00:   // broadcast (clock): no reply
                    return null;
                default:
                    return Error(cmd, 4);
            }
        }

        // Starts a history read of ch at the request's time pair (begin at index t, end at t + 6):
        // records every Interval seconds, none after now. 64/02, 64/06 and 16 each have their layout.
        static byte[] Start(byte[] q, int ch, int t)
        {
            DateTime begin = Time(q, t);
            long step = TimeSpan.TicksPerSecond * Interval;
            cursor[ch] = new DateTime((begin.Ticks + step - 1) / step * step);
            end[ch] = Time(q, t + 6) < DateTime.Now ? Time(q, t + 6) : DateTime.Now;
            return Next(q, ch, false);
        }

        // The next records of ch, or the records of the last reply again; error 08 once all are read.
        static byte[] Next(byte[] q, int ch, bool again)
        {
            if (again) cursor[ch] = last[ch];
            int total = Math.Max(0, (int)Math.Ceiling((end[ch] - cursor[ch]).TotalSeconds / Interval));
            int n = Math.Min(Batch, total);
            if (n == 0) return Error(q[1], 8);
            int at = q[1] == 0x16 || q[1] == 0x18 ? 14 : q[4] == 0x02 ? 56 : q[4] == 0x06 ? 96 : 18;
            byte[] r = new byte[at + n * 2 + 2];
            r[4] = q[4];
            r[5] = (byte)ch;
            if (at == 14)
            {
                r[4] = (byte)ch;
                PutTime(r, 5, cursor[ch]);
                r[11] = TimeCode;
                Put(r, 12, (short)n);
            }
            else if (at == 18)
            {
                PutTime(r, 6, cursor[ch]);
                r[14] = 1; r[15] = Interval;
                Put(r, 16, (short)n);
            }
            else
            {
                // 64/06: UTF-16 tag and unit of 16 bytes from index 8, limits, on/off texts of 16;
                // 64/02: ASCII unit from index 8, limits, on/off texts of 8
                bool wide = at == 96;
                Encoding text = wide ? Encoding.Unicode : Encoding.ASCII;
                int limits = wide ? 40 : 16;
                r[7] = 1;
                if (wide) text.GetBytes("CH" + (ch + 1)).CopyTo(r, 8);
                text.GetBytes("%").CopyTo(r, wide ? 24 : 8);
                Put(r, limits, 100f);
                text.GetBytes("ON").CopyTo(r, limits + 8);
                text.GetBytes("OFF").CopyTo(r, limits + (wide ? 24 : 16));
                int head = at - 16;
                PutTime(r, head, cursor[ch]);
                r[head + 8] = 1; r[head + 9] = Interval;
                Put(r, head + 10, total);
                Put(r, head + 14, (short)n);
            }
            last[ch] = cursor[ch];
            for (int i = 0; i < n; i++, cursor[ch] = cursor[ch].AddSeconds(Interval))
            {
                Put(r, at + i * 2, Raw(ch, cursor[ch]));
            }
            return Seal(r, q[1]);
        }

        // A record list read block by block: blocks 0..Blocks-1 hold two records of size bytes
        // each, from index first; a later block is answered with FF at index block.
        static byte[] Blocked(byte cmd, int blockNo, int block, int count, int first, int size, Action<byte[], int> record, byte echo)
        {
            bool done = blockNo >= Blocks;
            byte[] r = new byte[first + (done ? 0 : 2 * size) + 2];
            r[4] = echo;
            r[block] = done ? (byte)0xFF : (byte)blockNo;
            if (!done)
            {
                r[count] = 2;
                for (int k = 0; k < 2; k++)
                {
                    byte[] b = new byte[size];
                    record(b, blockNo * 2 + k);
                    b.CopyTo(r, first + k * size);
                }
            }
            return Seal(r, cmd);
        }

        static byte[] Modbus(byte[] q)
        {
            int start = q[2] << 8 | q[3];
            int n = q[4] << 8 | q[5];
            DateTime now = DateTime.Now;
            byte[] r;
            if (q[1] == 0x03 && start == 0xFF01)   // the model register
            {
                r = new byte[7];
                r[4] = modelId;
            }
            else if (q[1] == 0x03)                 // floats, two registers each, words swapped (1032)
            {
                r = new byte[3 + n * 2 + 2];
                for (int i = 0; i + 1 < n; i += 2)
                {
                    byte[] f = BitConverter.GetBytes((float)Value((start + i) / 2, now));
                    r[3 + i * 2] = f[1]; r[4 + i * 2] = f[0]; r[5 + i * 2] = f[3]; r[6 + i * 2] = f[2];
                }
            }
            else if (q[1] == 0x01)                 // switches, least significant bit first
            {
                r = new byte[3 + (n + 7) / 8 + 2];
                for (int i = 0; i < n; i++)
                {
                    if (Value(start + i, now) > 50) r[3 + i / 8] |= (byte)(1 << (i % 8));
                }
            }
            else                                   // illegal function
            {
                r = new byte[] { 0, (byte)(q[1] | 0x80), 1, 0, 0 };
            }
            r[0] = address;
            if (r[1] == 0)
            {
                r[1] = q[1];
                r[2] = (byte)(r.Length - 5);
            }
            CRC.DoCRC(r, r.Length - 2);
            r[r.Length - 2] = CRC.CRCResult[1];
            r[r.Length - 1] = CRC.CRCResult[0];
            return r;
        }

        static byte[] Error(byte cmd, byte code)
        {
            byte[] r = new byte[7];
            r[4] = code;
            return Seal(r, (byte)(cmd | 0x80));
        }

        // Fills in address, command, length and CRC.
        static byte[] Seal(byte[] r, byte cmd)
        {
            r[0] = address;
            r[1] = cmd;
            Put(r, 2, (short)(r.Length - 6));
            FenreTroCRC.DoCRC(r, r.Length - 2);
            r[r.Length - 2] = FenreTroCRC.CRCResult[0];
            r[r.Length - 1] = FenreTroCRC.CRCResult[1];
            return r;
        }

        static DateTime Time(byte[] b, int i)
        {
            return new DateTime(2000 + b[i], b[i + 1], b[i + 2], b[i + 3], b[i + 4], b[i + 5]);
        }

        static void PutTime(byte[] b, int i, DateTime t)
        {
            byte[] v = { (byte)(t.Year - 2000), (byte)t.Month, (byte)t.Day, (byte)t.Hour, (byte)t.Minute, (byte)t.Second };
            v.CopyTo(b, i);
        }

        static void Put(byte[] b, int i, short v) { BitConverter.GetBytes(v).CopyTo(b, i); }
        static void Put(byte[] b, int i, int v) { BitConverter.GetBytes(v).CopyTo(b, i); }
        static void Put(byte[] b, int i, float v) { BitConverter.GetBytes(v).CopyTo(b, i); }
    }
}
