using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Bll.MeterCfg;
using Bll.ProjectCfg;
using Model.DB;
using Model.DB.MeterCfg;
using Model.DB.ProjectCfg;
using ObdaVik.WinForm;
using ObdaVik.WinForm.SolutionForms;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;
using ZedGraph;

// mHIS's forms run in this process on a copy of the application folder: its default group holds
// instruments whose files are written with the Bll calls of the import. Modal windows are
// answered by Ui. The tests of the forms share the statics of mHIS, so they run one at a time.
[CollectionDefinition("mHIS forms", DisableParallelization = true)]
public class MhisForms { }

static class Mhis
{
    public static readonly DateTime T0 = new DateTime(2024, 3, 5, 10, 0, 0);
    public static string App, Group;

    // Instrument i's file starts at T0 + i hours and holds `seconds` samples 1 s apart; channel c
    // (kPa 0..200, kPa 0..200, m3/h -100..100) has the value 10·c + n at sample n.
    public static void Create(int seconds, params string[] meters)
    {
        App = WinStartTests.AppFolder();
        HIS_DB.HIS_CONFIG_STRATUP_PATH = App;
        General.XMLConfig.StartupPath = App;
        Group = App + "\\Project\\" + Assistant.MeterGroup.DEF_METER_GROUP;
        Directory.CreateDirectory(Group);
        Directory.CreateDirectory(App + "/ExcelTable");
        File.Copy(App + "/AccessDB/ProjectConfig.mdb", Group + "/ProjectConfig.mdb");
        string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        ModProjectMain pro = new ModProjectMain { ProName = Assistant.MeterGroup.DEF_METER_GROUP, ShmPath = Group, ShmKey = "K", CreateTime = now, ModifyTime = now, State = Assistant.STATE.DEF_PRO };
        BllProjectMain.Instance().AddNoReturn(HIS_DB.GetHisSqlConn(), pro);
        pro.Id = BllProjectMain.Instance().GetMaxId(HIS_DB.GetHisSqlConn());
        for (int m = 0; m < meters.Length; m++)
        {
            string path = Group + "\\" + meters[m];
            Directory.CreateDirectory(path);
            File.Copy(App + "/AccessDB/MeterConfig.mdb", path + "/MeterConfig.mdb");
            File.Copy(App + "/AccessDB/MeterDB.mdb", path + "/MeterDB1.mdb");
            BllProjectDB.Instance().Add(HIS_DB.GetSqlConn(Group + HIS_DB.PROJECT_CONFIG_PATH), new ModProjectDB { ProjectMainId = pro.Id, DBName = meters[m], DBDiscPath = "\\" + meters[m] + HIS_DB.METER_CONFIG_PATH, DBAbsPath = path + HIS_DB.METER_CONFIG_PATH, DBKey = "K" + m, DBState = 1, CreateTime = now, ModifyTime = now, DBCreateTime = now });
            AddFile(path, meters[m] + ".HIS", T0.AddHours(m), seconds);
        }
    }

