using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Device;
using DeviceService;
using General;
using Manager;
using Model.DB;
using Model.DB.MeterCfg;
using Model.DB.ProjectCfg;
using Model.Meter;
using Xunit;

namespace mHIS.Tests
{
    /// <summary>
    /// Meters built by DeviceFactory read the recorder stand-in over UDP on 127.0.0.1, through
    /// RouteManager and CommProcManager. One application folder and one configuration (real time
    /// and history on) serve the three tests.
    /// </summary>
    public class DeviceTests : IDisposable
    {
        static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        static readonly string App = AppFolder();
        static int _next;
        readonly int _port = 20000 + Process.GetCurrentProcess().Id % 4000 * 3 + Interlocked.Increment(ref _next);
        Process _recorder;

        static string AppFolder()
        {
            string app = Path.Combine(Bin, "device-app");
            if (Directory.Exists(app)) Directory.Delete(app, true);
            Directory.CreateDirectory(Path.Combine(app, "Oem"));
            CopyTemplate("HisConfig.mdb", Path.Combine(app, "AccessDB", "HisConfig.mdb"));
            File.WriteAllText(Path.Combine(app, "Oem", "oemConfig.xml"), "<Config></Config>");
            File.WriteAllText(Path.Combine(app, "Config.xml"), "<Config><CommPara><Timeout>3</Timeout><MaxSendTimes>3</MaxSendTimes>"
                + "<SendInterval>5</SendInterval><ReadCycle>30</ReadCycle><ThreadTick>20</ThreadTick><MinReceiveBytes>6</MinReceiveBytes></CommPara>"
                + "<ControlerPara><RTCommEnable>1</RTCommEnable><HISCommEnable>1</HISCommEnable><InfoCommEnable>0</InfoCommEnable>"
                + "<WriteCmdCommEnable>0</WriteCmdCommEnable><SaveTime>0</SaveTime><CumulateReportCommCycle>10</CumulateReportCommCycle>"
                + "<U6ReadAIFrame>1</U6ReadAIFrame><U6ReadDIFrame>1</U6ReadDIFrame><U6ReadCONFFrame>1</U6ReadCONFFrame><U6ReadFLOATFrame>1</U6ReadFLOATFrame>"
                + "<U6ReadAlarmFrame>1</U6ReadAlarmFrame><U6ReadCumulativeReportFrame>1</U6ReadCumulativeReportFrame>"
                + "<U6ReadOPEventFrame>1</U6ReadOPEventFrame><U6ReadFaultEventFrame>1</U6ReadFaultEventFrame></ControlerPara></Config>");
            XMLConfig.StartupPath = app;
            return app;
        }

