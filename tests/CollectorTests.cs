using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Model.DB;
using Model.DB.MeterCfg;
using Model.DB.ProjectCfg;
using ObdaVik.WinForm.SolutionForms;
using Xunit;

namespace mHIS.Tests
{
    [CollectionDefinition("collectors", DisableParallelization = true)]
    public class Collectors { }

    /// <summary>
    /// The two collector programs, run as mHIS starts them ("proPath,appDir,mode,culture"), each on
    /// an X display of its own, against the recorder stand-in on 127.0.0.1 (and a second one on
    /// 127.0.0.2 where a test starts it). The application folder is a copy of bin/app with mode
    /// files of the shipped kind (Access strategy, a short save time); the group (ProjectConfig.mdb,
    /// Meter1\MeterConfig.mdb, ...) is filled through the Bll. They run apart from the other
    /// tests' programs: beside them, a loaded machine made the two-meter read resend frames, and a
    /// resent 64/04 repeats the last reply's records.
    /// </summary>
    [Collection("collectors")]
    public class CollectorTests : IDisposable
    {
        static readonly string Built = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "app");
        static int _next;
        // A meter's FenreTroPort is an Int16: below 32768, and apart from the device tests' ports.
        readonly int _port = 10000 + Process.GetCurrentProcess().Id % 3000 * 3 + Interlocked.Increment(ref _next);
        readonly string _dir = Path.Combine(Path.GetTempPath(), "mHIS-collector-" + Guid.NewGuid().ToString("N"));
        readonly string _app;
        readonly string _display;
        readonly List<Process> _started = new List<Process>();

        public CollectorTests()
        {
            _app = Path.Combine(_dir, "app");
            Directory.CreateDirectory(Path.Combine(_app, "AccessDB"));
            Directory.CreateDirectory(Path.Combine(_app, "Oem"));
            foreach (string f in Directory.GetFiles(Built))
            {
                if (f.EndsWith(".dll") || f.EndsWith(".exe") || f.EndsWith(".config")) File.Copy(f, Path.Combine(_app, Path.GetFileName(f)));
            }
            foreach (string f in Directory.GetFiles(Path.Combine(Built, "AccessDB"), "*.mdb")) File.Copy(f, Path.Combine(_app, "AccessDB", Path.GetFileName(f)));
            File.WriteAllText(Path.Combine(_app, "Oem", "oemConfig.xml"), "<Config></Config>");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SyslogConfig.xml"), Path.Combine(_app, "SyslogConfig.xml"));
            WriteMode("RTConfig.xml", 1, 0, 0);
            WriteMode("HisConfig.xml", 0, 1, 0);
            WriteMode("InfoConfig.xml", 0, 0, 1);
            WriteMode("Config.xml", 0, 0, 0);

            Process xvfb = Start("Xvfb", "-displayfd 1 -screen 0 1024x768x24 -nolisten tcp -noreset", null);
            _display = ":" + xvfb.StandardOutput.ReadLine().Trim();
            Process recorder = Start("mono", "\"" + Path.Combine(_app, "Recorder.exe") + "\" " + _port + " 1 4 27", null);
            recorder.StandardOutput.ReadLine();
        }

        void WriteMode(string name, int rt, int his, int info)
        {
            File.WriteAllText(Path.Combine(_app, name), "<Config><CommPara><Timeout>3</Timeout><MaxSendTimes>3</MaxSendTimes>"
                + "<SendInterval>5</SendInterval><ReadCycle>30</ReadCycle><ThreadTick>20</ThreadTick><MinReceiveBytes>6</MinReceiveBytes></CommPara>"
                + "<ControlerPara><RTCommEnable>" + rt + "</RTCommEnable><HISCommEnable>" + his + "</HISCommEnable><InfoCommEnable>" + info + "</InfoCommEnable>"
                + "<WriteCmdCommEnable>0</WriteCmdCommEnable><SaveTime>1</SaveTime><CumulateReportCommCycle>10</CumulateReportCommCycle>"
                + "<U6ReadAIFrame>1</U6ReadAIFrame><U6ReadDIFrame>1</U6ReadDIFrame><U6ReadCONFFrame>1</U6ReadCONFFrame><U6ReadFLOATFrame>1</U6ReadFLOATFrame>"
                + "<U6ReadAlarmFrame>1</U6ReadAlarmFrame><U6ReadCumulativeReportFrame>1</U6ReadCumulativeReportFrame>"
                + "<U6ReadOPEventFrame>1</U6ReadOPEventFrame><U6ReadFaultEventFrame>1</U6ReadFaultEventFrame></ControlerPara>"
                + "<Debug><XMLDB>0</XMLDB><DBStrategy>U6StandardStrategy</DBStrategy><CommMedia>2</CommMedia><CommMode>1</CommMode><RunMode>1</RunMode></Debug></Config>");
        }

