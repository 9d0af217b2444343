using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Bll.MeterCfg;
using Bll.ProjectCfg;
using Model.DB;
using Model.DB.MeterCfg;
using Model.DB.ProjectCfg;
using ObdaVik.WinForm;
using ObdaVik.WinForm.SolutionForms;
using Xunit;
using STATE = Assistant.STATE;

// The export, print, saved-condition and delete/recover jobs of mHIS, run in this process through
// the forms' own code: the main form opens a group whose meter holds one record written with the
// Bll calls of the import; the dialogs the jobs open are answered by a robot on the UI thread.


[Collection("mHIS forms")]
public class ExportJobTests : IClassFixture<ExportJobTests.Printer>
{
    // The folder of the tests' application folders and print server, removed after them.
    static readonly string Temp = Path.Combine(Path.GetTempPath(), "mhis9_" + Guid.NewGuid().ToString("N"));

    // A printer for the print previews: the system's print server (cupsd, Debian package
    // cups-daemon) run from a folder of its own with one queue, which mHIS's process is pointed at.
    public sealed class Printer : IDisposable
    {
        readonly string dir = Path.Combine(Temp, "cups");
        readonly Process cupsd;

        public Printer()
        {
            System.Net.Sockets.TcpListener free = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            free.Start();
            int port = ((System.Net.IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            Directory.CreateDirectory(Path.Combine(dir, "ppd"));
            File.WriteAllText(Path.Combine(dir, "cupsd.conf"), "Listen 127.0.0.1:" + port + "\nDefaultAuthType None\nBrowsing No\n<Location />\nOrder allow,deny\nAllow all\n</Location>\n");
            File.WriteAllText(Path.Combine(dir, "cups-files.conf"), string.Join("\n", new[] { "ServerRoot", "RequestRoot", "TempDir", "CacheDir", "StateDir" }.Select(k => k + " " + dir)) + "\nErrorLog " + dir + "/log\nAccessLog " + dir + "/log\nPageLog " + dir + "/log\n");
            File.WriteAllText(Path.Combine(dir, "printers.conf"), "<DefaultPrinter mHIS>\nDeviceURI file:///dev/null\nState Idle\nAccepting Yes\n</DefaultPrinter>\n");
            File.WriteAllText(Path.Combine(dir, "ppd", "mHIS.ppd"), "*PPD-Adobe: \"4.3\"\n*FormatVersion: \"4.3\"\n*LanguageVersion: English\n*LanguageEncoding: ISOLatin1\n*ModelName: \"mHIS\"\n*NickName: \"mHIS\"\n*cupsFilter2: \"application/postscript application/postscript 0 -\"\n"
                + "*OpenUI *PageSize: PickOne\n*DefaultPageSize: A4\n*PageSize A4: \"<</PageSize[595 842]>>setpagedevice\"\n*CloseUI: *PageSize\n*DefaultImageableArea: A4\n*ImageableArea A4: \"18 18 577 824\"\n*DefaultPaperDimension: A4\n*PaperDimension A4: \"595 842\"\n");
            cupsd = Process.Start(new ProcessStartInfo("/usr/sbin/cupsd", "-f -c " + dir + "/cupsd.conf -s " + dir + "/cups-files.conf") { UseShellExecute = false });
            for (Stopwatch watch = Stopwatch.StartNew(); watch.Elapsed < TimeSpan.FromSeconds(10); Thread.Sleep(200))
            {
                try
                {
                    new System.Net.Sockets.TcpClient("127.0.0.1", port).Close();
                    break;
                }
                catch (System.Net.Sockets.SocketException)
                {
                }
            }
            Environment.SetEnvironmentVariable("CUPS_SERVER", "127.0.0.1:" + port);
        }

        public void Dispose()
        {
            cupsd.Kill();
            cupsd.WaitForExit();
            Directory.Delete(Temp, true);
        }
    }

    // A fresh application folder (the template databases made from the shipped SQL, the OEM and
    // mode settings of the build) that the code's settable start folders point at.
    static string AppFolder()
    {
        string built = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "app"));
        string app = Path.Combine(Temp, Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(app, "AccessDB"));
        Directory.CreateDirectory(Path.Combine(app, "Oem"));
        Directory.CreateDirectory(Path.Combine(app, "ExcelTable"));
        File.Copy(Path.Combine(built, "Config.xml"), Path.Combine(app, "Config.xml"));
        File.Copy(Path.Combine(built, "Oem", "oemConfig.xml"), Path.Combine(app, "Oem", "oemConfig.xml"));
        foreach (string sql in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AccessDB"), "*.sql"))
        {
            using (Process p = Process.Start(new ProcessStartInfo("sqlite3", "-bail \"" + Path.Combine(app, "AccessDB", Path.GetFileNameWithoutExtension(sql) + ".mdb") + "\" \".read '" + sql + "'\"") { UseShellExecute = false }))
            {
                p.WaitForExit();
                Assert.Equal(0, p.ExitCode);
            }
        }
        HIS_DB.HIS_CONFIG_STRATUP_PATH = app;
        General.XMLConfig.StartupPath = app;
        return app;
    }

