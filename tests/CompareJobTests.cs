using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Model.DB;
using Model.DB.MeterCfg;
using ObdaVik.WinForm;
using ObdaVik.WinForm.SolutionForms;
using UIManage;
using Xunit;

// Compare mode (several files on one time axis) and the curve groups, on instruments M1 (file from
// T0) and M2 (file from T0 + 1 h), driven through mHIS's forms as in ViewJobTests.
[Collection("mHIS forms")]
public class CompareJobTests
{
    // mHIS switched to compare mode (menu 多文件模式, confirmed): the files of all instruments.
    static FrmFileInfoMange CompareMode(MainForm main)
    {
        Mhis.Call(main, "CompareModeToolStripMenuItem_Click", null, EventArgs.Empty);
        return main._FirstForm.m_instru._FileInfo;
    }

    // M1's channels 1 and 3 from its file's start and M2's channel 1 from 5 s after its file's
    // start join the compare list (a start before M2's file is refused first).
    static void AddBoth(FrmFileInfoMange files)
    {
        Add(files, 0, new[] { 0, 2 }, Mhis.T0);
        Add(files, 1, new[] { 0 }, Mhis.T0, Mhis.T0.AddHours(1).AddSeconds(5));
    }

    static void Add(FrmFileInfoMange files, int file, int[] channels, params DateTime[] starts)
    {
        Mhis.Get<ListView>(files, "FileListView").Items[file].Selected = true;
        Mhis.Call(files, "FileListView_Click", null, EventArgs.Empty);
        foreach (int c in channels)
        {
            files.ChCfgListView.Items[c].Checked = true;
        }
        Ui.Next(f =>
        {
            foreach (DateTime start in starts)
            {
                Mhis.Get<DateTimePicker>(f, "dtStart").Value = start;
                f.AcceptButton.PerformClick();
            }
        });
        Mhis.Call(files, "btnAdd_Click", null, EventArgs.Empty);
    }

    // The compare list viewed: FrmCompareInfo with the default span (1 h) and interval (1 s), then
    // the display settings (FrmMulSet), which `settings` may change.
    static FrmMulCurve View(MainForm main, Action<Form> settings)
    {
        Ui.Next(f =>
        {
            Ui.Next(g => { settings(g); Mhis.Call(g, "btnOK_Click", null, EventArgs.Empty); });
            Mhis.Call(f, "btnView_Click", null, EventArgs.Empty);
        });
        Mhis.Call(main._FirstForm.m_instru._FileInfo, "btnView_Click", null, EventArgs.Empty);
        return main._mulCurve;
    }

    static string[] Row(FrmMulCurve curve, int second)
    {
        return curve.m_MyData.Rows[second].ItemArray.Skip(1).Select(v => v.ToString()).ToArray();
    }

    [Fact]
    public void TwoInstruments_OnOneTimeAxis_FromTheirChosenStarts()
    {
        Mhis.Create(20, "M1", "M2");
        MainForm main = Mhis.Start();
        FrmFileInfoMange files = CompareMode(main);
        Mhis.Call(files, "btnView_Click", null, EventArgs.Empty);
        Assert.Equal(2, Ui.Messages.Count);   // the mode change asked, then no file picked
        AddBoth(files);
        Assert.Equal(3, Ui.Messages.Count);   // a start before M2's file
        FrmMulCurve curve = View(main, f =>
        {
            Mhis.Get<RadioButton>(f, "rdoDesc").Checked = true;
            Mhis.Get<RadioButton>(f, "rdoOnePage").Checked = true;
        });

        Assert.Equal(3601, curve.m_MyData.Rows.Count);
        Assert.Equal(new[] { "0", "20", "5" }, Row(curve, 0));
        Assert.Equal(new[] { "14", "34", "19" }, Row(curve, 14));
        Assert.Equal(new[] { "15", "35", "" }, Row(curve, 15));
        Assert.Equal(new[] { "", "", "" }, Row(curve, 20));
        Assert.Equal(1, curve.PageCount);
        ZedGraph.CurveList curves = curve.zedGraphSingelY.GraphPane.CurveList;
        Assert.Equal(new[] { 0.0, 60.0, 2.5 }, curves.Select(c => c.Points[0].Y));
        Assert.True(double.IsNaN(curves[2].Points[15].Y));
        Assert.Equal(new[] { "M1 D1", "M1 D3", "M2 D1" }, Mhis.Get<ListView>(curve.m_frmchl, "FlatList").Items.Cast<ListViewItem>().Select(i => i.SubItems[4].Text + " " + i.SubItems[6].Text));
        Mhis.End(main);
    }

    [Fact]
    public void CurveSettings_AndPrintTitle()
    {
        Mhis.Create(20, "M1", "M2");
        MainForm main = Mhis.Start();
        AddBoth(CompareMode(main));
        FrmMulCurve curve = View(main, f => { });
        Ui.Next(f =>
        {
            TextBox grid = Mhis.Get<TextBox>(f, "tbYSingleRecord");
            grid.Text = "0";
            Mhis.Call(f, "tbYSingleRecord_Leave", null, EventArgs.Empty);
            Assert.Equal("10", grid.Text);
            grid.Text = "20";
            Mhis.Call(f, "btnOk_Click", null, EventArgs.Empty);
        });
        Mhis.Click(curve, "toolStrip1", "曲线设置");
        Assert.Equal(3, Ui.Messages.Count);
        Assert.Equal("20", Mhis.Rows(HIS_DB.GetHisSqlConn(), "MulYConfig").Rows[0]["YGrid"].ToString());
        Assert.Equal(20, curve.zedGraphSingelY.GraphPane.YAxis.Scale.MajorStep);

        Ui.Next(f => { f.Controls.OfType<TextBox>().Single().Text = "Run 7"; f.AcceptButton.PerformClick(); });
        new FrmSetCurveT(curve).ShowDialog();
        Assert.Equal("Run 7", curve.zedGraphSingelY.GraphPane.Title.Text);
        Mhis.End(main);
    }