        Process Start(string file, string args, string display)
        {
            ProcessStartInfo start = new ProcessStartInfo(file, args);
            start.UseShellExecute = false;
            start.RedirectStandardOutput = display == null;
            if (display != null)
            {
                start.EnvironmentVariables["DISPLAY"] = display;
                start.EnvironmentVariables["MONO_IOMAP"] = "all";
            }
            Process p = Process.Start(start);
            _started.Add(p);
            return p;
        }

        // A group with one meter of the model at the recorder, added as mHIS's dialogs add it.
        string Group(string model, int realDataState, DateTime start, DateTime end, int readCycle)
        {
            string pro = Group(model, "127.0.0.1");
            ModReadHis read = new ModReadHis();
            read.RecID = 1;
            read.ChNumber = 4;
            read.ReadRealDataState = realDataState;
            read.ReadCycle = readCycle;
            read.StartTime = start.ToString("yyyy-MM-dd HH:mm:ss");
            read.EndTime = end.ToString("yyyy-MM-dd HH:mm:ss");
            read.FloatStyle = "0123";
            read.ReadAlarm = read.ReadLog = read.ReadPowerOff = read.ReadHour = read.ReadDay = read.ReadCul = true;
            Bll.ProjectCfg.BllReadHis.Instance().Add(HIS_DB.GetSqlConn(pro + HIS_DB.PROJECT_CONFIG_PATH), read);
            return pro;
        }

        // A group with a meter of the model (Meter1, Meter2, ...) at the recorder on each IP address,
        // whose recorder address is the meter's number; no read is set up.
        string Group(string model, params string[] ips)
        {
            string pro = Path.Combine(_dir, "group" + _started.Count);
            Directory.CreateDirectory(pro);
            File.Copy(Path.Combine(_app, "AccessDB", "ProjectConfig.mdb"), Path.Combine(pro, "ProjectConfig.mdb"));
            for (int i = 1; i <= ips.Length; i++)
            {
                string name = "Meter" + i;
                Directory.CreateDirectory(Path.Combine(pro, name));
                File.Copy(Path.Combine(_app, "AccessDB", "MeterConfig.mdb"), Path.Combine(pro, name, "MeterConfig.mdb"));

                ModProjectDB db = new ModProjectDB();
                db.ProjectMainId = 1;
                db.DBName = name;
                db.DBDiscPath = "\\" + name;
                db.DBAbsPath = pro + "\\" + name;
                db.DBState = 1;
                Bll.ProjectCfg.BllProjectDB.Instance().AddNoReturn(HIS_DB.GetSqlConn(pro + HIS_DB.PROJECT_CONFIG_PATH), db);

                ModMeterInfo meter = new ModMeterInfo();
                meter.MeterName = name;
                meter.RecInfoId = Convert.ToInt32(Scalar(Path.Combine(_app, "AccessDB", "HisConfig.mdb"), "SELECT Id FROM RecInfo WHERE Name=?", model));
                meter.RecAddress = (short)i;
                meter.CommPortNoId = 1;
                meter.BaudRateId = 4;
                meter.DataBitsId = 5;
                meter.StopBitId = 1;
                meter.IPAddress = ips[i - 1];
                meter.FenreTroPort = _port.ToString();
                meter.DelayTime = 3;
                meter.DefSample = 1;
                meter.ReSendTime = 1;
                meter.MeterState = 1;
                meter.CommTypeId = 1;
                meter.ChNumber = 4;
                meter.OnOffChNumber = 0;
                Bll.MeterCfg.BllMeterInfo.Instance().AddNoReturn(HIS_DB.GetSqlConn(Path.Combine(pro, name, "MeterConfig.mdb")), meter);
            }
            return pro;
        }

        Process Run(string exe, string pro, string mode)
        {
            return Start("mono", "\"" + Path.Combine(_app, exe) + "\" \"" + pro + "," + _app + "," + mode + ",zh-CN\"", _display);
        }