    // The default group with the meter "M1" and one record "R1" of `rows` samples 1 s apart, two
    // channels (Data1 = i, Data2 = 100 + i), registered and written as the import does; got in the
    // given way (FileGetTypeId: imported, read from the meter's history or in real time).
    static void Group(string app, int rows, FileGetTypeId getType = FileGetTypeId.Download)
    {
        string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        string group = Path.Combine(app, "Project", Assistant.MeterGroup.DEF_METER_GROUP);
        string meter = Path.Combine(group, "M1");
        Directory.CreateDirectory(meter);
        File.Copy(Path.Combine(app, "AccessDB", "ProjectConfig.mdb"), group + HIS_DB.PROJECT_CONFIG_PATH);
        File.Copy(Path.Combine(app, "AccessDB", "MeterConfig.mdb"), meter + HIS_DB.METER_CONFIG_PATH);
        File.Copy(Path.Combine(app, "AccessDB", "MeterDB.mdb"), meter + "\\MDB0001.mdb");
        ModProjectMain pro = new ModProjectMain { ProName = Assistant.MeterGroup.DEF_METER_GROUP, ShmPath = group, ShmKey = "K1", CreateTime = now, ModifyTime = now, State = STATE.DEF_PRO };
        BllProjectMain.Instance().AddNoReturn(HIS_DB.GetHisSqlConn(), pro);
        pro.Id = BllProjectMain.Instance().GetMaxId(HIS_DB.GetHisSqlConn());
        BllProjectDB.Instance().Add(HIS_DB.GetSqlConn(group + HIS_DB.PROJECT_CONFIG_PATH), new ModProjectDB { ProjectMainId = pro.Id, DBName = "M1", DBKey = "MK1", DBDiscPath = "\\M1" + HIS_DB.METER_CONFIG_PATH, DBAbsPath = meter + HIS_DB.METER_CONFIG_PATH, CreateTime = now, DBCreateTime = now, ModifyTime = now });

        string cfg = HIS_DB.GetSqlConn(meter + HIS_DB.METER_CONFIG_PATH);
        Assert.True(BllMeDBInfo.Instance().AddNoReturn(cfg, new ModMeDBInfo { DBName = "MDB0001", DBKey = "DK1", DBDiscPath = "\\MDB0001.mdb", DBAbsPath = meter + "\\MDB0001.mdb", DBState = STATE.ENABLE }));
        int dbId = BllMeDBInfo.Instance().GetMaxID(cfg);
        ModMeDataCfgMain cfgMain = new ModMeDataCfgMain { Desc = HIS_DB.METER_DB_TEMP_CODE, IntervalTime = 1, IntervalTimeTypeId = 0, NumAI = 2, CollectCycle = 1000, RefCycle = 1000, MeterState = STATE.ENABLE };
        Assert.True(BllMeDataCfgMain.Instance().AddNoReturn(cfg, cfgMain));
        cfgMain.Id = (short)BllMeDataCfgMain.Instance().GetMaxID(cfg);
        for (int c = 1; c <= 2; c++)
        {
            Assert.True(BllMeDataCfgDtl.Instance().AddNoReturn(cfg, new ModMeDataCfgDtl { MeDataCfgId = cfgMain.Id, HisChlNum = c, RlyChlName = "CH" + c, Tag = "T" + c, Unit = "U" + c, Decimals = 1, ChlRangeL = 0, ChlRangeH = 200, ChlDesc = "D" + c, ChlUserInfo = "I" + c, ChlDescNO = "ON", ChlDescOFF = "OFF", Check = 1, ChlColor = (-16777216 + c).ToString() }));
        }
        DateTime t0 = new DateTime(2024, 3, 5, 10, 0, 0);
        ModMeDataMain main = new ModMeDataMain { RecordName = "R1", MeDataCfgMainId = cfgMain.Id, AllBeginTime = t0, AllEndTime = t0.AddSeconds(rows - 1), AMState = STATE.ENABLE, DelTime = "", ReadChlNum = 2, ShowGrid = 1 };
        Assert.True(BllMeDataMain.Instance().AddNoReturn(cfg, main));
        main.Id = BllMeDataMain.Instance().GetMaxID(cfg);
        Assert.True(BllMeDataDtl.Instance().AddNoReturn(cfg, new ModMeDataDtl { MeDataMainId = main.Id, FileGetTypeId = (short)getType, FileName = "R1.HDA", HisChanNum = 2, BeginTime = t0, EndTime = main.AllEndTime, SaveDBInfoId = dbId, TableName = "H1", ADState = STATE.ENABLE }));

        string data = HIS_DB.GetSqlConn(meter + "\\MDB0001.mdb");
        Assert.True(BllPubOperate.Instance().CreateMeterDBTbl(data, 2, "H1"));
        BasicFile.HDAFile.BlockData block = new BasicFile.HDAFile.BlockData { ChlData = new BasicFile.HDAFile.ChlData[2] };
        for (int c = 0; c < 2; c++)
        {
            block.ChlData[c].HisData = Enumerable.Range(0, rows).Select(i => new BasicFile.HDAFile.HISData { Time = t0.AddSeconds(i), Value = c * 100 + i }).ToArray();
        }
        DataSave save = new DataSave { ChanCount = 2, Values = new float[2] };
        using (OleDbConnection db = new OleDbConnection(data))
        {
            db.Open();
            OleDbCommand cmd = new OleDbCommand { Connection = db };
            for (uint i = 0; i < rows; i++)
            {
                Assert.True(BllPubOperate.Instance().InsertHDAData(cmd, "H1", block, i, save));
            }
        }
    }

