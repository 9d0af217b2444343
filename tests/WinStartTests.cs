using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

// mHIS started as a user starts it (Main, then the main form), under X, from a copy of the built
// application folder whose template databases are made anew from the shipped SQL.
public class WinStartTests
{
    const string DefGroup = "默认仪表组";

    // A fresh application folder: the built bin/app without groups, with pristine databases.
    internal static string AppFolder()
    {
        string source = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "app"));
        string app = Path.Combine(Path.GetTempPath(), "mhis_" + Guid.NewGuid().ToString("N"));
        foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
        {
            string rel = file.Substring(source.Length + 1);
            if (rel.StartsWith("Project") || rel.StartsWith("AccessDB"))
            {
                continue;
            }
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(app, rel)));
            File.Copy(file, Path.Combine(app, rel));
        }
        Directory.CreateDirectory(Path.Combine(app, "AccessDB"));
        foreach (string sql in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AccessDB"), "*.sql"))
        {
            Sqlite(Path.Combine(app, "AccessDB", Path.GetFileNameWithoutExtension(sql) + ".mdb"), ".read '" + sql + "'");
        }
        return app;
    }

    // Waits up to 5 s while a running mHIS holds the database.
    internal static string Sqlite(string db, string command)
    {
        ProcessStartInfo info = new ProcessStartInfo("sqlite3", "-bail -cmd \".timeout 5000\" \"" + db + "\" \"" + command + "\"") { UseShellExecute = false, RedirectStandardOutput = true };
        using (Process p = Process.Start(info))
        {
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            Assert.Equal(0, p.ExitCode);
            return output.Trim();
        }
    }

    // Runs mHIS.exe in the folder until done() holds (or 90 s pass), checks it is still running, and ends it.
    static void RunUntil(string app, string dataHome, Func<bool> done)
    {
        ProcessStartInfo info = new ProcessStartInfo("mono", "mHIS.exe") { WorkingDirectory = app, UseShellExecute = false };
        info.EnvironmentVariables["MONO_IOMAP"] = "all";
        info.EnvironmentVariables["XDG_DATA_HOME"] = dataHome;
        using (Process mhis = Process.Start(info))
        {
            try
            {
                Stopwatch watch = Stopwatch.StartNew();
                while (!done() && !mhis.HasExited && watch.Elapsed < TimeSpan.FromSeconds(90))
                {
                    Thread.Sleep(500);
                }
                Thread.Sleep(2000);
                Assert.True(done());
                Assert.False(mhis.HasExited, "mHIS ended during its start");
            }
            finally
            {
                if (!mhis.HasExited)
                {
                    mhis.Kill();
                }
                mhis.WaitForExit();
            }
        }
    }

    // Runs the check on a fresh application folder, which is removed after.
    internal static void WithApp(Action<string> check)
    {
        string app = AppFolder();
        try
        {
            check(app);
        }
        finally
        {
            Directory.Delete(app, true);
        }
    }

    [Fact]
    public void FirstStart_ClearsTheTemporaryGroups_CreatesTheDefaultGroup_AndOpensIt()
    {
        WithApp(app =>
        {
            string temp = Path.Combine(app, "ProjectTemp", "Temp1");
            Directory.CreateDirectory(temp);
            string shm = Path.Combine(app, "Project", DefGroup, DefGroup + ".mshm");
            string hisConfig = Path.Combine(app, "AccessDB", "HisConfig.mdb");

            // The group list is read and the tree opened after the main form is shown: the default
            // group's row then has the state of the default group and is the selected one.
            RunUntil(app, Path.Combine(app, "xdg"), () => File.Exists(shm) && Sqlite(hisConfig, "select State||'/'||SelectState from ProjectMain") == "2/1");

            Assert.False(Directory.Exists(Path.Combine(app, "ProjectTemp")));
            Assert.True(File.Exists(Path.Combine(app, "Project", DefGroup, "ProjectConfig.mdb")));
            Assert.Equal(DefGroup, Sqlite(hisConfig, "select ProName from ProjectMain"));
            Assert.Contains("<ProName>" + DefGroup + "</ProName>", File.ReadAllText(shm));
        });
    }

    [Fact]
    public void FirstStartMarker_WritesTheModelNamesOfTheOemSettingsOnce()
    {
        WithApp(app =>
        {
            string dataHome = Path.Combine(app, "xdg");
            string marker = Path.Combine(dataHome, "历史数据管理软件", "Oem", "ini.first");
            Directory.CreateDirectory(Path.GetDirectoryName(marker));
            File.WriteAllText(marker, "");
            string oem = Path.Combine(app, "Oem", "oemConfig.xml");
            File.WriteAllText(oem, File.ReadAllText(oem).Replace("<mR3000>mR3000<", "<mR3000>XR-30<").Replace("<mL1500>mL1500<", "<mL1500>XL-15<"));
            string hisConfig = Path.Combine(app, "AccessDB", "HisConfig.mdb");

            RunUntil(app, dataHome, () => !File.Exists(marker));

            Assert.Equal("XR-30", Sqlite(hisConfig, "select OemName from RecInfo where Name='mR3000'"));
            Assert.Equal("XL-15", Sqlite(hisConfig, "select OemName from RecInfo where Name='mL1500'"));
            Assert.Equal("mR4000", Sqlite(hisConfig, "select OemName from RecInfo where Name='mR4000'"));
        });
    }
    // The uninstall step as its host runs it: Mono's installutil on a copy of Unstall.dll.
    [Fact]
    public void Uninstall_RemovesTheOemLeftovers_AndTheUsersData_KeepsTheRest()
    {
        string dir = Path.Combine(Path.GetTempPath(), "unst_" + Guid.NewGuid().ToString("N"));
        string data = Path.Combine(dir, "xdg", "历史数据管理软件", "Oem");
        Directory.CreateDirectory(Path.Combine(dir, "Oem"));
        Directory.CreateDirectory(data);
        File.WriteAllText(Path.Combine(dir, "Oem", "oemConfig.xml"), "<Config/>");
        File.WriteAllText(Path.Combine(data, "ini.first"), "");
        File.WriteAllText(Path.Combine(dir, "Config.xml"), "<Config/>");
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "app", "Unstall.dll"), Path.Combine(dir, "Unstall.dll"));
        ProcessStartInfo info = new ProcessStartInfo("mono", "/usr/lib/mono/4.5/installutil.exe /u Unstall.dll") { WorkingDirectory = dir, UseShellExecute = false, RedirectStandardOutput = true };
        info.EnvironmentVariables["MONO_IOMAP"] = "all";
        info.EnvironmentVariables["XDG_DATA_HOME"] = Path.Combine(dir, "xdg");
        using (Process p = Process.Start(info))
        {
            p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            Assert.Equal(0, p.ExitCode);
        }
        Assert.False(Directory.Exists(Path.Combine(dir, "Oem")));
        Assert.False(Directory.Exists(Path.Combine(dir, "xdg", "历史数据管理软件")));
        Assert.True(File.Exists(Path.Combine(dir, "Config.xml")));
        Assert.True(File.Exists(Path.Combine(dir, "Unstall.dll")));
        Directory.Delete(dir, true);
    }
}