    [Fact]
    public void CurveGroup_SavedListedOpenedDeleted()
    {
        Mhis.Create(20, "M1", "M2");
        MainForm main = Mhis.Start();
        AddBoth(CompareMode(main));
        Ui.Next(f =>
        {
            Ui.Next(g =>
            {
                g.AcceptButton.PerformClick();
                g.Controls.OfType<TextBox>().Single().Text = "GA";
                g.AcceptButton.PerformClick();
            });
            Mhis.Call(f, "btnSave_Click", null, EventArgs.Empty);
            Ui.Next(g => Mhis.Call(g, "btnOK_Click", null, EventArgs.Empty));
            Mhis.Call(f, "btnView_Click", null, EventArgs.Empty);
        });
        Mhis.Call(main._FirstForm.m_instru._FileInfo, "btnView_Click", null, EventArgs.Empty);
        Assert.Equal(3, Ui.Messages.Count);   // the empty group name
        string conn = HIS_DB.GetSqlConn(Mhis.Group + HIS_DB.PROJECT_CONFIG_PATH);
        Assert.Equal(new[] { 1, 2, 3 }, new[] { "MeGroupMain", "MeGroupDataMain", "MeGroupDtl" }.Select(t => Mhis.Rows(conn, t).Rows.Count));
        Assert.Equal("1", Mhis.Rows(conn, "MeGroupDataMain").Rows[0]["IntervalTimeTypeId"].ToString());   // the step unit shown, seconds

        string[] listed = null;
        Ui.Next(f =>
        {
            ListView groups = Mhis.Get<ListView>(f, "GroupListView");
            listed = groups.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
            groups.Items[0].Selected = true;
            Ui.Next(g =>
            {
                Ui.Next(h => Mhis.Call(h, "btnOK_Click", null, EventArgs.Empty));
                Mhis.Call(g, "btnView_Click", null, EventArgs.Empty);
            });
            Mhis.Call(f, "btnOpen_Click", null, EventArgs.Empty);
            Mhis.Call(f, "btnDel_Click", null, EventArgs.Empty);
            Assert.Empty(groups.Items);
        });
        Mhis.Call(main._FirstForm.m_instru, "ShowGroupClick");
        Assert.Equal(new[] { "GA", "1", "小时" }, listed);
        Assert.Equal(new[] { "0", "20", "5" }, Row(main._mulCurve, 0));
        Assert.Equal(new[] { 0, 0, 0 }, new[] { "MeGroupMain", "MeGroupDataMain", "MeGroupDtl" }.Select(t => Mhis.Rows(conn, t).Rows.Count));
        Mhis.End(main);
    }

    // The merged time axis: one row per step over the span; a file's sample goes to the step at
    // or before its seconds from the file's chosen start, the first one of a step is kept, and
    // samples before that start are left out.
    [Fact]
    public void MergedTimeAxis_StepsFromEachFilesStart()
    {
        Mhis.Create(20, "M1", "M2");
        SingleRectManage manage = new SingleRectManage();
        manage.MulInfo.IntervalTime = 2;
        manage.MulInfo.IntervalTimeTypeId = 1;
        for (int m = 0; m < 2; m++)
        {
            ViewMeDataMain file = new ViewMeDataMain { Tag = manage.CreateMulRectTag(), TableName = "Tbl1", DBAbsPath = Mhis.Group + "\\M" + (m + 1) + "\\MeterDB1.mdb" };
            file.SchBeginTime = Mhis.T0.AddHours(m).AddSeconds(m == 0 ? 3 : -4);
            file.SchEndTime = file.SchBeginTime.AddHours(1);
            manage.AddMulRectInfo(file, new List<ModMeGroupDtl> { new ModMeGroupDtl { HisChlNum = 1 } });
        }
        manage.InitMulRectTblField();
        manage.InitAddMulRectTblRecord();
        manage.AssembledMulRectTblData();
        Assert.Equal(1801, manage.TblCurve.Rows.Count);
        Assert.Equal(new object[] { 3600.0, "", "" }, manage.TblCurve.Rows[1800].ItemArray);
        string[][] rows = manage.TblCurve.Rows.Cast<DataRow>().Take(13).Select(r => new[] { r[1].ToString(), r[2].ToString() }).ToArray();
        Assert.Equal(new[] { "3", "" }, rows[0]);
        Assert.Equal(new[] { "7", "0" }, rows[2]);
        Assert.Equal(new[] { "19", "12" }, rows[8]);
        Assert.Equal(new[] { "", "18" }, rows[11]);
        Assert.Equal(new[] { "", "" }, rows[12]);
        Directory.Delete(Mhis.App, true);
    }
}