        static void CopyTemplate(string name, string to)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(to));
            File.Copy(Path.Combine(Bin, "..", "app", "AccessDB", name), to);
        }

        // A meter of the given model at the recorder, in a project folder of its own whose history
        // database has a table with one column per channel.
        Meter NewMeter(string model, int channels, params string[] recorder)
        {
            string pro = Path.Combine(App, "pro" + _port);
            string db = Path.Combine(pro, "Meter", "HisMeterDB0001.mdb");
            CopyTemplate("ProjectConfig.mdb", Path.Combine(pro, "ProjectConfig.mdb"));
            CopyTemplate("MeterConfig.mdb", Path.Combine(pro, "Meter", "MeterConfig.mdb"));
            CopyTemplate("MeterDB.mdb", db);
            Bll.MeterCfg.BllPubOperate.Instance().CreateMeterDBTbl(HIS_DB.GetSqlConn(db), channels, "HisMeterDB0001");

            ViewModMeterInfo m = new ViewModMeterInfo();
            m.RecInfoName = m.MeterName = model;
            m.CommType = "Eth";
            m.CommTypeId = 1;
            m.IPAddress = "127.0.0.1";
            m.FenreTroPort = (short)_port;
            m.RecAddress = 1;
            m.BaudRateName = "9600";
            m.DelayTime = 3;
            m.ReSendTime = 1;
            m.MeterState = 1;
            m.ChNumber = (short)channels;
            DeviceInfo info = new DeviceInfo();
            info.viewModMeterInfo = m;
            info.ProPath = pro;
            info.MeterDBName = "HisMeterDB0001";
            info.MeterDBPath = db;
            Meter meter = DBAccess.DeviceFactory.CreateControler(info);
            meter.ModReadHis = new ModReadHis();
            meter.ModReadHis.ChNumber = channels;
            meter.ModReadHis.ReadState = 1;

            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(Bin, "Recorder.exe") + "\" " + _port + " 1 " + channels + " 27 " + string.Join(" ", recorder));
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            _recorder = Process.Start(start);
            _recorder.StandardOutput.ReadLine();
            return meter;
        }

        static RouteCommProc Start(Meter meter)
        {
            int error = 0;
            RouteManager.Instance.RouteList.Clear();
            CommProcManager.Instance.routeCommProcList.Clear();
            RouteManager.Instance.CreateRouteList(new List<Meter> { meter }, ref error);
            CommProcManager.Instance.Init(RouteManager.Instance.RouteList);
            return CommProcManager.Instance.routeCommProcList[0];
        }

        static bool Wait(Func<bool> done, int seconds)
        {
            for (DateTime end = DateTime.Now.AddSeconds(seconds); !done() && DateTime.Now < end;) Thread.Sleep(50);
            return done();
        }

        // The recorder's value of a channel at a time.
        static double Expected(int ch, DateTime t)
        {
            return 50 + 40 * Math.Sin(t.TimeOfDay.TotalSeconds * Math.PI / 1800 + ch);
        }

        [Fact]
        public void Meter_ReadsItsConfigurationAndRealTimeValues()
        {
            Meter meter = NewMeter("C3000", 4);
            Start(meter);
            CommProcManager.Instance.StartComm();

            Assert.True(Wait(() => meter.AIData != null && meter.AIData.Length == 4 && meter.AIData[3].valuePercent != 0, 20));
            Assert.Equal("C3000", meter.generalInfo.seriesDesc + meter.generalInfo.typeDesc);
            for (int i = 0; i < 4; i++)
            {
                Assert.Equal(100f, meter.AIData[i].HighLimit);
                Assert.InRange(meter.AIData[i].value, Expected(i, meter.DTime) - 0.5, Expected(i, meter.DTime) + 0.5);
            }
        }

        [Fact]
        public void HistoryRead_SavesTheSamples_AndStopsAtHistoryFinished()
        {
            DateTime end = DateTime.Now.AddMinutes(-10);
            Meter meter = NewMeter("mL1500", 1);
            meter.ModReadHis.ReadState = 0;
            meter.ModReadHis.StartTime = end.AddMinutes(-30).ToString();
            meter.ModReadHis.EndTime = end.ToString();
            meter.ModReadHis.ReadCycle = 60;
            Start(meter);
            CommProcManager.Instance.StartComm();

            Assert.True(Wait(() => meter.State, 30));
            Assert.Equal(1, meter.ModReadHis.ReadState);
            Assert.Equal(100f, meter.commStatistic.ReceivePercent);
            OleDbConnection connection = new OleDbConnection(HIS_DB.GetSqlConn(meter.controlerInfo.MeterDBPath));
            connection.Open();
            OleDbCommand command = new OleDbCommand();
            command.Connection = connection;
            command.CommandText = "SELECT [Time],[Data1] FROM HisMeterDB0001 ORDER BY [ID]";
            int rows = 0;
            using (OleDbDataReader reader = command.ExecuteReader(CommandBehavior.CloseConnection))
            {
                for (; reader.Read(); rows++)
                {
                    DateTime t = Convert.ToDateTime(reader["Time"]);
                    Assert.InRange(Convert.ToDouble(reader["Data1"]), Expected(0, t) - 0.11, Expected(0, t) + 0.11);
                }
            }
            Assert.Equal(30, rows);
        }

        [Fact]
        public void ReplyWithBadCrc_IsSentAgain_ThenTheMeterIsDropped()
        {
            Meter meter = NewMeter("C3000", 4, "badcrc");
            int failed = 0;
            CommDevice dropped = null;
            RouteCommProc proc = Start(meter);
            proc.ParseFailedEvent += sender => Interlocked.Increment(ref failed);
            proc.RemoveMeter += device => dropped = dropped ?? device;
            CommProcManager.Instance.StartComm();

            Assert.True(Wait(() => dropped != null, 20));
            Assert.Same(meter, dropped);
            Assert.True(failed > meter.viewModMeterInfo.ReSendTime + 1);
        }

        // Replies a device may give: a custom unit whose lead byte 0xAD is followed by a byte that
        // names no unit, and a history start time with a zero read pointer and no valid time.
        [Fact]
        public void ConfigAndStartTimeReplies_OddUnitAndZeroPointer_AreParsed()
        {
            Meter meter = NewMeter("C3000", 1);
            byte[] config = new byte[40];
            config[18] = 0xFF;
            config[19] = 0xAD;
            config[20] = 0x41;
            Task parse = Task.Run(() => Mhis.Call(new Protocol.Fenretro.AIConfigReadFrame22(meter, 0), "ParsePrivateData", config, (uint)config.Length));
            Assert.True(parse.Wait(5000));

            Assert.True((bool)Mhis.Call(new Protocol.Fenretro.GetHisStartTimeFrame16(meter, 0, DateTime.Now.AddHours(-1), DateTime.Now), "ParsePrivateData", new byte[20], 20u));
            Assert.Equal("无数据", meter.commStatistic.CommDesc);
        }

        public void Dispose()
        {
            CommProcManager.Instance.StopComm();
            _recorder.Kill();
        }
    }
}
