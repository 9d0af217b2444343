using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Model.DB;
using Model.DB.Meter;
using ObdaVik.WinForm;
using ObdaVik.WinForm.SolutionForms;
using Xunit;

// An instrument's events (tree → FrmInfo → FrmEventInfo) and cumulative reports (tree →
// FrmSumReport → FrmQueryEvent) as mHIS shows them, on the information database that the
// collector's Info mode writes. The jobs run as ImportJobTests runs its own.
[Collection("mHIS forms")]
public class EventJobTests
{
    static readonly DateTime T = new DateTime(2024, 3, 5, 8, 0, 0);

    [Fact]
    public void EventsAndReports_ListedByKind_InTheChosenRange()
    {
        ImportJobTests.InApp(typeof(EventJobTests), nameof(ListJobs));
    }

    [Fact]
    public void EventQuery_EndBeforeStart_IsRefused()
    {
        ImportJobTests.InApp(typeof(EventJobTests), nameof(RefusedJob));
    }

    static void ListJobs()
    {
        MainForm main = Open();
        Form events = Show(main, ImageIco.EventInfo, "_frminfo");
        Assert.Equal(new[] { "2|" + T + "|" + T.AddMinutes(10), "1|" + T.AddHours(1) + "|" + T.AddHours(1).AddMinutes(5) },
            Query(events, "rdoDrop", f => { }).Select(r => r[0] + "|" + DateTime.Parse((string)r[1]) + "|" + DateTime.Parse((string)r[2])));
        Assert.Equal(new[] { "已消|LT-303|已消警" },
            Query(events, "rdoAlarm", f => Mhis.Get<TrackBar>(f, "trackBarStartTime").Value = 60).Select(r => r[2] + "|" + r[4] + "|" + r[5]));
        Assert.Equal(new[] { "开机", "组态修改" }, Query(events, "rdolog", f => { }).Select(r => r[2]));

        Form reports = Show(main, ImageIco.Report, "_Queryconditionulllock");
        Assert.Equal(new[] { "1|10.5", "2|20.25" }, Query(reports, "rdoHour", f => { }).Select(r => r[2] + "|" + r[3]));
        Assert.Equal(new[] { "1|240" }, Query(reports, "rdoDay", f => { }).Select(r => r[2] + "|" + r[3]));
        Assert.Equal(new[] { "1|12345|流量", "2|678|热流量" }, Query(reports, "rdoCul", f => { }).Select(r => r[2] + "|" + r[3] + "|" + r[4]));
        Assert.Empty(Query(reports, "rdoYear", f => { }));
        Assert.Empty(ImportJobTests.Messages);
    }

    static void RefusedJob()
    {
        MainForm main = Open();
        Form events = Show(main, ImageIco.EventInfo, "_frminfo");
        DataRow[] rows = Query(events, "rdoDrop", f =>
        {
            Mhis.Get<TrackBar>(f, "trackBarStartTime").Value = 3600;
            Mhis.Get<TrackBar>(f, "trackBarEndTime").Value = 0;
            Assert.Equal(3600, Mhis.Get<TrackBar>(f, "trackBarEndTime").Value);
        });
        Assert.Equal(new[] { "结束时间不能小于起始时间！" }, ImportJobTests.Messages);
        Assert.Equal(new object[] { 1 }, rows.Select(r => r[0]));
    }

