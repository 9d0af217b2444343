using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ObdaVik.WinForm;
using ObdaVik.WinForm.SolutionForms;
using Xunit;
using static Mhis;

// The group jobs of mHIS done as a user does them. Each test body runs in a process of its own whose
// program lies in a fresh copy of the application folder (tests/Driver), starts the main form as
// Main does and calls the handlers of the menus, buttons and dialogs; the dialogs the program opens
// are answered in turn by the answers the body queues.
public class GroupJobTests
{
    static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;

    // Runs the static method body of this class by the driver in a fresh application folder.
    static void Run(string body)
    {
        WinStartTests.WithApp(app =>
        {
            foreach (string file in new[] { "TestDriver.exe", "mHIS.Tests.dll", "xunit.assert.dll" })
            {
                File.Copy(Path.Combine(Bin, file), Path.Combine(app, file));
            }
            File.Copy(Path.Combine(app, "mHIS.exe.config"), Path.Combine(app, "TestDriver.exe.config"));
            ProcessStartInfo info = new ProcessStartInfo("mono", "TestDriver.exe GroupJobTests " + body) { WorkingDirectory = app, UseShellExecute = false, RedirectStandardError = true };
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            info.EnvironmentVariables["XDG_DATA_HOME"] = Path.Combine(app, "xdg");
            info.EnvironmentVariables["HOME"] = app;
            info.EnvironmentVariables["RECORDER_PORT"] = Port.ToString();
            Directory.CreateDirectory(Path.Combine(app, "Desktop"));
            using (Process driver = Process.Start(info))
            {
                var error = driver.StandardError.ReadToEndAsync();
                if (!driver.WaitForExit(60000))
                {
                    driver.Kill();
                }
                driver.WaitForExit();
                Assert.True(driver.ExitCode == 0, body + ": " + error.Result);
            }
        });
    }

    static readonly int Port = 10000 + Process.GetCurrentProcess().Id % 10000;

    // Runs the body while the recorder stand-in answers at address 5 on UDP 127.0.0.1:Port, with 4
    // channels and the model id of an R1000; returns what the recorder wrote.
    static string RunWithRecorder(string body)
    {
        ProcessStartInfo info = new ProcessStartInfo("mono", "Recorder.exe " + Port + " 5 4 22") { WorkingDirectory = Path.Combine(Bin, "..", "app"), UseShellExecute = false, RedirectStandardOutput = true };
        using (Process recorder = Process.Start(info))
        {
            try
            {
                recorder.StandardOutput.ReadLine();
                Run(body);
            }
            finally
            {
                recorder.Kill();
            }
            return recorder.StandardOutput.ReadToEnd();
        }
    }

    // ---- in the driver's process ----

    static readonly List<Func<Form, bool>> Answers = new List<Func<Form, bool>>();
    static readonly List<string> Shown = new List<string>();
    static readonly HashSet<Form> Seen = new HashSet<Form>();
    static readonly HashSet<Form> Busy = new HashSet<Form>();
    static Timer answering;

    // mHIS as Main starts it: the main form, then its first timer tick (group list, default group).
    static MainForm Start()
    {
        if (answering == null)
        {
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
            answering = new Timer { Interval = 100 };
            answering.Tick += (s, e) => AnswerTopDialog();
            answering.Start();
        }
        MainForm main = new MainForm();
        main.Show();
        Call(main, "timer1_Tick", null, EventArgs.Empty);
        return main;
    }

    // Gives the topmost modal dialog the next answer (again on a later tick while it returns false);
    // a message box's text is kept in Shown, an unexpected dialog is cancelled. The answer runs
    // from the message loop, so that the dialogs it opens are answered in turn.
    static void AnswerTopDialog()
    {
        Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
        if (top == null || Busy.Contains(top))
        {
            return;
        }
        if (Seen.Add(top))
        {
            Shown.Add(top.GetType().Name == "MessageBoxForm" ? Get<string>(top, "msgbox_text") : top.Text);
            Console.Error.WriteLine("dialog: " + Shown.Last());
        }
        if (Answers.Count == 0)
        {
            Shown.Add("unanswered");
            top.DialogResult = DialogResult.Cancel;
            return;
        }
        Func<Form, bool> answer = Answers[0];
        Answers.RemoveAt(0);
        Busy.Add(top);
        top.BeginInvoke((Action)(() =>
        {
            try
            {
                if (!answer(top))
                {
                    Answers.Insert(0, answer);
                }
            }
            catch (Exception e)
            {
                Shown.Add(e.ToString());
                Console.Error.WriteLine(e);
                top.DialogResult = DialogResult.Cancel;
            }
            Busy.Remove(top);
        }));
    }