    static void AddFile(string meterPath, string name, DateTime start, int seconds)
    {
        string cfg = Cfg(meterPath), table = "Tbl1";
        BllMeDBInfo.Instance().AddNoReturn(cfg, new ModMeDBInfo { DBName = "MeterDB1", DBKey = "D", DBDiscPath = "\\MeterDB1.mdb", DBAbsPath = meterPath + "\\MeterDB1.mdb", DBState = 1 });
        BllMeDataCfgMain.Instance().AddNoReturn(cfg, new ModMeDataCfgMain { Desc = "MeterDBTemp", IntervalTime = 1, IntervalTimeTypeId = 1, NumAI = 3, MeterState = 1 });
        for (int c = 0; c < 3; c++)
        {
            BllMeDataCfgDtl.Instance().AddNoReturn(cfg, new ModMeDataCfgDtl { MeDataCfgId = 1, HisChlNum = c + 1, RlyChlName = "CH" + (c + 1), Tag = "TAG" + (c + 1), Unit = c == 2 ? "m3/h" : "kPa", Decimals = 1, ChlRangeL = c == 2 ? -100 : 0, ChlRangeH = c == 2 ? 100 : 200, ChlDesc = "D" + (c + 1), ChlUserInfo = "U" + (c + 1), ChlDescNO = "", ChlDescOFF = "", Check = 1, ChlColor = Color.FromArgb(255, 0, 60 * c, 0).ToArgb().ToString() });
        }
        BllMeDataMain.Instance().AddNoReturn(cfg, new ModMeDataMain { RecordName = name, MeDataCfgMainId = 1, AllBeginTime = start, AllEndTime = start.AddSeconds(seconds - 1), AMState = 1, DelTime = "", ReadChlNum = 3 });
        BllMeDataDtl.Instance().AddNoReturn(cfg, new ModMeDataDtl { MeDataMainId = 1, SaveDBInfoId = 1, FileName = name, HisChanNum = 3, BeginTime = start, EndTime = start.AddSeconds(seconds - 1), TableName = table, ADState = 1 });
        string db = HIS_DB.GetSqlConn(meterPath + "\\MeterDB1.mdb");
        Assert.True(BllPubOperate.Instance().CreateMeterDBTbl(db, 3, table));
        BasicFile.HDAFile.BlockData block = new BasicFile.HDAFile.BlockData { ChlData = new BasicFile.HDAFile.ChlData[3] };
        for (int c = 0; c < 3; c++)
        {
            block.ChlData[c].HisData = Enumerable.Range(0, seconds).Select(n => new BasicFile.HDAFile.HISData { Time = start.AddSeconds(n), Value = 10 * c + n }).ToArray();
        }
        DataSave save = new DataSave { ChanCount = 3, Values = new float[3] };
        using (OleDbConnection conn = new OleDbConnection(db))
        {
            conn.Open();
            OleDbCommand cmd = new OleDbCommand { Connection = conn };
            for (uint n = 0; n < seconds; n++)
            {
                BllPubOperate.Instance().InsertHDAData(cmd, table, block, n, save);
            }
        }
    }

    public static string Cfg(string meterPath)
    {
        return HIS_DB.GetSqlConn(meterPath + HIS_DB.METER_CONFIG_PATH);
    }

    // mHIS as started (main form, start page), with the group opened from the start page: in
    // single mode the first instrument's file list shows.
    public static MainForm Start()
    {
        MainForm main = new MainForm();
        typeof(AppPara).GetField("_DirectoryPath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(main.g_AppPara, App);
        main.g_AppPara.HisConfigSqlConn = HIS_DB.GetHisSqlConn();
        Ui.Start();
        main.Show();
        Call(main, "timer1_Tick", null, EventArgs.Empty);
        main._FirstForm.OpenPro2();
        return main;
    }

    // mHIS started on one instrument's file of `seconds` samples, viewed with its default range.
    public static MainForm Viewing(int seconds)
    {
        Create(seconds, "M1");
        MainForm main = Start();
        View(main);
        return main;
    }

    // Views the first file of the list (checked channels, the range the dialog offers).
    public static void View(MainForm main)
    {
        Ui.Next(f => Call(f, "btnOK_Click", null, EventArgs.Empty));
        Call(main._FirstForm.m_instru._SingelFileInfo, "btnView_Click", null, EventArgs.Empty);
    }

    public static void Click(Control owner, string toolStrip, string item)
    {
        Get<ToolStrip>(owner, toolStrip).Items.Cast<ToolStripItem>().First(i => i.Text == item).PerformClick();
    }

    // A click as Mono delivers it: the button down and up messages at the point's position.
    public static void Click(Control control, Point point)
    {
        IntPtr at = (IntPtr)(point.Y << 16 | point.X);
        Call(control, "WndProc", Message.Create(control.Handle, 0x201, (IntPtr)1, at));   // WM_LBUTTONDOWN
        Call(control, "WndProc", Message.Create(control.Handle, 0x202, IntPtr.Zero, at));   // WM_LBUTTONUP
    }

    public static void Click(TreeNode node)
    {
        Rectangle r = node.Bounds;
        Click(node.TreeView, new Point(r.X + r.Width / 2, r.Y + r.Height / 2));
    }

    public static T Get<T>(object o, string field)
    {
        for (Type t = o.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo f = t.GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (f != null)
            {
                return (T)f.GetValue(o);
            }
        }
        throw new MissingFieldException(o.GetType().Name, field);
    }

    public static object Call(object o, string method, params object[] args)
    {
        for (Type t = o.GetType(); t != null; t = t.BaseType)
        {
            MethodInfo m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                .FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length);
            if (m != null)
            {
                return m.Invoke(o, args);
            }
        }
        throw new MissingMethodException(o.GetType().Name, method);
    }

