using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Model.DB;
using Model.DB.ProjectCfg;
using ObdaVik.WinForm;
using ObdaVik.WinForm.SolutionForms;
using Xunit;
using static Mhis;

// The import of recorder files (toolbar "comeback" → FrmDropForm1) as mHIS runs it: the forms run
// in a process started in a copy of the application folder (the import copies the template
// databases from the program's own folder), each job a method of this class run there.
[Collection("mHIS forms")]
public class ImportJobTests
{
    static readonly float[][] HisValues = { new float[] { 0f, 25f, -100f, 200f }, new float[] { 1f, 2f, 3f, 4f }, new float[] { 10f, 20f, 30f, 40f } };
    static readonly ushort[][] HdaRaw = { new ushort[] { 0, 6553, 32768, 65535, 100 }, new ushort[] { 65535, 1, 2, 3, 40000 }, new ushort[] { 1, 2, 3, 4, 5 } };
    static readonly float[] Hi = { 200f, 10f, 100f }, Lo = { -100f, 0f, 0f };
    static readonly string[] Tag = { "TI-101", "FT-202", "LT-303" }, Unit = { "kPa", "m3/h", "%" };

    [Fact]
    public void Import_HisAndHda_IntoAGroupMeter_AndIntoTheTemporaryView()
    {
        InApp(typeof(ImportJobTests), nameof(ImportJobs));
    }

    [Fact]
    public void Import_DamagedFiles_AreRefused_AndLeaveNoRecord()
    {
        InApp(typeof(ImportJobTests), nameof(RefusedJobs));
    }

    [Fact]
    public void Import_IntoTheTemporaryView_ItsDataSearched()
    {
        InApp(typeof(ImportJobTests), nameof(TemporarySearchJob));
    }

    // 搜索 in the data of a file imported into the temporary view lists its records.
    static void TemporarySearchJob()
    {
        Directory.CreateDirectory(Path.Combine(Application.StartupPath, "ExcelTable"));   // as installed (the copy leaves empty folders out)
        MainForm main = Start();
        Import(main, Write("a.HIS", FileFormatTests.HisFile(HisValues, Hi, Lo, Tag, Unit)), null);
        Answers.Enqueue(f => { Call(f, "btnOK_Click", null, EventArgs.Empty); f.Close(); });
        Mhis.Click(main._Data, "toolStrip", "搜索");
        Assert.Empty(Messages);
        Assert.Equal(4, ((DataTable)Get<DataGridView>(main._Data, "dataGrid").DataSource).Rows.Count);
    }

    [Fact]
    public void Import_OffersTheFilesItImports()
    {
        InApp(typeof(ImportJobTests), nameof(FilterJob));
    }

    // The import's file dialogs, the toolbar's and the import form's 浏览, offer HDA and HIS files.
    static void FilterJob()
    {
        MainForm main = Start();
        Answers.Enqueue(Choose(main, Write("a.HIS", new byte[0])));
        Call(main, "toolComeback_Click", null, EventArgs.Empty);
        FrmDropForm1 drop = main._FirstForm.m_form1;
        Call(drop, "btnSelect_Click", null, EventArgs.Empty);
        foreach (Form form in new Form[] { main, drop })
        {
            Assert.Equal("历史数据文件(*.HDA;*.HIS)|*.HDA;*.HIS|所有文件(*.*)|*.*", Get<OpenFileDialog>(form, "OFDlgInput").Filter);
        }
        drop.Close();
    }

    static void ImportJobs()
    {
        MainForm main = Start();
        string meter = AddMeter("M1");
        main._FirstForm.OpenPro2();
        DateTime t0 = FileFormatTests.T0;
        DateTime[] hisTimes = Enumerable.Range(0, 4).Select(j => t0.AddSeconds(2 * j)).ToArray();
        DateTime[] hdaTimes = { t0, t0.AddSeconds(2), FileFormatTests.HdaEnd0, FileFormatTests.HdaEnd1.AddMilliseconds(-500), FileFormatTests.HdaEnd1 };
        float[][] hdaValues = HdaRaw.Select((raw, c) => raw.Select(r => r * (Hi[c] - Lo[c]) / 65535 + Lo[c]).ToArray()).ToArray();
        string his = Write("a.HIS", FileFormatTests.HisFile(HisValues, Hi, Lo, Tag, Unit));
        string hda = Write("b.HDA", FileFormatTests.HdaFile(HdaRaw, Hi, Lo, Tag, Unit));

        Import(main, his, "M1");
        Import(main, hda, "M1");
        AssertImported(meter, "a.HIS", hisTimes, HisValues);
        AssertImported(meter, "b.HDA", hdaTimes, hdaValues);
        Assert.Equal(new[] { "a.HIS", "b.HDA" }, FileList(main));

        Import(main, his, null);
        string temp = Directory.GetDirectories(Application.StartupPath + HIS_DB.DEF_PROJECT_TEMP_PATH).Single();
        AssertImported(Directory.GetDirectories(temp).Single(), "a.HIS", hisTimes, HisValues);
        Assert.Equal(new[] { "临时查看" }, FileList(main));
        Assert.Empty(Messages);
    }