        static object Scalar(string db, string sql, params object[] values)
        {
            using (OleDbConnection connection = new OleDbConnection(HIS_DB.GetSqlConn(db)))
            {
                connection.Open();
                OleDbCommand command = new OleDbCommand();
                command.Connection = connection;
                command.CommandText = sql;
                foreach (object v in values) command.Parameters.Add(new OleDbParameter("?", v));
                return command.ExecuteScalar();
            }
        }

        static DataTable Rows(string db, string sql)
        {
            using (OleDbConnection connection = new OleDbConnection(HIS_DB.GetSqlConn(db)))
            {
                DataTable table = new DataTable();
                new OleDbDataAdapter(sql, connection).Fill(table);
                return table;
            }
        }

        // Polls a check that may fail while the program still creates or writes the database.
        static bool Wait(Func<bool> done, int seconds)
        {
            for (DateTime end = DateTime.Now.AddSeconds(seconds); DateTime.Now < end; Thread.Sleep(200))
            {
                try
                {
                    if (done()) return true;
                }
                catch (Exception)
                {
                }
            }
            return false;
        }

        // The recorder's value of a channel at a time.
        static double Expected(int ch, DateTime t)
        {
            return 50 + 40 * Math.Sin(t.TimeOfDay.TotalSeconds * Math.PI / 1800 + ch);
        }

        [Theory]
        [InlineData("C3000")]
        [InlineData("R1000")]
        public void RealTime_ShowsTheMeter_AndSavesRealTimeRows(string model)
        {
            string pro = Group(model, 1, DateTime.Now, DateTime.Now, 1);
            Run("Velmeto RT.exe", pro, "RT");
            // The "starting" notice (MsgSleep) stands before the reading, then the curve window.
            Assert.True(Wait(() => X11.Windows(_display, "提示", true) > 0, 30));
            Assert.True(Wait(() => X11.Windows(_display, "实时采集", false) > 0, 30));

            string db = Path.Combine(pro, "Meter1", "RTMeterDB0001.mdb");
            Assert.True(Wait(() => Rows(db, "SELECT * FROM RTMeterDB0001").Rows.Count >= 3, 30));
            foreach (DataRow row in Rows(db, "SELECT * FROM RTMeterDB0001").Rows)
            {
                for (int ch = 0; ch < 4; ch++)
                {
                    double expected = Expected(ch, Convert.ToDateTime(row["Time"]));
                    Assert.InRange(Convert.ToDouble(row["Data" + (ch + 1)]), expected - 0.5, expected + 0.5);
                }
            }
            DataTable main = Rows(Path.Combine(pro, "Meter1", "MeterConfig.mdb"), "SELECT RecordName FROM MeDataMain");
            Assert.Equal("RTMeterDB0001", main.Rows[0]["RecordName"]);
        }

        [Theory]
        [InlineData("mL1500")]
        [InlineData("R1000")]
        public void HistoryRead_SavesEveryMinuteOfTheSpan_AndTheFileRecord(string model)
        {
            DateTime end = DateTime.Now.AddMinutes(-10);
            end = new DateTime(end.Year, end.Month, end.Day, end.Hour, end.Minute, 0);
            // Read in ReadCycle windows of 7 minutes (7, 7, 7, 7, 2): one row a sample time, no break rows.
            string pro = Group(model, 0, end.AddMinutes(-30), end, 7);
            Process collector = Run("Velmeto Info.exe", pro, "HIS");

            string config = Path.Combine(pro, "ProjectConfig.mdb");
            Assert.True(Wait(() => Convert.ToDouble(Scalar(config, "SELECT [Percent] FROM ReadHis WHERE RecID=?", 1)) == 100, 60));
            DateTime first = HistoryRows(pro, 1);
            Assert.InRange(first, end.AddMinutes(-30), end.AddMinutes(-29));

            // Closed after a complete read, it asks nothing and records the file in the meter's list.
            Assert.Equal(1, X11.Windows(_display, "历史数据读取", true));
            Assert.True(collector.WaitForExit(30000));
            HistoryFileListed(pro, 1);
        }