    public static DataTable Rows(string conn, string table)
    {
        return BllPubOperate.Instance().GetSelectList(conn, 0, "", "", "Id", table);
    }

    public static void End(MainForm main)
    {
        Ui.Stop();
        main.Dispose();
        Directory.Delete(App, true);
    }
}

// Answers the modal windows: a message box is noted and closed with Yes (or OK); any other window
// goes to the next queued answer, or is cancelled.
static class Ui
{
    public static readonly List<string> Messages = new List<string>();
    static readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
    static readonly HashSet<Form> seen = new HashSet<Form>();
    static Timer timer;

    public static void Start()
    {
        Messages.Clear();
        answers.Clear();
        timer = new Timer { Interval = 50 };
        timer.Tick += Tick;
        timer.Start();
    }

    public static void Stop()
    {
        timer.Dispose();
        Assert.Empty(answers);
    }

    public static void Next(Action<Form> answer) { answers.Enqueue(answer); }

    static void Tick(object sender, EventArgs e)
    {
        foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
        {
            if (!f.Modal || !f.Visible || !seen.Add(f))
            {
                continue;
            }
            FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            if (text != null)
            {
                Messages.Add((string)text.GetValue(f));
                f.DialogResult = DialogResult.Yes;
            }
            else if (answers.Count > 0)
            {
                // Run from the window's own queue: the timer does not tick again while a tick runs,
                // and the answer may open further windows.
                Action<Form> answer = answers.Dequeue();
                f.BeginInvoke((Action)(() => answer(f)));
            }
            else
            {
                f.DialogResult = DialogResult.Cancel;
            }
        }
    }
}

[Collection("mHIS forms")]
public class ViewJobTests
{
    static string M1 { get { return Mhis.Group + "\\M1"; } }