    // mHIS as it starts (main form, start page) on the application folder, with the group opened
    // from the start page; the main form's start folder is the application folder's.
    static MainForm Start()
    {
        MainForm main = new MainForm();
        typeof(AppPara).GetField("_DirectoryPath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(main.g_AppPara, HIS_DB.HIS_CONFIG_STRATUP_PATH);
        main.g_AppPara.HisConfigSqlConn = HIS_DB.GetHisSqlConn();
        main.Show();
        Click(main, "timer1_Tick");
        main._FirstForm.OpenPro2();
        return main;
    }

    // Runs the body on a thread of its own (the forms' thread) and rethrows what it threw.
    static void OnUi(Action body)
    {
        Exception error = null;
        Thread ui = new Thread(() => { try { body(); } catch (Exception e) { error = e; } }) { IsBackground = true };
        ui.SetApartmentState(ApartmentState.STA);
        ui.Start();
        Assert.True(ui.Join(TimeSpan.FromSeconds(120)), "the forms did not finish");
        if (error != null)
        {
            throw new Exception("UI thread", error);
        }
    }

    // Answers the modal windows of a job in the order they open: each step gets the newest shown
    // modal window not answered yet; the text of a message box is kept in Said. A step that throws,
    // or a window no step is left for, is cancelled and the error rethrown at the end.
    sealed class Robot : IDisposable
    {
        readonly Queue<Action<Form>> steps = new Queue<Action<Form>>();
        readonly HashSet<Form> answered = new HashSet<Form>();
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
        public readonly List<string> Said = new List<string>();
        Exception error;

        public Robot(params Action<Form>[] answers)
        {
            foreach (Action<Form> a in answers)
            {
                steps.Enqueue(a);
            }
            timer.Tick += (s, e) =>
            {
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal && !answered.Contains(f));
                if (top == null)
                {
                    return;
                }
                answered.Add(top);
                if (Text(top) != null)
                {
                    Said.Add(Text(top));
                }
                Action<Form> step = steps.Count > 0 ? steps.Dequeue() : f => { throw new Exception("unexpected window " + f.GetType().Name + " " + f.Text + " " + Text(f)); };
                // The step runs after this tick, so that the windows it opens get ticks too.
                top.BeginInvoke((Action)(() =>
                {
                    try
                    {
                        step(top);
                    }
                    catch (Exception x)
                    {
                        error = error ?? x;
                        top.DialogResult = DialogResult.Cancel;
                    }
                }));
            };
            timer.Start();
        }

        static string Text(Form box)
        {
            FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return text == null ? null : (string)text.GetValue(box);
        }

        public void Dispose()
        {
            timer.Dispose();
            if (error != null)
            {
                throw new Exception("robot step", error);
            }
            Assert.Empty(steps);
        }
    }

