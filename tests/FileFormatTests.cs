using System;
using System.Data;
using System.IO;
using System.Text;
using BasicFile.HDAFile;
using BasicFile.HDGFFile;
using BasicFile.HISFile;
using Xunit;

// Each test writes a small recorder file in the layout that BasicFile reads, reads it back the
// way FrmDropFiles does, and checks that a copy cut short is refused.
public class FileFormatTests
{
    internal static readonly DateTime T0 = new DateTime(2024, 3, 5, 10, 20, 30);

    static string Dir()
    {
        string d = Path.Combine(Path.GetTempPath(), "ffmt_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(d);
        return d;
    }

    static void Put(byte[] b, int at, byte[] v) { Array.Copy(v, 0, b, at, v.Length); }
    static void Str(byte[] b, int at, string s) { Put(b, at, Encoding.ASCII.GetBytes(s)); }
    static string Clean(string s) { return s.Trim().Replace("\0", ""); } // as FrmDropFiles does

    static byte[] Cut(string path, string name, int len)
    {
        byte[] all = File.ReadAllBytes(path);
        byte[] part = new byte[len];
        Array.Copy(all, part, len);
        File.WriteAllBytes(Path.Combine(Path.GetDirectoryName(path), name), part);
        return part;
    }

    static bool Parse(BasicFile.CBinaryFile f, string path)
    {
        try { return f.fnOpenFile(path) && f.fnReadFileToBuf() && f.fnParseFileContent(); }
        finally { if (f._fs != null) f._fs.Dispose(); }
    }

    // A HIS file: one 512-byte page per channel, signed samples (type 1: -30000..30000 over
    // low..high) of v[channel][sample], 2 s interval from T0.
    internal static byte[] HisFile(float[][] v, float[] hi, float[] lo, string[] tag, string[] unit)
    {
        int n = v.Length, k = v[0].Length;
        byte[] b = new byte[512 * n + 2 * k];
        b[0] = (byte)n; Put(b, 2, BitConverter.GetBytes((ushort)(32 + n * 28)));
        Put(b, 4, new byte[] { 24, 3, 5, 10, 20, 30 });
        Put(b, 10, BitConverter.GetBytes(512u)); Put(b, 14, BitConverter.GetBytes((uint)k));
        b[18] = 1; b[19] = 0;
        for (int c = 0; c < n; c++)
        {
            int r = 32 + 28 * c;
            Str(b, r, tag[c]); Str(b, r + 8, unit[c]);
            Put(b, r + 16, BitConverter.GetBytes(hi[c])); Put(b, r + 20, BitConverter.GetBytes(lo[c]));
            for (int j = 0; j < k; j++)
                Put(b, 512 * (c + 1) + 2 * j, BitConverter.GetBytes((short)Math.Round((v[c][j] - lo[c]) / (hi[c] - lo[c]) * 60000 - 30000)));
        }
        return b;
    }

    // HIS: 2 channels, 4 samples.
    [Fact]
    public void His_RoundTrip_And_ShortFileRefused()
    {
        float[][] v = { new float[] { 0f, 25.5f, -100f, 200f }, new float[] { 1f, 2f, 3f, 4.5f } };
        float[] hi = { 200f, 10f }, lo = { -100f, 0f };
        string[] tag = { "TI-101", "FT-202" }, unit = { "kPa", "m3/h" };
        byte[] b = HisFile(v, hi, lo, tag, unit);
        string path = Path.Combine(Dir(), "a.HIS");
        File.WriteAllBytes(path, b);

        HIS his = new HIS();
        Assert.True(Parse(his, path));
        BasicFile.HISFile.BlockData blk = Assert.Single(his.BlockData);
        Assert.Equal(T0, blk.StTime);
        Assert.Equal(2, blk.ChlData.Length);
        for (int c = 0; c < 2; c++)
        {
            var ch = blk.ChlData[c];
            Assert.Equal(tag[c], Clean(ch.Tag)); Assert.Equal(unit[c], ch.Unit);
            Assert.Equal(hi[c], ch.RangH); Assert.Equal(lo[c], ch.RangL);
            Assert.Equal(4, ch.HisData.Length);
            for (int j = 0; j < 4; j++)
            {
                Assert.Equal(T0.AddSeconds(2 * j), ch.HisData[j].Time);
                Assert.Equal(v[c][j], ch.HisData[j].Value, 3);
            }
        }

        Cut(path, "cut.HIS", b.Length - 2);
        Assert.False(Parse(new HIS(), Path.Combine(Path.GetDirectoryName(path), "cut.HIS")));

        // Export limits that fall between sample times (T0+1 s .. T0+5 s) keep samples 1 and 2.
        Put(b, 20, new byte[] { 24, 3, 5, 10, 20, 31 }); Put(b, 26, new byte[] { 24, 3, 5, 10, 20, 35 });
        File.WriteAllBytes(path, b);
        HIS lim = new HIS();
        Assert.True(Parse(lim, path));
        var limited = lim.BlockData[0].ChlData[0].HisData;
        Assert.Equal(2, limited.Length);
        Assert.Equal(T0.AddSeconds(2), limited[0].Time); Assert.Equal(T0.AddSeconds(4), limited[1].Time);
    }

    static byte[] HdaDate(DateTime t)
    {
        byte[] d = new byte[8];
        Put(d, 0, BitConverter.GetBytes((short)t.Year));
        d[2] = (byte)t.Day; d[3] = (byte)t.Month; d[4] = (byte)t.Minute; d[5] = (byte)t.Hour;
        d[6] = (byte)(t.Millisecond / 125); d[7] = (byte)t.Second;
        return d;
    }

    internal static readonly DateTime HdaEnd0 = T0.AddSeconds(4), HdaEnd1 = T0.AddMinutes(1).AddMilliseconds(500);

    // An HDA file of analog channels, 2 index blocks (raw[c][0..2] at 2 s from T0, then raw[c][3..4]
    // at 4 x 125 ms up to HdaEnd1), uint16 data.
    internal static byte[] HdaFile(ushort[][] raw, float[] hi, float[] lo, string[] tag, string[] unit)
    {
        int n = raw.Length;
        int ch0 = 56, idx = ch0 + n * 64, dat = idx + 2 * 16, len = 10;
        byte[] b = new byte[dat + n * len];
        Str(b, 0, "HDAT");
        uint[] h = { (uint)b.Length, (uint)ch0, (uint)idx, (uint)dat };
        for (int i = 0; i < 4; i++) Put(b, 4 + 4 * i, BitConverter.GetBytes(h[i]));
        Put(b, 20, HdaDate(T0)); Put(b, 28, HdaDate(HdaEnd1));
        uint[] h2 = { (uint)n, 2, 5, 0, (uint)len };
        for (int i = 0; i < 5; i++) Put(b, 36 + 4 * i, BitConverter.GetBytes(h2[i]));
        for (int c = 0; c < n; c++)
        {
            int r = ch0 + 64 * c;
            Str(b, r, tag[c]); Str(b, r + 12, unit[c]);
            Put(b, r + 20, BitConverter.GetBytes(hi[c])); Put(b, r + 24, BitConverter.GetBytes(lo[c]));
            for (int j = 0; j < 5; j++) Put(b, dat + len * c + 2 * j, BitConverter.GetBytes(raw[c][j]));
        }
        Put(b, idx, HdaDate(HdaEnd0)); Put(b, idx + 8, BitConverter.GetBytes(3u)); b[idx + 12] = 1; b[idx + 13] = 2;
        Put(b, idx + 16, HdaDate(HdaEnd1)); Put(b, idx + 24, BitConverter.GetBytes(2u)); b[idx + 28] = 0; b[idx + 29] = 4;
        return b;
    }

    // HDA: 2 channels.
    [Fact]
    public void Hda_RoundTrip_And_ShortFileRefused()
    {
        ushort[][] raw = { new ushort[] { 0, 6553, 32768, 65535, 100 }, new ushort[] { 65535, 1, 2, 3, 40000 } };
        float[] hi = { 655.35f, 50f }, lo = { 0f, -50f };
        string[] tag = { "PT-1", "TT-2" }, unit = { "MPa", "mA" };
        byte[] b = HdaFile(raw, hi, lo, tag, unit);
        string path = Path.Combine(Dir(), "a.HDA");
        File.WriteAllBytes(path, b);

        HDA hda = new HDA();
        Assert.True(Parse(hda, path), hda.Clew);
        Assert.Equal(2, hda.BlockData.Length);
        DateTime[] times = { T0, T0.AddSeconds(2), HdaEnd0, HdaEnd1.AddMilliseconds(-500), HdaEnd1 };
        for (int c = 0; c < 2; c++)
        {
            int k = 0;
            foreach (var blk in hda.BlockData)
            {
                var ch = blk.ChlData[c];
                Assert.Equal(tag[c], Clean(ch.Tag)); Assert.Equal(unit[c], ch.Unit);
                Assert.Equal(hi[c], ch.RangH); Assert.Equal(lo[c], ch.RangL);
                foreach (var s in ch.HisData)
                {
                    Assert.Equal(times[k], s.Time);
                    Assert.Equal(raw[c][k] * (hi[c] - lo[c]) / 65535 + lo[c], s.Value, 3);
                    k++;
                }
            }
            Assert.Equal(5, k);
        }

        Cut(path, "cut.HDA", b.Length - 1);
        HDA cut = new HDA();
        Assert.False(Parse(cut, Path.Combine(Path.GetDirectoryName(path), "cut.HDA")));
        Assert.False(string.IsNullOrEmpty(cut.Clew));
    }

    static byte[] HdgfTime(DateTime t)
    {
        byte[] d = new byte[8];
        d[0] = (byte)t.Minute; d[1] = (byte)t.Hour; d[2] = (byte)(t.Millisecond / 125); d[3] = (byte)t.Second;
        Put(d, 4, BitConverter.GetBytes((ushort)t.Year)); d[6] = (byte)t.Day; d[7] = (byte)t.Month;
        return d;
    }

    // HDGF: 1 block, 1 record group of 2 channels, 4 items of type 3 (quality code + -30000..30000
    // over the display range), interval 10 x 100 ms, 512-byte pages, data from the block's second page.
    [Fact]
    public void Hdgf_RoundTrip_And_ShortFileRefused()
    {
        double[][] v = { new double[] { 0, 12.5, 50, 100 }, new double[] { -1, 0, 0.5, 1 } };
        float[] min = { 0f, -1f }, max = { 100f, 1f };
        string[] tag = { "LIC-01", "PIC-02" }, unit = { "%", "bar" };
        const int blk = 512, data = blk + 512, first = 16, n = 4;
        byte[] b = new byte[data + first + n * 8];
        Str(b, 0, "HDGF"); Put(b, 4, BitConverter.GetBytes((uint)b.Length));
        Put(b, 10, BitConverter.GetBytes((ushort)100)); Put(b, 12, BitConverter.GetBytes((ushort)4));
        b[14] = 3; b[15] = 0;
        Put(b, 16, BitConverter.GetBytes((ushort)64)); Put(b, 18, BitConverter.GetBytes((ushort)16));
        b[24] = 8; Put(b, 28, BitConverter.GetBytes((ushort)1)); Put(b, 30, BitConverter.GetBytes((ushort)64));
        Put(b, 32, HdgfTime(T0.Date)); Put(b, 40, HdgfTime(T0)); Str(b, 48, "DEV1");
        Put(b, 64, BitConverter.GetBytes((ulong)(T0 - T0.Date).TotalMilliseconds / 100));
        Put(b, 72, BitConverter.GetBytes((uint)(n * 10))); Put(b, 76, BitConverter.GetBytes((uint)blk));
        Put(b, blk + 8, HdgfTime(T0)); Put(b, blk + 16, BitConverter.GetBytes((ushort)(48 + 2 * 192 + 16)));
        Put(b, blk + 24, BitConverter.GetBytes(512u)); Put(b, blk + 28, BitConverter.GetBytes((ushort)first));
        Put(b, blk + 30, BitConverter.GetBytes((ushort)2)); Put(b, blk + 32, BitConverter.GetBytes((ushort)10));
        Put(b, blk + 36, BitConverter.GetBytes((uint)n)); b[blk + 42] = 2; b[blk + 43] = 1;
        for (int c = 0; c < 2; c++)
        {
            int r = blk + 48 + 192 * c;
            b[r] = (byte)c; b[r + 4] = 0; b[r + 5] = (byte)c; b[r + 6] = 1;
            Put(b, r + 24, BitConverter.GetBytes(min[c])); Put(b, r + 28, BitConverter.GetBytes(max[c]));
            Str(b, r + 32, tag[c]); Str(b, r + 64, unit[c]);
            for (int k = 0; k < n; k++)
                Put(b, data + first + 8 * k + 4 * c + 2, BitConverter.GetBytes((short)Math.Round((v[c][k] - min[c]) / (max[c] - min[c]) * 60000 - 30000)));
        }
        string dir = Dir(), path = Path.Combine(dir, "a.HDA");
        File.WriteAllBytes(path, b);

        HDGF g = new HDGF(path, dir, false);
        Assert.True(g.BeginRead());
        Assert.Equal(DataType.Three, g.FHeader.ItemType);
        DataHeader dh = Assert.Single(g.DataHeaderList);
        Assert.Equal(T0, dh.StartTime);
        Assert.Equal(T0.AddSeconds(n), dh.EndTime);
        Assert.Equal(2, dh.ChanArry.Length);
        DataTable dt = dh.dtRecData;
        Assert.Equal(n, dt.Rows.Count);
        for (int c = 0; c < 2; c++)
        {
            Assert.Equal(tag[c], dh.ChanArry[c].ChanTag); Assert.Equal(unit[c], dh.ChanArry[c].ChanUnit);
            Assert.Equal((decimal)min[c], dh.ChanArry[c].Min); Assert.Equal((decimal)max[c], dh.ChanArry[c].Max);
            for (int k = 0; k < n; k++)
            {
                Assert.Equal(T0.AddSeconds(k), DateTime.Parse((string)dt.Rows[k][0]));
                Assert.Equal(v[c][k], double.Parse((string)dt.Rows[k][c + 1]), 6);
            }
        }

        Cut(path, "cut.HDA", b.Length - 2);
        Assert.False(new HDGF(Path.Combine(dir, "cut.HDA"), dir, false).BeginRead());
    }
}