    static void RefusedJobs()
    {
        MainForm main = Start();
        string meter = AddMeter("M1");
        byte[] his = FileFormatTests.HisFile(HisValues, Hi, Lo, Tag, Unit);
        Import(main, Write("cut.HIS", his.Take(his.Length - 2).ToArray()), "M1");
        Assert.Equal(new[] { "HIS文件导入失败！" }, Messages);
        Import(main, Write("text.HDA", System.Text.Encoding.ASCII.GetBytes("not a recorder file")), "M1");
        Assert.Equal("HDA文件导入失败！", Messages.Last());
        Assert.Empty(Rows(meter + HIS_DB.METER_CONFIG_PATH, "select Id from MeDataMain").Rows);
        Assert.Empty(Directory.GetFiles(meter, "MeterDB*"));
    }

    // The file's record in the meter's configuration, enabled, with its channels, and its rows
    // (time, one value per channel, at the channel's decimals: none here) in the meter database.
    static void AssertImported(string meter, string file, DateTime[] times, float[][] values)
    {
        string config = meter + HIS_DB.METER_CONFIG_PATH;
        DataRow record = Rows(config, "select b.TableName, b.HisChanNum, b.BeginTime, c.DBAbsPath, a.MeDataCfgMainId from MeDataMain a, MeDataDtl b, MeDBInfo c"
            + " where b.MeDataMainId=a.Id and c.Id=b.SaveDBInfoId and a.AMState=1 and b.FileName='" + file + "'").Rows.Cast<DataRow>().Single();
        Assert.Equal(3, Convert.ToInt32(record["HisChanNum"]));
        Assert.Equal(times[0], record["BeginTime"]);
        Assert.Equal(Tag, Rows(config, "select Tag from MeDataCfgDtl where MeDataCfgId=" + record["MeDataCfgMainId"] + " order by HisChlNum").Rows.Cast<DataRow>().Select(r => r[0]));
        DataTable data = Rows((string)record["DBAbsPath"], "select * from " + record["TableName"] + " order by ID");
        Assert.Equal(times, data.Rows.Cast<DataRow>().Select(r => DateTime.Parse((string)r["Time"])));
        for (int c = 0; c < 3; c++)
        {
            for (int k = 0; k < times.Length; k++)
            {
                Assert.InRange(Convert.ToDouble(data.Rows[k]["Data" + (c + 1)]), values[c][k] - 0.5, values[c][k] + 0.5);
            }
        }
    }

    // The names in the file list of the meter open in the instrument tree.
    static IEnumerable<string> FileList(MainForm main)
    {
        return main._FirstForm.m_instru._SingelFileInfo.FileListView.Items.Cast<ListViewItem>().Select(i => i.Text);
    }

    internal static DataTable Rows(string db, string sql)
    {
        DataTable table = new DataTable();
        new System.Data.OleDb.OleDbDataAdapter(sql, new System.Data.OleDb.OleDbConnection(HIS_DB.GetSqlConn(db))).Fill(table);
        return table;
    }