    // A step that answers a message box with its button.
    static Action<Form> Box(DialogResult button)
    {
        return f => f.DialogResult = button;
    }

    // Calls a form's own event handler (they are private) as its control would.
    static void Click(object form, string handler)
    {
        form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
    }

    // mHIS started on the group, its record opened in the curve and table views (查看, 确定).
    static MainForm View(int rows)
    {
        Group(AppFolder(), rows);
        MainForm main = Start();
        using (new Robot(f => Click(f, "btnOK_Click")))
        {
            Click(main._FirstForm.m_instru._SingelFileInfo, "btnView_Click");
        }
        Assert.NotNull(main._Data);
        return main;
    }

    // Presses a button of a view's tool bar.
    static void Tool(Form view, string text)
    {
        view.Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().Single(i => i.Text == text).PerformClick();
    }

    // Double-clicks the group's tree entry of the given text (the tree runs it by its image).
    static void TreeCommand(MainForm main, string text)
    {
        FrmInstrumentTreeView tree = main._FirstForm.m_instru;
        tree.treeViewGuid.SelectedNode = tree.treeViewGuid.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == text);
        tree.GetType().GetMethod("treeViewGuid_MouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tree, new object[] { null, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0) });
    }

    static T Find<T>(Form form, string name) where T : Control
    {
        return (T)form.Controls.Find(name, true).Single();
    }

    // Answers Mono's save dialog with the path: its file view goes to the folder (the dialog opens
    // in one that may not exist here), the name is typed and Save pressed.
    static void SaveAs(Form dialog, string path)
    {
        Control view = dialog.Controls.Cast<Control>().Single(c => c.GetType().Name == "MWFFileView");
        view.GetType().GetMethod("ChangeDirectory", new[] { typeof(object), typeof(string) }).Invoke(view, new object[] { null, Path.GetDirectoryName(path) });
        dialog.Controls.OfType<ComboBox>().Single(c => c.DropDownStyle != ComboBoxStyle.DropDownList && c.GetType() == typeof(ComboBox)).Text = Path.GetFileName(path);
        dialog.Controls.OfType<Button>().Single(b => b.Text == "Save").PerformClick();
    }