    static void Answer(params Func<Form, bool>[] answers)
    {
        Answers.AddRange(answers);
    }

    static Func<Form, bool> Reply(DialogResult result)
    {
        return f => { f.DialogResult = result; return true; };
    }

    // Types the text into the dialog's box and presses the button of the handler.
    static Func<Form, bool> Fill(string box, string text, string click)
    {
        return f => { Get<TextBox>(f, box).Text = text; Call(f, click, null, EventArgs.Empty); return true; };
    }

    // Answers a file or folder dialog with the path, as typed or chosen there.
    static Func<Form, bool> Pick(string path)
    {
        return f =>
        {
            object dialog = Get<object>(f, "owner");
            FolderBrowserDialog folder = dialog as FolderBrowserDialog;
            if (folder != null)
            {
                folder.SelectedPath = path;
                f.DialogResult = DialogResult.OK;
                return true;
            }
            Get<ComboBox>(dialog, "fileNameComboBox").Text = path;
            Get<Button>(dialog, "openSaveButton").PerformClick();
            return true;
        };
    }

    static string Group(string name)
    {
        return Path.Combine(Application.StartupPath, "Project", name);
    }

    static string Sql(string db, string sql)
    {
        return WinStartTests.Sqlite(db, sql);
    }

    static string His(string sql)
    {
        return Sql(Path.Combine(Application.StartupPath, "AccessDB", "HisConfig.mdb"), sql);
    }

    // The open group's tree: the group and its meters.
    static string Tree(MainForm main)
    {
        TreeView tree = main._FirstForm.m_instru.treeViewGuid;
        return tree.Nodes[0].Text + ":" + string.Join(",", tree.Nodes[0].Nodes.Cast<TreeNode>().Where(n => n.ImageIndex == (int)ImageIco.Item).Select(n => n.Text));
    }

    // Opens the group chosen in the group list by its toolbar, as asked.
    static void Open(MainForm main, string name)
    {
        Select(main, name);
        Answer(Reply(DialogResult.Yes));
        Call(main._FirstForm, "toolOpen_Click", null, EventArgs.Empty);
    }

    // Chooses the group in the group list (none for a name not listed).
    static void Select(MainForm main, string name)
    {
        foreach (ListViewItem item in main._FirstForm.listViewMain.Items)
        {
            item.Selected = item.SubItems[1].Text == name;
        }
    }

    // A new group made by FrmNewProject, as the group list's toolbar makes it.
    static void MakeGroup(MainForm main, string name)
    {
        Answer(Fill("tbProjectName", name, "btnOK_Click"));
        Call(main._FirstForm, "toolNew_Click", null, EventArgs.Empty);
    }

    [Fact]
    public void NewGroup_FolderFileAndRows()
    {
        Run(nameof(NewGroupJob));
    }

    // The name left empty is refused, then G1 is made in the same dialog, listed and opened.
    static void NewGroupJob()
    {
        MainForm main = Start();
        Answer(Fill("tbProjectName", " ", "btnOK_Click"), Reply(DialogResult.OK));
        MakeGroup(main, "G1");

        Assert.Equal(new[] { "新建仪表组", "仪表组名称不能为空！" }, Shown);
        Assert.True(File.Exists(Path.Combine(Group("G1"), "G1.mshm")));
        string id = His("select Id from ProjectMain where ProName='G1'");
        Assert.Equal(id + "|G1", Sql(Path.Combine(Group("G1"), "ProjectConfig.mdb"), "select Id, ProName from ProjectMain"));
        Assert.Equal("G1", main._FirstForm.listViewMain.SelectedItems[0].SubItems[1].Text);
        Assert.Equal("G1:", Tree(main));
    }