    [Fact]
    public void View_CurvesAndTableOfTheCheckedChannels_PagedWithinTheRecords()
    {
        Mhis.Create(2000, "M1");
        MainForm main = Mhis.Start();
        ListView channels = main._FirstForm.m_instru._SingelFileInfo.ChCfgListView;
        foreach (ListViewItem item in channels.Items)
        {
            item.Checked = false;
        }
        Mhis.Call(main._FirstForm.m_instru._SingelFileInfo, "btnView_Click", null, EventArgs.Empty);
        Assert.Single(Ui.Messages);
        Assert.Null(main._Curve);

        channels.Items[0].Checked = channels.Items[2].Checked = true;
        Ui.Next(f =>
        {
            Mhis.Get<DateTimePicker>(f, "dtStartTime").Value = Mhis.T0.AddSeconds(100);
            Mhis.Call(f, "btnOK_Click", null, EventArgs.Empty);
        });
        Mhis.Call(main._FirstForm.m_instru._SingelFileInfo, "btnView_Click", null, EventArgs.Empty);
        FrmCurve curve = main._Curve;
        CurveList curves = curve.myPane.CurveList;
        Assert.Equal(new[] { true, false, true }, curves.Select(c => c.IsVisible));
        Assert.Equal(Color.FromArgb(255, 0, 120, 0).ToArgb(), ((LineItem)curves[2]).Color.ToArgb());
        Assert.Equal(ObdaVik.WinForm.Class.CurveFuc.OverRange.OverRangeH, curves[2].Points[0].Y);   // 120 m3/h, past -100..100
        Assert.Equal(new XDate(Mhis.T0.AddSeconds(100)).XLDate, curves[0].Points[0].X, 6);
        Assert.Equal(new[] { 0, 1799 }, new[] { curve.StartCount, curve.endCount });
        DataTable table = (DataTable)Mhis.Get<DataGridView>(main._Data, "dataGrid").DataSource;
        Assert.Equal(new[] { "ID", "时间", "TAG1", "TAG3" }, table.Columns.Cast<DataColumn>().Select(c => c.Caption));
        Assert.Equal(1900, table.Rows.Count);
        Assert.Equal("120.0", table.Rows[1899]["Data3"]);

        Mhis.Click(curve, "toolStrip", "下一页");
        Assert.Equal(new[] { 1800, 1899 }, new[] { curve.StartCount, curve.endCount });
        Assert.Equal(100, curve.myPane.CurveList[0].NPts);
        Mhis.Click(curve, "toolStrip", "下一页");
        Assert.Equal(1800, curve.StartCount);
        Mhis.Click(curve, "toolStrip", "首页");
        Mhis.Click(curve, "toolStrip", "上一页");
        Assert.Equal(new[] { 0, 1799 }, new[] { curve.StartCount, curve.endCount });
        Mhis.End(main);
    }

    [Fact]
    public void ChannelPanel_FileInfo_Labels()
    {
        MainForm main = Mhis.Viewing(20);
        FrmCurve curve = main._Curve;
        ListView panel = curve.frmChinfo.listView1;
        panel.Items[1].Checked = false;
        Assert.False(curve.myPane.CurveList[1].IsVisible);
        panel.Items[0].Checked = false;
        panel.Items[2].Checked = false;
        Assert.True(panel.Items[2].Checked);
        Assert.Single(Ui.Messages);

        Ui.Next(f =>
        {
            Mhis.Get<TextBox>(f, "txtHrange").Text = "100";
            Mhis.Get<PictureBox>(f, "picColorChanel").BackColor = Color.Blue;
            Mhis.Call(f, "btnOk_Click", null, EventArgs.Empty);
        });
        Mhis.Click(curve, "toolStrip", "文件信息");
        DataRow ch1 = BllMeDataMain.Instance().GetFileCfg(Mhis.Cfg(M1), 1, 3).Rows[0];
        Assert.Equal(new object[] { 100.0, Color.Blue.ToArgb().ToString() }, new[] { ch1["ChlRangeH"], ch1["ChlColor"] });
        Assert.Equal(10, curve.myPane.CurveList[0].Points[10].Y, 6);   // 10 kPa of 0..100

        DateTime cursor = DateTime.Parse(curve.frmChinfo.lbTime.Text);
        Ui.Next(f =>
        {
            Mhis.Call(f, "btnOk_Click", null, EventArgs.Empty);
            Mhis.Get<TextBox>(f, "txtLabelName").Text = "L1";
            Mhis.Call(f, "btnOk_Click", null, EventArgs.Empty);
        });
        Mhis.Click(curve, "toolStrip", "添加标签");
        Assert.Equal(3, Ui.Messages.Count);
        DataTable tags = Mhis.Rows(Mhis.Cfg(M1), "MeDataTag");
        Assert.Equal("L1", Assert.Single(tags.Rows.Cast<DataRow>())["TagInfo"]);
        TextObj text = curve.myPane.GraphObjList.OfType<TextObj>().Single();
        Assert.Equal(new object[] { "L1", new XDate(cursor.AddMilliseconds(-cursor.Millisecond)).XLDate }, new object[] { text.Text, text.Location.X });

        Ui.Next(f =>
        {
            Mhis.Get<ListView>(f, "listLabel").Items[0].Checked = true;
            Mhis.Call(f, "btnDel_Click", null, EventArgs.Empty);
            Mhis.Call(f, "btnClose_Click", null, EventArgs.Empty);
        });
        Mhis.Click(curve, "toolStrip", "标签管理");
        Assert.Empty(Mhis.Rows(Mhis.Cfg(M1), "MeDataTag").Rows);
        Assert.Empty(curve.myPane.GraphObjList);
        Mhis.End(main);
    }