    // mHIS with the default group opened, whose meter M1 has the information database that the
    // collector's Info mode makes (MeterStrategy.CreatDB: the template, one table per kind) and
    // fills through SaveProc (MeterDBSave), the totals by its frame 14.
    static MainForm Open()
    {
        MainForm main = ImportJobTests.Start();
        string meter = ImportJobTests.AddMeter("M1");
        string info = meter + HIS_DB.INFO_METER_DB_PATH;
        File.Copy(Application.StartupPath + HIS_DB.DB_TP_PATH + HIS_DB.METER_DB_PATH, info);
        foreach (string table in new[] { HIS_DB.ALARM_METER_DB_CODE, HIS_DB.OPERATION_METER_DB_CODE, HIS_DB.POWERDOWN_METER_DB_CODE, HIS_DB.CUMULATION_METER_DB_CODE })
        {
            Bll.MeterCfg.BllPubOperate.Instance().CreateMeterDBTbl(HIS_DB.GetSqlConn(info), 0, table);
        }
        Model.Meter.DeviceInfo device = new Model.Meter.DeviceInfo { MeterDBPath = info, ProPath = ImportJobTests.Group, CumulationMeterDBName = HIS_DB.CUMULATION_METER_DB_CODE };
        Device.Meter m1 = new Device.Meter(device);
        CommProc.SaveProc save = new CommProc.SaveProc();
        string f = "yyyy/MM/dd HH:mm:ss";
        save.SavePowerDownInfoData(m1, HIS_DB.POWERDOWN_METER_DB_CODE, new ModPowerDownInfo { powerDownTime = T.AddHours(1).ToString(f), powerUpTime = T.AddHours(1).AddMinutes(5).ToString(f) });
        save.SavePowerDownInfoData(m1, HIS_DB.POWERDOWN_METER_DB_CODE, new ModPowerDownInfo { powerDownTime = T.ToString(f), powerUpTime = T.AddMinutes(10).ToString(f) });
        save.SaveAlarmInfoData(m1, HIS_DB.ALARM_METER_DB_CODE, new ModAlarmInfo { alarmTime = T.ToString(f), alarmType = ModAlarmInfo.Alarm_Type.上上限报警, cancelAlarmType = ModAlarmInfo.CancelAlarm_Type.未消, cancelAlarmTime = "", tag = "TI-101" });
        save.SaveAlarmInfoData(m1, HIS_DB.ALARM_METER_DB_CODE, new ModAlarmInfo { alarmTime = T.AddMinutes(2).ToString(f), alarmType = ModAlarmInfo.Alarm_Type.上限报警, cancelAlarmType = ModAlarmInfo.CancelAlarm_Type.已消, cancelAlarmTime = T.AddMinutes(3).ToString(f), tag = "LT-303" });
        save.SaveOperationInfoList(m1, HIS_DB.OPERATION_METER_DB_CODE, new ModOperationInfo { operationTime = T, operationInfo = "开机" });
        save.SaveOperationInfoList(m1, HIS_DB.OPERATION_METER_DB_CODE, new ModOperationInfo { operationTime = T.AddDays(1), operationInfo = "组态修改" });
        save.SaveCumulateHourData(m1, HIS_DB.CUMULATION_METER_DB_CODE, new ModCumulateReport { chanNO = 1, reportTime = T, reportValue = 10.5, reportKind = ModCumulateReport.Report_Kind.HOUR });
        save.SaveCumulateHourData(m1, HIS_DB.CUMULATION_METER_DB_CODE, new ModCumulateReport { chanNO = 2, reportTime = T.AddHours(1), reportValue = 20.25, reportKind = ModCumulateReport.Report_Kind.HOUR });
        save.SaveCumulateHourData(m1, HIS_DB.CUMULATION_METER_DB_CODE, new ModCumulateReport { chanNO = 1, reportTime = T.Date, reportValue = 240, reportKind = ModCumulateReport.Report_Kind.DAY });
        // Frame 14's reply: 2 totals, channel byte (its low bits the type) and 4-byte value each.
        byte[] reply = { 0x14, 0, 10, 0, 2, 0, 0x39, 0x30, 0, 0, 1, 0xA6, 0x02, 0, 0 };
        Mhis.Call(new Protocol.Fenretro.ReadCumulativeFrame14(m1), "ParsePrivateData", reply, (uint)reply.Length);
        main._FirstForm.OpenPro2();
        return main;
    }

    // The list form that the tree's node of that kind opens, clicked where it is drawn (the form's
    // field in the tree view).
    static Form Show(MainForm main, ImageIco kind, string field)
    {
        FrmInstrumentTreeView tree = main._FirstForm.m_instru;
        TreeView nodes = Mhis.Get<TreeView>(tree, "treeViewGuid");
        Mhis.Click(nodes.Nodes[0].Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).Single(n => n.ImageIndex == (int)kind));
        return Mhis.Get<Form>(tree, field);
    }

    // The list's query button: in its dialog the kind chosen, the range set, then Query; the rows
    // listed after.
    static DataRow[] Query(Form list, string kind, Action<Form> range)
    {
        ImportJobTests.Answers.Enqueue(f =>
        {
            Mhis.Get<RadioButton>(f, kind).Checked = true;
            range(f);
            Mhis.Call(f, "btnQ_Click", null, EventArgs.Empty);
        });
        list.Controls.OfType<ToolStrip>().Single().Items[0].PerformClick();
        return ((DataTable)list.Controls.OfType<DataGridView>().Single().DataSource).Rows.Cast<DataRow>().ToArray();
    }
}