    [Fact]
    public void LoadGroup_ByCommandDropAndArgument()
    {
        Run(nameof(LoadGroupJob));
    }

    // A group left out of the list (its files kept) comes back by the load command, by a drop on the
    // list and as the program's argument; loading it while listed is refused.
    static void LoadGroupJob()
    {
        MainForm main = Start();
        MakeGroup(main, "G1");
        string shm = Path.Combine(Group("G1"), "G1.mshm");
        Answer(Pick(shm), Reply(DialogResult.OK));
        main.OpenPro();
        Assert.Equal("该仪表组已经存在！", Shown.Last());
        Unlist(main);
        Answer(Pick(shm));
        main.OpenPro();
        Open(main, "G1");
        Assert.Equal("G1:", Tree(main));
        Answer(Pick(shm), Reply(DialogResult.OK));
        main.OpenPro();
        Assert.Equal("该仪表组已经存在！", Shown.Last());
        Assert.Equal("1", His("select count(*) from ProjectMain where ProName='G1'"));

        Unlist(main);
        DataObject drop = new DataObject(DataFormats.FileDrop, new[] { shm });
        Call(main._FirstForm, "listViewMain_DragDrop", null, new DragEventArgs(drop, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
        Assert.Equal("1", His("select count(*) from ProjectMain where ProName='G1'"));

        Unlist(main);
        main.Dispose();
        MainForm.XcfFilePath = shm;
        main = Start();
        Open(main, "G1");
        Assert.Equal("G1:", Tree(main));
    }

    [Fact]
    public void OpenGroup_ByEnter_IsOpenedOnTheNextStart()
    {
        Run(nameof(OpenByEnterJob));
    }

    // G1 opened by a double click on the list, then G2 by Enter: the next start opens G2.
    static void OpenByEnterJob()
    {
        MainForm main = Start();
        MakeGroup(main, "G1");
        MakeGroup(main, "G2");
        Select(main, "G1");
        Answer(Reply(DialogResult.Yes));
        Call(main._FirstForm, "listViewMain_DoubleClick", null, EventArgs.Empty);
        Select(main, "G2");
        Answer(Reply(DialogResult.Yes));
        Call(main._FirstForm, "listViewMain_KeyPress", null, new KeyPressEventArgs('\r'));
        Assert.Equal("G2:", Tree(main));
        main.Dispose();
        main = Start();
        Assert.Equal("G2:", Tree(main));
    }

    [Fact]
    public void Group_BackedUpDeletedAndRestored()
    {
        Run(nameof(BackUpDeleteRestoreJob));
    }

    // A group is backed up, deleted with its folder and restored from the backup; a delete with no
    // group chosen and a restore over the existing folder (not confirmed) change nothing.
    static void BackUpDeleteRestoreJob()
    {
        MainForm main = Start();
        MakeGroup(main, "G1");
        string zip = Path.Combine(Application.StartupPath, "G1.mshmzip");
        Answer(Pick(zip), Reply(DialogResult.OK));
        Call(main._FirstForm, "toolBackup_Click", null, EventArgs.Empty);
        Assert.Equal("仪表组备份成功！", Shown.Last());
        Answer(Pick(zip), Pick(Path.Combine(Application.StartupPath, "Project")), Reply(DialogResult.No));
        Call(main._FirstForm, "toolComeback_Click", null, EventArgs.Empty);
        Assert.StartsWith("文件夹", Shown.Last());

        Select(main, "");
        Answer(Reply(DialogResult.OK));
        Call(main._FirstForm, "toolDelete_Click", null, EventArgs.Empty);
        Assert.Equal("请选择要删除的仪表组！", Shown.Last());
        Select(main, "G1");
        Answer(f => { Get<CheckBox>(f, "chbDelFiles").Checked = true; Call(f, "btnDel_Click", null, EventArgs.Empty); return true; });
        Call(main._FirstForm, "toolDelete_Click", null, EventArgs.Empty);
        Assert.False(Directory.Exists(Group("G1")));
        Assert.Equal("0", His("select count(*) from ProjectMain where ProName='G1'"));

        Answer(Pick(zip), Pick(Path.Combine(Application.StartupPath, "Project")));
        Call(main._FirstForm, "toolComeback_Click", null, EventArgs.Empty);
        Open(main, "G1");
        Assert.Equal("G1:", Tree(main));
        Assert.True(File.Exists(Path.Combine(Group("G1"), "G1.mshm")));
    }

    [Fact]
    public void Instrument_AddEditRenameDelete()
    {
        Run(nameof(InstrumentJob));
    }

    // A meter added to the group by FrmAddInstrument, FrmRectInfo and FrmAdvance (a name the rule
    // refuses is tried first), then edited, renamed and deleted from the tree.
    static void InstrumentJob()
    {
        MainForm main = Start();
        MakeGroup(main, "G1");
        FrmInstrumentTreeView tree = main._FirstForm.m_instru;
        Answer(Fill("txtDbName", "1M", "btnNewRec_Click"), Reply(DialogResult.OK), Fill("txtDbName", "M1", "btnNewRec_Click"),
            f => { Get<RadioButton>(f, "rdoCom").Checked = true; Get<TextBox>(f, "txtrectAddr").Text = "7"; Call(f, "btnAdvance_Click", null, EventArgs.Empty); return true; },
            Fill("tbReadDelay", "9", "btConfirm_Click"),
            f => { Call(f, "btnOK_Click", null, EventArgs.Empty); return true; });
        Call(tree, "ToolStripMenuItemNewRec_Click", null, EventArgs.Empty);
        Assert.Equal("G1:M1", Tree(main));
        string meter = Path.Combine(Group("G1"), "M1", "MeterConfig.mdb");
        Assert.Equal("M1|7|0|9", Sql(meter, "select MeterName, RecAddress, CommTypeId, DelayTime from MeterInfo"));
        Assert.Equal(His("select Id from ProjectMain where ProName='G1'") + "|M1", Sql(Path.Combine(Group("G1"), "ProjectConfig.mdb"), "select ProjectMainId, DBName from ProjectDB"));

        tree.treeViewGuid.SelectedNode = tree.treeViewGuid.Nodes[0].Nodes[0];
        Answer(f => { Get<TextBox>(f, "txtrectAddr").Text = "9"; Call(f, "btnOK_Click", null, EventArgs.Empty); return true; }, Reply(DialogResult.OK));
        Call(tree, "ToolStripMenuItemCFG_Click", null, EventArgs.Empty);
        Assert.Equal("M1|9|9", Sql(meter, "select MeterName, RecAddress, DelayTime from MeterInfo"));

        tree.treeViewGuid.SelectedNode = tree.treeViewGuid.Nodes[0].Nodes[0];
        Call(tree, "ToolStripMenuItemReName_Click", null, EventArgs.Empty);
        Get<TextBox>(tree.treeViewGuid, "edit_text_box").Text = "M2";
        tree.treeViewGuid.SelectedNode.EndEdit(false);
        Assert.Equal("G1:M2", Tree(main));
        Assert.Equal("M2", Sql(Path.Combine(Group("G1"), "M2", "MeterConfig.mdb"), "select MeterName from MeterInfo"));
        Assert.Equal("M2|\\M2\\MeterConfig.mdb", Sql(Path.Combine(Group("G1"), "ProjectConfig.mdb"), "select DBName, DBDiscPath from ProjectDB"));
        Assert.True(File.Exists(Path.Combine(Group("G1"), "M2", "M2.shj")));
        tree.treeViewGuid.SelectedNode = tree.treeViewGuid.Nodes[0].Nodes[0];
        Call(tree, "ToolStripMenuItemReName_Click", null, EventArgs.Empty);
        tree.treeViewGuid.SelectedNode.EndEdit(false);
        Assert.False(tree.treeViewGuid.LabelEdit);

        tree.treeViewGuid.SelectedNode = tree.treeViewGuid.Nodes[0].Nodes[0];
        Answer(Reply(DialogResult.Yes));
        Call(tree, "toolDel_Click", null, EventArgs.Empty);
        Assert.Equal("G1:", Tree(main));
        Assert.False(Directory.Exists(Path.Combine(Group("G1"), "M2")));
        Assert.Equal("", Sql(Path.Combine(Group("G1"), "ProjectConfig.mdb"), "select DBName from ProjectDB"));
        Assert.Equal("仪表名称须以字母或下划线开头，只能包含字母、数字、下划线和减号！", Shown[2]);
    }

    [Fact]
    public void Instrument_AddedByWayOfBack_MainFormEnabledAfter()
    {
        Run(nameof(InstrumentBackJob));
    }

    // FrmRectInfo's back button brings FrmAddInstrument back; the meter then added, the main form
    // is enabled again (under Mono the dialog hidden for FrmRectInfo kept it disabled).
    static void InstrumentBackJob()
    {
        MainForm main = Start();
        MakeGroup(main, "G1");
        Answer(Fill("txtDbName", "M1", "btnNewRec_Click"), f => { Call(f, "btnLast_Click", null, EventArgs.Empty); return true; },
            Fill("txtDbName", "M1", "btnNewRec_Click"), f => { Call(f, "btnOK_Click", null, EventArgs.Empty); return true; });
        Call(main._FirstForm.m_instru, "ToolStripMenuItemNewRec_Click", null, EventArgs.Empty);
        Assert.Equal("G1:M1", Tree(main));
        Assert.True(main.Enabled);
    }

    [Fact]
    public void SearchMeters_AddAFoundOneToTheGroup()
    {
        RunWithRecorder(nameof(SearchJob));
    }

    // The recorder at address 5 (a 1000 series model, which the user names) is found over UDP on
    // 127.0.0.1 among the addresses 4..6 and added to the group; an address out of range is refused.
    static void SearchJob()
    {
        MainForm main = Start();
        MakeGroup(main, "G1");
        string port = Environment.GetEnvironmentVariable("RECORDER_PORT");
        AddFoundMeter(main, port, Fill("tbxAddStart", "0", "btnFind_Click"), Reply(DialogResult.OK));
        Assert.Equal(new[] { "新建仪表组", "搜索仪表", "起始地址有误（应在1～247之间）！", "搜索仪表", "仪表型号", "加入仪表组", "仪表加入成功！" }, Shown);
        Assert.Equal("G1:C1000_1", Tree(main));
        Assert.Equal("127.0.0.1|" + port + "|5|1|" + His("select Id from RecInfo where Name='C1000'"),
            Sql(Path.Combine(Group("G1"), "C1000_1", "MeterConfig.mdb"), "select IPAddress, FenreTroPort, RecAddress, CommTypeId, RecInfoId from MeterInfo"));
    }

    // Searches UDP 127.0.0.1:port at the addresses 4..6 by QueryPraSetting (after the answers given
    // to it first) and SchMeterFrm, names the one meter found C1000 by FrmChMeterType and adds it to
    // the group G1 by FrmList.
    static void AddFoundMeter(MainForm main, string port, params Func<Form, bool>[] first)
    {
        Answer(f =>
            {
                Get<TabControl>(f, "tabCtlComm").SelectedIndex = 1;
                Get<Control>(f, "startIpAddress").Text = "127.0.0.1";
                Get<Control>(f, "endIpAddress").Text = "127.0.0.1";
                Get<TextBox>(f, "tbPortNO").Text = port;
                Get<TextBox>(f, "tbxAddEnd").Text = "6";
                return true;
            });
        Answer(first);
        Answer(Fill("tbxAddStart", "4", "btnFind_Click"),
            f =>
            {
                ListView found = Get<ListView>(f, "ListMeter");
                if (!Get<Button>(f, "btnNext").Enabled)
                {
                    return false;
                }
                Assert.Equal(new[] { "R1000", "以太网", "127.0.0.1", port, "5" }, found.Items.Cast<ListViewItem>().Single().SubItems.Cast<ListViewItem.ListViewSubItem>().Select(i => i.Text));
                found.Items[0].Selected = true;
                Call(f, "ListMeter_MouseDoubleClick", found, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                return true;
            },
            f => { Get<ComboBox>(f, "cmbType").SelectedItem = "C1000"; ((Button)f.AcceptButton).PerformClick(); return true; },
            f => { Call(f, "btnNext_Click", null, EventArgs.Empty); return true; },
            f =>
            {
                TreeView groups = Get<TreeView>(f, "TreeViewSolution");
                groups.SelectedNode = groups.Nodes.Cast<TreeNode>().Single(n => n.Text == "G1");
                Call(f, "btnImport_Click", null, EventArgs.Empty);
                Call(f, "btnCancel_Click", null, EventArgs.Empty);
                return true;
            },
            Reply(DialogResult.OK));
        Call(main, "toolSerch_Click", null, EventArgs.Empty);
    }

    [Fact]
    public void ClockSync_TheRecorderGetsTheTime()
    {
        string clock = RunWithRecorder(nameof(ClockSyncJob)).Trim();
        Assert.InRange(DateTime.Now - DateTime.ParseExact(clock, "'Clock 'yyyy-MM-dd HH:mm:ss", null), TimeSpan.Zero, TimeSpan.FromSeconds(60));
    }

    // The clock of the group's meter (at the recorder) is set by the 00 broadcast; without the
    // group's database the sync is refused.
    static void ClockSyncJob()
    {
        MainForm main = Start();
        MakeGroup(main, "G1");
        AddFoundMeter(main, Environment.GetEnvironmentVariable("RECORDER_PORT"));
        string db = Path.Combine(Group("G1"), "ProjectConfig.mdb");
        File.Move(db, db + ".away");
        Answer(Reply(DialogResult.OK));
        Call(main, "toolStripTime_Click", null, EventArgs.Empty);
        Assert.EndsWith("ProjectConfig.mdb 不存在！", Shown.Last());
        File.Move(db + ".away", db);

        Answer(Reply(DialogResult.OK));
        Call(main, "toolStripTime_Click", null, EventArgs.Empty);
        for (int i = 0; i < 100 && Shown.Last() != "对时完成！"; i++)
        {
            Application.DoEvents();
            System.Threading.Thread.Sleep(100);
        }
        Assert.Equal("对时完成！", Shown.Last());
    }

    [Fact]
    public void SearchMeters_TheFoundOnesSettingsOpen()
    {
        RunWithRecorder(nameof(FoundMeterSettingsJob));
    }

    // The settings (组态信息) of a found C1000 open on its model and save a new address.
    static void FoundMeterSettingsJob()
    {
        MainForm main = Start();
        MakeGroup(main, "G1");
        AddFoundMeter(main, Environment.GetEnvironmentVariable("RECORDER_PORT"));
        FrmInstrumentTreeView tree = main._FirstForm.m_instru;
        tree.treeViewGuid.SelectedNode = tree.treeViewGuid.Nodes[0].Nodes[0];
        Answer(Fill("txtrectAddr", "6", "btnOK_Click"), Reply(DialogResult.OK));
        Call(tree, "ToolStripMenuItemCFG_Click", null, EventArgs.Empty);
        Assert.Equal("6|" + His("select Id from RecInfo where Name='C1000'"), Sql(Path.Combine(Group("G1"), "C1000_1", "MeterConfig.mdb"), "select RecAddress, RecInfoId from MeterInfo"));
    }

    [Fact]
    public void Load_RefusesAGroupFileWithoutItsDatabaseOrOfAnotherGroup()
    {
        Run(nameof(LoadRefusalsJob));
    }

    // A group file whose folder lacks ProjectConfig.mdb, and one whose key is not that of the
    // database beside it, are not listed.
    static void LoadRefusalsJob()
    {
        MainForm main = Start();
        MakeGroup(main, "G1");
        string shm = Path.Combine(Group("G1"), "G1.mshm");
        string lone = Path.Combine(Application.StartupPath, "Lone");
        string other = Path.Combine(Application.StartupPath, "Other");
        Directory.CreateDirectory(lone);
        Directory.CreateDirectory(other);
        File.Copy(shm, Path.Combine(lone, "G1.mshm"));
        File.Copy(Path.Combine(Group("G1"), "ProjectConfig.mdb"), Path.Combine(other, "ProjectConfig.mdb"));
        File.WriteAllText(Path.Combine(other, "G1.mshm"), System.Text.RegularExpressions.Regex.Replace(File.ReadAllText(shm), "<ShmKey>[^<]*", "<ShmKey>KEY"));
        Answer(Pick(Path.Combine(lone, "G1.mshm")), Reply(DialogResult.OK), Pick(Path.Combine(other, "G1.mshm")), Reply(DialogResult.OK));
        main.OpenPro();
        main.OpenPro();
        Assert.Equal("仪表组配置数据库 " + lone + "\\ProjectConfig.mdb 不存在！", Shown[2]);
        Assert.Equal("仪表组文件与配置数据库不匹配！", Shown[4]);
        Assert.Equal("2", His("select count(*) from ProjectMain"));
    }

    // The rules the group, meter and search dialogs check names and address ranges by.
    [Fact]
    public void NameAndAddressRangeRules()
    {
        // A group name with a space or punctuation is refused (CheckProName true), a Chinese one is not.
        Assert.True(HISCurrFun.CheckProName("G 1"));
        Assert.True(HISCurrFun.CheckProName("G-1"));
        Assert.False(HISCurrFun.CheckProName("仪表组1"));
        // A meter name starts with a letter or '_' and has letters, digits, '_' and '-' only.
        Assert.True(HISCurrFun.Test("_M-1"));
        Assert.False(HISCurrFun.Test("1M"));
        Assert.False(HISCurrFun.Test("表1"));
        Assert.False(HISCurrFun.Test(""));
        // A search scans the last number of addresses of one network, from the start to the end.
        Assert.True(Assistant.Util.validateIP("127.0.0.1", "127.0.0.9"));
        Assert.False(Assistant.Util.validateIP("127.0.0.9", "127.0.0.1"));
        Assert.False(Assistant.Util.validateIP("127.0.0.1", "127.0.1.1"));
        Assert.False(Assistant.Util.IsIPSect("127.0.0"));
        Assert.False(Assistant.Util.IsIPSect("127.0.0.256"));
    }

    // The backup archive a restore rests on: a folder with its meter subfolders comes back whole;
    // an empty folder gives no archive, a missing or empty archive the marks the restore reports.
    [Fact]
    public void BackupArchive_RoundTripAndErrorMarks()
    {
        string dir = Path.Combine(Path.GetTempPath(), "zip_" + Guid.NewGuid().ToString("N"));
        try
        {
            Directory.CreateDirectory(Path.Combine(dir, "G1", "M1"));
            File.WriteAllText(Path.Combine(dir, "G1", "M1", "M1.shj"), "meter");
            string zip = Path.Combine(dir, "G1.mshmzip");
            Assert.True(Assistant.CurrFun.ZipFile(Path.Combine(dir, "G1"), zip));
            int mark = -5;
            Assert.True(Assistant.CurrFun.UnZipFile(zip, Path.Combine(dir, "R1"), ref mark));
            Assert.Equal(0, mark);
            Assert.Equal("meter", File.ReadAllText(Path.Combine(dir, "R1", "M1", "M1.shj")));

            Directory.CreateDirectory(Path.Combine(dir, "Empty"));
            Assert.False(Assistant.CurrFun.ZipFile(Path.Combine(dir, "Empty"), Path.Combine(dir, "E.mshmzip")));
            Assert.False(Assistant.CurrFun.UnZipFile(Path.Combine(dir, "E.mshmzip"), Path.Combine(dir, "R2"), ref mark));
            Assert.Equal(2, mark);
            System.IO.Compression.ZipFile.CreateFromDirectory(Path.Combine(dir, "Empty"), Path.Combine(dir, "E.mshmzip"));
            Assert.False(Assistant.CurrFun.UnZipFile(Path.Combine(dir, "E.mshmzip"), Path.Combine(dir, "R2"), ref mark));
            Assert.Equal(1, mark);
        }
        finally
        {
            Directory.Delete(dir, true);
        }
    }

    // Deletes the selected group from the list by FrmDelProForm, its folder kept.
    static void Unlist(MainForm main)
    {
        Select(main, "G1");
        Answer(f => { Call(f, "btnDel_Click", null, EventArgs.Empty); return true; });
        Call(main._FirstForm, "toolDelete_Click", null, EventArgs.Empty);
        Assert.Equal("0", His("select count(*) from ProjectMain where ProName='G1'"));
    }
}