    [Fact]
    public void SearchInTheTable_AndStatistics()
    {
        MainForm main = Mhis.Viewing(20);
        Ui.Next(f =>
        {
            Mhis.Get<DateTimePicker>(f, "dtStartTime").Value = Mhis.T0.AddSeconds(5);
            Mhis.Call(f, "btnOK_Click", null, EventArgs.Empty);
        });
        Mhis.Click(main._Data, "toolStrip", "搜索");
        DataTable table = (DataTable)Mhis.Get<DataGridView>(main._Data, "dataGrid").DataSource;
        Assert.Equal("6", table.Rows[14]["ID"].ToString());

        string[][] stats = null;
        Ui.Next(f =>
        {
            ListView list = Mhis.Get<ListView>(f, "listView1");
            Mhis.Call(f, "btnCal_Click", null, EventArgs.Empty);
            stats = list.Items.Cast<ListViewItem>().Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text.Trim()).ToArray()).ToArray();
            foreach (ListViewItem item in list.Items)
            {
                item.Checked = false;
            }
            Mhis.Call(f, "btnCal_Click", null, EventArgs.Empty);
            f.Close();
        });
        Mhis.Click(main._Data, "toolStrip", "统计");
        Assert.Equal(new[] { "通道3", "39.0", "2024-03-05 10:00:19.000", "20.0", "2024-03-05 10:00:00.000", "29.5" }, stats[2]);
        Assert.Single(Ui.Messages);
        Mhis.End(main);
    }

    [Fact]
    public void VacuumTable_ConvertsTheChannel_AndIsKeptForTheFile()
    {
        Mhis.Create(20, "M1");
        NPOI.HSSF.UserModel.HSSFWorkbook book = new NPOI.HSSF.UserModel.HSSFWorkbook();
        NPOI.SS.UserModel.ISheet sheet = book.CreateSheet("ZK000001");
        sheet.CreateRow(0).CreateCell(0).SetCellValue("table");
        sheet.GetRow(0).CreateCell(1).SetCellValue("mA");
        sheet.GetRow(0).CreateCell(2).SetCellValue("Pa");
        double[][] cells = { new[] { 1000, 0.1 }, new[] { 0, 1000.0 }, new[] { 50, 100.0 }, new[] { 100, 10.0 } };
        for (int r = 0; r < cells.Length; r++)
        {
            sheet.CreateRow(r + 1).CreateCell(0).SetCellValue(cells[r][0]);
            sheet.GetRow(r + 1).CreateCell(1).SetCellValue(cells[r][1]);
        }
        using (FileStream fs = File.Create(Mhis.App + "/ExcelTable/ZK000001.xls"))
        {
            book.Write(fs);
        }
        MainForm main = Mhis.Start();
        Mhis.View(main);
        Ui.Next(f =>
        {
            DataGridView grid = Mhis.Get<DataGridView>(f, "dataGridView1");
            grid.Rows[0].Cells[0].Value = true;
            grid.Rows[0].Cells[1].Value = "ZK000001";
            grid.Rows[1].Cells[0].Value = true;
            Mhis.Call(f, "btnOK_Click", null, EventArgs.Empty);
        });
        Mhis.Click(main._Curve, "toolStrip", "真空度");
        // channel 2 checked without a table is refused (no table read, no conversion); channel 3, not checked, is not
        Assert.EndsWith("\\ExcelTable\\----请选择真空度文件----.xls不存在,请检查！", Assert.Single(Ui.Messages));
        main._Curve.GoPage(0);
        Assert.Equal(new[] { "1.0E+003", "10.0", "20.0" }, main._Curve.frmChinfo.listView1.Items.Cast<ListViewItem>().Select(i => i.SubItems[5].Text));

        Ui.Next(f => { Button ok = Mhis.Get<Button>(f, "btnOK"); ok.Focus(); ok.PerformClick(); });   // reopened, 确定 pressed unchanged
        Mhis.Click(main._Curve, "toolStrip", "真空度");
        Assert.Single(Ui.Messages);
        FrmSingleFileInfoMange files = main._FirstForm.m_instru._SingelFileInfo;
        Mhis.Call(files, "FileListView_Click", null, EventArgs.Empty);
        List<UIManage.RectInfo> loaded = Mhis.Get<List<UIManage.RectInfo>>(files, "mlist");
        Assert.Equal(new[] { true, false, false }, loaded.Select(r => r.VACChecked));
        Assert.Equal(100f, loaded[0].VacMod.ArrayValue[1]);
        Mhis.End(main);
    }

    [Fact]
    public void DisplaySettings_OneScreenWithDescriptions_AndAbout()
    {
        MainForm main = Mhis.Viewing(2000);
        Ui.Next(f =>
        {
            TextBox span = Mhis.Get<TextBox>(f, "txtRecordSpan");
            span.Text = "0";
            Mhis.Call(f, "txtRecordSpan_Leave", null, EventArgs.Empty);
            Assert.Equal("1", span.Text);
            Mhis.Get<RadioButton>(f, "rdoOnePage").Checked = true;
            Mhis.Get<RadioButton>(f, "rdoDesc").Checked = true;
            Mhis.Call(f, "btnOK_Click", null, EventArgs.Empty);
        });
        Mhis.Click(main._Curve, "toolStrip", "浏览设置");
        Assert.Single(Ui.Messages);
        Assert.Equal(new[] { 0, 1999 }, new[] { main._Curve.StartCount, main._Curve.endCount });
        Assert.Equal("D1", main._Curve.myPane.CurveList[0].Label.Text);
        Assert.Equal("D3", main._Curve.frmChinfo.listView1.Items[2].SubItems[3].Text);
        Assert.Equal("D2", ((DataTable)Mhis.Get<DataGridView>(main._Data, "dataGrid").DataSource).Columns[3].Caption);

        string about = null;
        Ui.Next(f => { about = f.Controls.OfType<System.Windows.Forms.Label>().Single().Text; f.Close(); });
        Mhis.Call(main, "toolAbout_Click", null, EventArgs.Empty);
        Assert.StartsWith("Velmeto mHIS 7.0\n", about);
        Mhis.End(main);
    }

    // A document comes to front by a click on its tab (the pointer on the tab, the button down and up).
    // The navigation tree, auto-hidden beside the curves, shows again and takes clicks.
    [Fact]
    public void DocumentTab_BringsTheTableToFront()
    {
        MainForm main = Mhis.Viewing(20);
        for (int i = 0; i < 10; i++)
        {
            System.Threading.Thread.Sleep(20);
            Application.DoEvents();
        }
        DockPane pane = main._Data.Pane;
        Control strip = pane.TabStripControl;
        object tab = ((System.Collections.IEnumerable)typeof(DockPaneStripBase).GetProperty("Tabs", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(strip)).Cast<object>().ElementAt(pane.DisplayingContents.IndexOf(main._Data));
        Rectangle r = (Rectangle)Mhis.Call(strip, "GetTabBounds", tab);
        Point centre = new Point(r.X + r.Width / 2, r.Y + r.Height / 2);
        Cursor.Position = strip.PointToScreen(centre);
        Mhis.Click(strip, centre);
        Assert.Same(main._Data, main.DockPanelMain.ActiveDocument);
        Assert.Equal(20, ((DataTable)Mhis.Get<DataGridView>(main._Data, "dataGrid").DataSource).Rows.Count);
        TreeView tree = main._FirstForm.m_instru.treeViewGuid;
        Type hwnd = typeof(Control).Assembly.GetType("System.Windows.Forms.Hwnd");
        Assert.True((bool)hwnd.GetProperty("Mapped").GetValue(hwnd.GetMethod("ObjectFromHandle").Invoke(null, new object[] { tree.Handle })));   // on the X screen
        Mhis.Click(tree.Nodes[0].Nodes[0].Nodes[0]);   // M1's 文件
        Assert.Same(main._FirstForm.m_instru._SingelFileInfo, main.DockPanelMain.ActiveDocument);
        Mhis.End(main);
    }

    // One click on a node (the button down and up, as Mono delivers them: MouseClick before
    // NodeMouseClick) opens that node's view in front, whichever node was selected before.
    [Fact]
    public void TreeClick_OpensTheClickedNodesView_InFront()
    {
        Mhis.Create(20, "A", "B");
        File.Copy(Mhis.App + "/AccessDB/MeterDB.mdb", Mhis.Group + "\\B" + HIS_DB.INFO_METER_DB_PATH);
        MainForm main = Mhis.Start();
        TreeView tree = main._FirstForm.m_instru.treeViewGuid;
        Assert.Equal("A", tree.SelectedNode.Parent.Text);
        Mhis.Click(tree.Nodes[0].Nodes[1].Nodes.Cast<TreeNode>().Single(n => n.ImageIndex == (int)ImageIco.EventInfo));
        Assert.Equal("B 事件信息", ((Form)main.DockPanelMain.ActiveDocument).Text);
        Mhis.Click(tree.Nodes[0].Nodes[0]);   // the meter node itself opens its file page
        Assert.Same(main._FirstForm.m_instru._SingelFileInfo, main.DockPanelMain.ActiveDocument);
        Assert.Equal("A", main._FirstForm.m_instru._SingelFileInfo.txtRectName.Text);
        Mhis.End(main);
    }

    // A channel's value in percent of its range: a reversed range counts down, values up to
    // 4.6 % of the span past an end are still drawn, farther ones get the over-range marks.
    [Fact]
    public void RangeConversion_ToPercent()
    {
        Assert.Equal(25, FrmCurve.ToPercent(50, 0, 200), 6);
        Assert.Equal(75, FrmCurve.ToPercent(25, 100, 0), 6);
        Assert.Equal(104.5, FrmCurve.ToPercent(209, 0, 200), 6);
        Assert.Equal(ObdaVik.WinForm.Class.CurveFuc.OverRange.OverRangeH, FrmCurve.ToPercent(210, 0, 200));
        Assert.Equal(ObdaVik.WinForm.Class.CurveFuc.OverRange.OverRangeL, FrmCurve.ToPercent(-10, 0, 200));
        Assert.Equal(ObdaVik.WinForm.Class.CurveFuc.OverRange.OverRangeL, FrmCurve.ToPercent(110, 100, 0));
        Assert.True(double.IsNaN(FrmCurve.ToPercent(Assistant.StaticMember.BREAK, 0, 200)));
        Assert.True(double.IsNaN(FrmCurve.ToPercent(5, 5, 5)));
    }

    // A label is drawn on the page that holds its time only.
    [Fact]
    public void Labels_OnTheirOwnPage()
    {
        Mhis.Create(2000, "M1");
        foreach (int second in new[] { 100, 1900 })
        {
            BllMeDataTag.Instance().Add(Mhis.Cfg(M1), new ModMeDataTag { MeDataMainId = 1, TagInfo = "T" + second, TagTime = Mhis.T0.AddSeconds(second).ToString("yyyy-MM-dd HH:mm:ss") });
        }
        MainForm main = Mhis.Start();
        Mhis.View(main);
        Assert.Equal("T100", main._Curve.myPane.GraphObjList.OfType<TextObj>().Single().Text);
        Mhis.Click(main._Curve, "toolStrip", "尾页");
        Assert.Equal("T1900", main._Curve.myPane.GraphObjList.OfType<TextObj>().Single().Text);
        Mhis.End(main);
    }
}