    // The pages a print preview made.
    static System.Drawing.Printing.PreviewPageInfo[] Pages(PrintPreviewDialog preview)
    {
        PrintPreviewControl control = preview.PrintPreviewControl;
        control.GetType().GetMethod("GeneratePreview", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, null);
        return (System.Drawing.Printing.PreviewPageInfo[])control.GetType().GetField("page_infos", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(control);
    }

    // Whether a band of rows of a page (in hundredths of an inch) has anything drawn on it.
    static bool Ink(System.Drawing.Image page, int top, int bottom)
    {
        System.Drawing.Bitmap bitmap = (System.Drawing.Bitmap)page;
        for (int y = top; y < bottom; y++)
        {
            for (int x = 0; x < bitmap.Width; x++)
            {
                if (bitmap.GetPixel(x, y).GetBrightness() < 0.5f)
                {
                    return true;
                }
            }
        }
        return false;
    }

    [Fact]
    public void Export_WritesTheTimeRangeAsTabSeparatedRows_RefusesAnIntervalOfZero()
    {
        OnUi(() =>
        {
            MainForm main = View(5);
            string xls = HIS_DB.HIS_CONFIG_STRATUP_PATH + "/R1.xls";
            Robot robot;
            using (robot = new Robot(
                f =>
                {
                    Find<TextBox>(f, "txtPrintCount").Text = "0";
                    Click(f, "txtPrintCount_Leave");
                    Assert.Equal("1", Find<TextBox>(f, "txtPrintCount").Text);
                    Click(f, "btnExcel_Click");
                },
                Box(DialogResult.OK),
                f => SaveAs(f, xls),
                Box(DialogResult.OK)))
            {
                Tool(main._Data, "导出");
            }
            Assert.Equal(new[] { "单页记录数应在1~100之间！", "导出完成，是否打开文件？" }, robot.Said);
            string[] lines = File.ReadAllLines(xls, System.Text.Encoding.GetEncoding("gb2312"));
            Assert.Equal("序号\t时间\tT1(U1)通道1\tT2(U2)通道2\t", lines[0]);
            Assert.Equal(" 5\t 2024-03-05 10:00:04.000\t 4\t 104\t", lines[1]);
            Assert.Equal(6, lines.Length);

            // An export stopped while it runs (关闭 pressed in its DoEvents, Yes) removes its file
            // quietly, and its dialog ends: mHIS goes on.
            string stopped = HIS_DB.HIS_CONFIG_STRATUP_PATH + "/R2.xls";
            Form excel = null;
            using (robot = new Robot(
                f => Click(excel = f, "btnExcel_Click"),
                f =>
                {
                    SaveAs(f, stopped);
                    excel.BeginInvoke((Action)(() => Click(excel, "btnClose_Click")));
                },
                Box(DialogResult.Yes)))
            {
                Tool(main._Data, "导出");
            }
            Assert.Equal(new[] { "正在导出，确定要关闭吗？" }, robot.Said);
            Assert.False(File.Exists(stopped));
            Assert.True(main.Visible && main.Enabled && !main.IsDisposed);

            // Its window closed while it runs, No answered, it stays open and the export ends.
            string kept = HIS_DB.HIS_CONFIG_STRATUP_PATH + "/R3.xls";
            using (robot = new Robot(
                f => Click(excel = f, "btnExcel_Click"),
                f =>
                {
                    SaveAs(f, kept);
                    excel.BeginInvoke((Action)(() => excel.Close()));
                },
                Box(DialogResult.No),
                f => { Assert.True(excel.Visible); f.DialogResult = DialogResult.OK; }))
            {
                Tool(main._Data, "导出");
            }
            Assert.Equal(new[] { "正在导出，确定要关闭吗？", "导出完成，是否打开文件？" }, robot.Said);
            Assert.Equal(6, File.ReadAllLines(kept).Length);
        });
    }

    // The workbook the Excel program (its stand-in) writes for DataSetToExcel, read back: a header
    // row of the column names, then a row of text cells per record.
    [Fact]
    public void Workbook_HoldsTheTableRows_NotMadeForAnEmptyTable()
    {
        OnUi(() =>
        {
            MainForm main = View(3);
            DataTable table = main._FirstForm.m_instru._SingelFileInfo.rManger.TblReport;
            FrmExcel excel = new FrmExcel(main._FirstForm.m_instru._SingelFileInfo.rManger);
            string path = HIS_DB.HIS_CONFIG_STRATUP_PATH + "/R1.xls";
            DataSet empty = new DataSet();
            empty.Tables.Add(table.Clone());
            Assert.False(excel.DataSetToExcel(empty, false, path));
            Assert.False(File.Exists(path));

            DataSet data = new DataSet();
            data.Tables.Add(table.Copy());
            Robot robot;
            using (robot = new Robot(Box(DialogResult.OK)))
            {
                Assert.True(excel.DataSetToExcel(data, false, path));
            }
            using (FileStream file = File.OpenRead(path))
            {
                NPOI.SS.UserModel.ISheet sheet = new NPOI.HSSF.UserModel.HSSFWorkbook(file).GetSheetAt(0);
                Assert.Equal(3, sheet.LastRowNum);
                Assert.Equal(table.Columns.Cast<DataColumn>().Select(c => c.ColumnName), sheet.GetRow(0).Cells.Select(c => c.StringCellValue));
                Assert.Equal(table.Rows[2].ItemArray.Select(v => v.ToString()), sheet.GetRow(3).Cells.Select(c => c.StringCellValue));
            }
        });
    }

    // Print (打印) in the table view: the checked channels, previewed with the report's header on
    // pages of rows and printed from the preview; no channel checked is refused. The curve view's
    // print previews its chart, and its right-click print prints it.
    [Fact]
    public void Print_PreviewsTheCheckedChannels_RefusesNone()
    {
        OnUi(() =>
        {
            MainForm main = View(150);
            Robot robot;
            System.Drawing.Printing.PreviewPageInfo[] pages = null;
            using (robot = new Robot(
                f =>
                {
                    ListView channels = Find<ListView>(f, "listPrint");
                    foreach (ListViewItem item in channels.Items)
                    {
                        item.Checked = false;
                    }
                    Click(f, "btnNext_Click");
                    channels.Items[0].Checked = true;
                    channels.Items[1].Checked = true;
                    Click(f, "btnNext_Click");
                    f.Close();
                },
                Box(DialogResult.OK),
                f =>
                {
                    pages = Pages((PrintPreviewDialog)f);
                    // The title at the top margin (an inch down) and the table below it; the last
                    // page is blank below its rows, to the footer rule.
                    Assert.True(Ink(pages[0].Image, 100, 120));
                    Assert.True(Ink(pages[0].Image, 240, 300));
                    Assert.False(Ink(pages[2].Image, 950, 1050));
                    ToolBar bar = f.Controls.OfType<ToolBar>().Single();
                    typeof(ToolBar).GetMethod("OnButtonClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(bar, new object[] { new ToolBarButtonClickEventArgs(bar.Buttons[0]) });
                    f.Close();
                },
                f => f.AcceptButton.PerformClick()))
            {
                Tool(main._Data, "打印");
            }
            Assert.Equal(new[] { "请选择要打印的通道！" }, robot.Said);
            Assert.Equal(3, pages.Length);
            // The preview's Print button sent the print server a job of the checked channels' rows, drawn
            // in the preview's size: the last column (channel 2, 100 + i) of every row, the last rows of
            // each page among them, lies on its page (what falls off the page is left out of the job).
            string table = Directory.GetFiles(Path.Combine(Temp, "cups"), "d*").Max();
            Assert.All(Enumerable.Range(100, 150), v => Assert.Contains("(" + v + ".", File.ReadAllText(table)));

            Tool(main._Curve, "打印");
            PrintPreviewDialog chart = Application.OpenForms.OfType<PrintPreviewDialog>().Last();
            Assert.True(Ink(Pages(chart).Single().Image, 100, 600));
            chart.Close();
            // The chart's right-click print after its preview sends a job too.
            ContextMenuStrip menu = main._Curve.Controls.Cast<Control>().Single(c => c.ContextMenuStrip != null).ContextMenuStrip;
            using (new Robot(f => f.AcceptButton.PerformClick()))
            {
                menu.Show(main._Curve, 10, 10);
                menu.Items["print"].PerformClick();
            }
            Assert.NotEqual(table, Directory.GetFiles(Path.Combine(Temp, "cups"), "d*").Max());
        });
    }

    // The file view's search condition saved under a name (保存), listed in the tree's 搜索条件,
    // opened in a file view of its own, deleted; a save without a name is refused.
    [Fact]
    public void QueryCondition_SavedListedOpenedDeleted_RefusesNoName()
    {
        OnUi(() =>
        {
            Group(AppFolder(), 3);
            MainForm main = Start();
            FrmSingleFileInfoMange files = main._FirstForm.m_instru._SingelFileInfo;
            Find<TextBox>(files, "txtFile").Text = "R";
            Robot robot;
            using (robot = new Robot(
                f =>
                {
                    Click(f, "btnOK_Click");
                    Find<TextBox>(f, "tbSaveName").Text = "Q1";
                    Click(f, "btnOK_Click");
                },
                Box(DialogResult.OK)))
            {
                Click(files, "btnSave_Click");
            }
            Assert.Equal(new[] { "名称不能为空！" }, robot.Said);

            string condition = main._FirstForm.m_instru.treeViewGuid.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.ImageIndex == (int)ImageIco.Querycondition).Text;
            using (new Robot(f =>
            {
                ListView list = f.Controls.OfType<ListView>().Single();
                Assert.Equal("Q1", list.Items.Cast<ListViewItem>().Single().Text);
                list.Items[0].Selected = true;
                f.Controls.OfType<Button>().Single(b => b.Text == "打开").PerformClick();
            }))
            {
                TreeCommand(main, condition);
            }
            FrmSingleFileInfoMange opened = main.DockPanelMain.Contents.OfType<FrmSingleFileInfoMange>().Single(c => c != files);
            Assert.Equal("R", Find<TextBox>(opened, "txtFile").Text);
            Assert.Equal("R1", opened.FileListView.Items.Cast<ListViewItem>().Single().Text);

            using (robot = new Robot(f =>
            {
                ListView list = f.Controls.OfType<ListView>().Single();
                list.Items[0].Selected = true;
                f.Controls.OfType<Button>().Single(b => b.Text == "删除").PerformClick();
                Assert.Empty(list.Items);
                f.Close();
            }, Box(DialogResult.Yes)))
            {
                TreeCommand(main, condition);
            }
            Assert.Empty(Bll.Base.MeterCfg.BllQueryCondition.Instance().GetSelectList(HIS_DB.GetSqlConn(main._FirstForm.m_instru.p_Manager.ModProjectMain.ShmPath + HIS_DB.PROJECT_CONFIG_PATH), 0, "", "", "Id").Rows);
        });
    }

    // A file deleted in the file view (删除) leaves its list for the tree's 已删除数据 and comes back
    // from there (恢复, with nothing chosen refused); a read that stopped is listed in 数据恢复 and
    // comes back with the time of its last record as its end.
    [Fact]
    public void DeletedAndStoppedFiles_LeaveTheListAndComeBack_RefusesNoChoice()
    {
        OnUi(() =>
        {
            Group(AppFolder(), 4, FileGetTypeId.RealRead);
            MainForm main = Start();
            FrmSingleFileInfoMange files = main._FirstForm.m_instru._SingelFileInfo;
            Assert.Single(files.FileListView.Items);
            Click(files, "删除ToolStripMenuItem_Click");
            Assert.Empty(files.FileListView.Items);

            TreeNodeCollection nodes = main._FirstForm.m_instru.treeViewGuid.Nodes[0].Nodes;
            Robot robot;
            using (robot = new Robot(f =>
            {
                ListView deleted = Find<ListView>(f, "DelListView");
                Assert.Equal("R1", deleted.Items.Cast<ListViewItem>().Single().Text);
                Click(f, "btnOpen_Click");
                deleted.Items[0].Selected = true;
                Click(f, "btnOpen_Click");
                Assert.Empty(deleted.Items);
                f.Close();
            }, Box(DialogResult.OK)))
            {
                TreeCommand(main, nodes.Cast<TreeNode>().Single(n => n.ImageIndex == (int)ImageIco.Delete).Text);
            }
            Assert.Equal(new[] { "请选择要恢复的文件！" }, robot.Said);
            Assert.Equal("R1", files.FileListView.Items.Cast<ListViewItem>().Single().Text);

            string cfg = HIS_DB.GetSqlConn(main._FirstForm.m_instru.p_Manager.ModProjectMain.ShmPath + "\\M1" + HIS_DB.METER_CONFIG_PATH);
            Assert.True(BllMeDataMain.Instance().updateEndTime(cfg, 1, new DateTime(2024, 3, 5, 10, 0, 0), STATE.NOT_ENABLE));
            files.GetFileListView();
            Assert.Empty(files.FileListView.Items);
            using (new Robot(f =>
            {
                ListView stopped = Find<ListView>(f, "ListFile");
                stopped.Items.Cast<ListViewItem>().Single(i => i.Text == "R1").Checked = true;
                Click(f, "btnImport_Click");
                Assert.Empty(stopped.Items);
                f.Close();
            }))
            {
                TreeCommand(main, nodes.Cast<TreeNode>().Single(n => n.ImageIndex == 11).Text);
            }
            Assert.Equal("2024-03-05 10:00:03", files.FileListView.Items.Cast<ListViewItem>().Single().SubItems[2].Text);
        });
    }

    // The printer's pages: every page but the last holds the same number of rows, the page count
    // follows from it, and a second print (the preview's print button) splits the same way.
    [Fact]
    public void Printer_SplitsTheRowsIntoPagesOfEqualRows()
    {
        OnUi(() =>
        {
            DataTable table = new DataTable();
            table.Columns.Add("ID", typeof(int));
            table.Columns.Add("Time");
            table.Columns.Add("Data1", typeof(float));
            for (int i = 1; i <= 100; i++)
            {
                table.Rows.Add(i, "2024-03-05 10:00:00", i / 10f);
            }
            DataGridView grid = new DataGridView { AllowUserToAddRows = false };
            Form form = new Form();
            form.Controls.Add(grid);
            form.Show();
            grid.DataSource = table;
            QuadaNix.DataGridViewPrinter printer = new QuadaNix.DataGridViewPrinter(grid, new List<int> { 1 }, new List<bool> { false }, "yyyy-MM-dd");
            System.Drawing.Printing.PrintDocument document = (System.Drawing.Printing.PrintDocument)typeof(QuadaNix.DataGridViewPrinter).GetField("_printer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(printer);
            List<int> printed = new List<int>();
            document.PrintPage += (s, e) => printed.Add(e.HasMorePages ? (int)typeof(QuadaNix.DataGridViewPrinter).GetField("_prinRowCount", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(printer) - 1 : table.Rows.Count);
            for (int print = 0; print < 2; print++)
            {
                printed.Clear();
                System.Drawing.Printing.PreviewPrintController preview = new System.Drawing.Printing.PreviewPrintController();
                document.PrintController = preview;
                document.Print();
                int perPage = printed[0];
                Assert.InRange(perPage, 10, 99);
                Assert.Equal(Enumerable.Range(1, (100 + perPage - 1) / perPage).Select(p => Math.Min(p * perPage, 100)), printed);
                Assert.Equal(printed.Count, preview.GetPreviewPageInfo().Length);
            }
            form.Close();
        });
    }
}