        [Fact]
        public void HistoryDialog_ReadsTwoMetersAtTwoAddresses_EachIntoItsOwnTable()
        {
            Start("mono", "\"" + Path.Combine(_app, "Recorder.exe") + "\" " + _port + " 2 4 27 127.0.0.2", null).StandardOutput.ReadLine();
            string pro = Group("mL1500", "127.0.0.1", "127.0.0.2");
            foreach (string file in new[] { "TestDriver.exe", "mHIS.Tests.dll", "xunit.assert.dll" })
            {
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file), Path.Combine(_app, file));
            }
            File.Copy(Path.Combine(_app, "mHIS.exe.config"), Path.Combine(_app, "TestDriver.exe.config"));
            Process driver = Start("mono", "\"" + Path.Combine(_app, "TestDriver.exe") + "\" " + typeof(CollectorTests).FullName + " " + nameof(HistoryDialogJob), _display);
            Assert.True(driver.WaitForExit(60000) && driver.ExitCode == 0);

            string config = Path.Combine(pro, "ProjectConfig.mdb");
            Assert.True(Wait(() => Convert.ToInt32(Scalar(config, "SELECT COUNT(*) FROM ReadHis WHERE [Percent]=100")) == 2, 90));
            Assert.Equal(1, X11.Windows(_display, "历史数据读取", true));
            Assert.True(Wait(() => { HistoryFileListed(pro, 1); HistoryFileListed(pro, 2); return true; }, 30));
            HistoryRows(pro, 1);
            HistoryRows(pro, 2);
        }

        // In the driver's process, in the application folder: mHIS's 历史 dialog on the group beside
        // the folder, every meter checked, the 30 minutes up to a whole minute 10 minutes ago, 启动.
        static void HistoryDialogJob()
        {
            string pro = Directory.GetDirectories(Path.Combine(Application.StartupPath, ".."), "group*")[0];
            FrmGetHisData dialog = new FrmGetHisData(null, new ModProjectMain { Id = 1, ShmPath = pro }, Rows(Path.Combine(pro, "ProjectConfig.mdb"), "SELECT * FROM ProjectDB"));
            dialog.Show();
            foreach (ListViewItem item in dialog.Controls.OfType<ListView>().Single().Items)
            {
                item.Checked = true;
            }
            DateTime end = DateTime.Now.AddMinutes(-10);
            DateTimePicker[] range = dialog.Controls.OfType<DateTimePicker>().ToArray();
            range[1].Value = new DateTime(end.Year, end.Month, end.Day, end.Hour, end.Minute, 0);
            range[0].Value = range[1].Value.AddMinutes(-30);
            dialog.Controls.OfType<Button>().Single(b => b.Text == "启动").PerformClick();
        }

        // The meter's history table: one sample a minute (the recorder's interval) over the 30
        // minutes, in order, each of its own recorder (at the meter's number as address); returns the
        // first time.
        static DateTime HistoryRows(string pro, int meter)
        {
            DataTable rows = Rows(Path.Combine(pro, "Meter" + meter, "HisMeterDB0001.mdb"), "SELECT * FROM HisMeterDB0001 ORDER BY [ID]");
            Assert.Equal(30, rows.Rows.Count);
            DateTime first = Convert.ToDateTime(rows.Rows[0]["Time"]);
            for (int i = 0; i < 30; i++)
            {
                DateTime t = Convert.ToDateTime(rows.Rows[i]["Time"]);
                Assert.Equal(first.AddMinutes(i), t);
                for (int ch = 0; ch < 4; ch++)
                {
                    double expected = Expected(ch + meter - 1, t);
                    Assert.InRange(Convert.ToDouble(rows.Rows[i]["Data" + (ch + 1)]), expected - 0.11, expected + 0.11);
                }
            }
            return first;
        }

        // The history file is recorded, enabled, in the meter's list of the group.
        static void HistoryFileListed(string pro, int meter)
        {
            DataTable main = Rows(Path.Combine(pro, "Meter" + meter, "MeterConfig.mdb"), "SELECT RecordName, AMState FROM MeDataMain");
            Assert.Equal("HisMeterDB0001", main.Rows[0]["RecordName"]);
            Assert.Equal(1, Convert.ToInt32(main.Rows[0]["AMState"]));
        }

        [Fact]
        public void InfoRead_SavesAlarmsLogPowerDownAndCumulation()
        {
            string pro = Group("mL1500", 0, DateTime.Now.AddDays(-1), DateTime.Now, 30);
            Process collector = Run("Velmeto Info.exe", pro, "Info");

            string db = Path.Combine(pro, "Meter1", "InfoMeterDB.mdb");
            foreach (string table in new[] { "AlarmMeterDB", "OperationMeterDB", "PowerDownMeterDB", "CumulationMeterDB" })
            {
                Assert.True(Wait(() => Rows(db, "SELECT * FROM " + table).Rows.Count > 0, 60), table);
            }
            // At 100 % (every info read done) closing asks nothing and the program ends; before,
            // the warning is shown, and closing it (cancel) keeps the program open.
            Assert.True(Wait(() =>
            {
                X11.Windows(_display, "提示", true);
                X11.Windows(_display, "历史数据读取", true);
                return collector.WaitForExit(3000);
            }, 90));
        }

        [Fact]
        public void Collector_RefusesAGroupWithNoMeterToRead()
        {
            string pro = Group("mL1500", -1, DateTime.Now.AddHours(-1), DateTime.Now, 30);
            Process collector = Run("Velmeto Info.exe", pro, "HIS");

            Assert.True(Wait(() => X11.Windows(_display, "提示", true) > 0, 30));
            Assert.True(collector.WaitForExit(20000));
            Assert.False(File.Exists(Path.Combine(pro, "Meter1", "HisMeterDB0001.mdb")));
        }

        public void Dispose()
        {
            for (int i = _started.Count - 1; i >= 0; i--)
            {
                try
                {
                    if (!_started[i].HasExited) _started[i].Kill();
                    _started[i].WaitForExit(5000);
                }
                catch (InvalidOperationException)
                {
                }
            }
            try
            {
                Directory.Delete(_dir, true);
            }
            catch (IOException)
            {
            }
        }

        /// <summary>
        /// Finds top-level windows on a display by their title and, if asked, closes them as a
        /// window manager's close box does (WM_DELETE_WINDOW).
        /// </summary>
        static class X11
        {
            [StructLayout(LayoutKind.Sequential)]
            struct XClientMessageEvent
            {
                public int type;
                public IntPtr serial;
                public int send_event;
                public IntPtr display;
                public IntPtr window;
                public IntPtr message_type;
                public int format;
                public IntPtr l0, l1, l2, l3, l4;
            }

            [DllImport("libX11.so.6")] static extern IntPtr XOpenDisplay(string name);
            [DllImport("libX11.so.6")] static extern int XCloseDisplay(IntPtr display);
            [DllImport("libX11.so.6")] static extern IntPtr XDefaultRootWindow(IntPtr display);
            [DllImport("libX11.so.6")] static extern int XQueryTree(IntPtr display, IntPtr window, out IntPtr root, out IntPtr parent, out IntPtr children, out int count);
            [DllImport("libX11.so.6")] static extern int XFetchName(IntPtr display, IntPtr window, out IntPtr name);
            [DllImport("libX11.so.6")] static extern int XFree(IntPtr data);
            [DllImport("libX11.so.6")] static extern IntPtr XInternAtom(IntPtr display, string name, bool onlyIfExists);
            [DllImport("libX11.so.6")] static extern int XSendEvent(IntPtr display, IntPtr window, bool propagate, IntPtr mask, ref XClientMessageEvent e);
            [DllImport("libX11.so.6")] static extern int XFlush(IntPtr display);

            public static int Windows(string display, string title, bool close)
            {
                IntPtr d = XOpenDisplay(display);
                if (d == IntPtr.Zero) return 0;
                int found = 0;
                IntPtr root, parent, children;
                int count;
                XQueryTree(d, XDefaultRootWindow(d), out root, out parent, out children, out count);
                for (int i = 0; i < count; i++)
                {
                    IntPtr window = Marshal.ReadIntPtr(children, i * IntPtr.Size);
                    IntPtr name;
                    if (XFetchName(d, window, out name) == 0 || name == IntPtr.Zero) continue;
                    // Mono writes WM_NAME as UTF-8 bytes; on Mono the "Ansi" marshalling is UTF-8.
                    string text = Marshal.PtrToStringAnsi(name);
                    XFree(name);
                    if (text != title) continue;
                    found++;
                    if (!close) continue;
                    XClientMessageEvent e = new XClientMessageEvent();
                    e.type = 33; // ClientMessage
                    e.display = d;
                    e.window = window;
                    e.message_type = XInternAtom(d, "WM_PROTOCOLS", false);
                    e.format = 32;
                    e.l0 = XInternAtom(d, "WM_DELETE_WINDOW", false);
                    XSendEvent(d, window, false, IntPtr.Zero, ref e);
                }
                if (children != IntPtr.Zero) XFree(children);
                XFlush(d);
                XCloseDisplay(d);
                return found;
            }
        }
    }
}