    // The toolbar's import for the file (answering its file dialog), into the meter of the
    // default group chosen in FrmDropForms2 or, for null, the dialog cancelled, into the temporary
    // view; then Next, and the form closed once the rows are written.
    static void Import(MainForm main, string file, string meter)
    {
        Answers.Enqueue(Choose(main, file));
        if (meter != null)
        {
            Answers.Enqueue(f =>
            {
                TreeView tree = f.Controls.OfType<TreeView>().Single();
                tree.SelectedNode = tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).Single(n => n.Text == meter);
                Call(f, "btnOK_Click", null, EventArgs.Empty);
            });
        }
        Call(main, "toolComeback_Click", null, EventArgs.Empty);
        FrmDropForm1 drop = main._FirstForm.m_form1;
        Call(drop, "btnNext_Click", null, EventArgs.Empty);
        BackgroundWorker worker = Get<BackgroundWorker>(drop, "backgroundWorker1");
        while (worker.IsBusy)
        {
            Application.DoEvents();
        }
        Application.DoEvents();
        drop.Close();
    }

    // Answers the import's file dialog (the form's OFDlgInput) with the file, as typed and opened there.
    static Action<Form> Choose(Form form, string file)
    {
        return f =>
        {
            FileDialog dialog = Get<OpenFileDialog>(form, "OFDlgInput");
            Get<Control>(dialog, "fileNameComboBox").Text = file;
            typeof(FileDialog).GetMethod("OnClickOpenSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { null, EventArgs.Empty });
        };
    }

    // ---- mHIS in this process (started in the application folder) ----

    internal static readonly List<string> Messages = new List<string>();
    internal static readonly Queue<Action<Form>> Answers = new Queue<Action<Form>>();

    internal static string Group
    {
        get { return Application.StartupPath + HIS_DB.DEF_PROJECT_PATH + "\\" + Assistant.MeterGroup.DEF_METER_GROUP; }
    }

    // mHIS as a user starts it: the main form shown, the start page and the default group opened.
    // The modal windows are answered: a message box is noted and closed, another window takes the
    // next queued answer (run after the check, so that it may open windows too) or is cancelled.
    internal static MainForm Start()
    {
        HashSet<Form> seen = new HashSet<Form>();
        Timer timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            seen.RemoveWhere(f => !f.Visible);
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList().Where(f => f.Modal && f.Visible && seen.Add(f)))
            {
                FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null)
                {
                    Messages.Add((string)text.GetValue(f));
                    f.DialogResult = DialogResult.OK;
                }
                else if (Answers.Count > 0)
                {
                    Action<Form> answer = Answers.Dequeue();
                    f.BeginInvoke((Action)(() => answer(f)));
                }
                else
                {
                    f.DialogResult = DialogResult.Cancel;
                }
            }
        };
        timer.Start();
        MainForm main = new MainForm();
        main.Show();
        Call(main, "timer1_Tick", null, EventArgs.Empty);
        return main;
    }

    // A meter folder in the default group, as the group's instrument list holds it.
    internal static string AddMeter(string name)
    {
        string path = Group + "\\" + name;
        Directory.CreateDirectory(path);
        File.Copy(Application.StartupPath + HIS_DB.DB_TP_PATH + HIS_DB.METER_CONFIG_PATH, path + HIS_DB.METER_CONFIG_PATH);
        string conn = HIS_DB.GetSqlConn(Group + HIS_DB.PROJECT_CONFIG_PATH);
        int pro = Bll.ProjectCfg.BllProjectMain.Instance().GetMaxId(HIS_DB.GetHisSqlConn());
        string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        Bll.ProjectCfg.BllProjectDB.Instance().Add(conn, new ModProjectDB { ProjectMainId = pro, DBName = name, DBDiscPath = "\\" + name + HIS_DB.METER_CONFIG_PATH, DBAbsPath = path + HIS_DB.METER_CONFIG_PATH, DBKey = "K" + name, DBState = 1, CreateTime = now, ModifyTime = now, DBCreateTime = now });
        return path;
    }

    // A file as the recorder leaves it on its USB disk.
    static string Write(string name, byte[] content)
    {
        string path = Path.Combine(Application.StartupPath, "usb", name);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllBytes(path, content);
        return path;
    }

    // Runs the job (a static method of the test class) in a fresh application folder, in a process
    // started there by the test driver (tests/Driver), and fails with its output if the job throws.
    internal static void InApp(Type tests, string job)
    {
        string app = WinStartTests.AppFolder();
        try
        {
            File.Copy(Path.Combine(app, "mHIS.exe.config"), Path.Combine(app, "TestDriver.exe.config"));
            foreach (string test in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory).Where(f => Path.GetFileName(f).StartsWith("xunit.") || f.EndsWith("Tests.dll") || f.EndsWith("TestDriver.exe")))
            {
                File.Copy(test, Path.Combine(app, Path.GetFileName(test)));
            }
            ProcessStartInfo info = new ProcessStartInfo("mono", "TestDriver.exe " + tests.FullName + " " + job)
            {
                WorkingDirectory = app,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            info.EnvironmentVariables["XDG_DATA_HOME"] = Path.Combine(app, "xdg");
            info.EnvironmentVariables["HOME"] = app;
            using (Process p = Process.Start(info))
            {
                System.Threading.Tasks.Task<string> output = p.StandardOutput.ReadToEndAsync(), err = p.StandardError.ReadToEndAsync();
                bool ended = p.WaitForExit(120000);
                if (!ended)
                {
                    p.Kill();
                }
                p.WaitForExit();
                Assert.True(ended && p.ExitCode == 0, output.Result + err.Result);
            }
        }
        finally
        {
            Directory.Delete(app, true);
        }
    }
}
