using System;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Bll.HisCfg;
using Bll.MeterCfg;
using Bll.ProjectCfg;
using Model.DB;
using Model.DB.MeterCfg;
using Model.DB.ProjectCfg;
using Xunit;

// The data layer as the program calls it, on databases built from the shipped template SQL
// (Dal/AccessDB) in a temporary folder, through the Jet stand-in.
public class DataTests
{
    // Builds <name>.mdb from AccessDB/<name>.sql with the sqlite3 CLI, as the build does, and returns its Jet connection string.
    static string Db(string name)
    {
        string dir = Path.Combine(Path.GetTempPath(), "data_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        string sql = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AccessDB", name + ".sql");
        string db = Path.Combine(dir, name + ".mdb");
        using (Process p = Process.Start(new ProcessStartInfo("sqlite3", "-bail \"" + db + "\" \".read '" + sql + "'\"") { UseShellExecute = false }))
        {
            p.WaitForExit();
            Assert.Equal(0, p.ExitCode);
        }
        return HIS_DB.GetSqlConn(db);
    }

    [Fact]
    public void LookupList_ForALanguage()
    {
        string conn = Db("HisConfig");
        Assert.Equal(new[] { "None", "Odd", "Even" }, BllParityType.Instance().GetListByLanguage(conn, 1).Select(p => p.ParityName));
        Assert.Equal("9600", BllBaudRateType.Instance().GetListByLanguage(conn, 0)[3].BaudRateName);
    }

    [Fact]
    public void InstrumentGroup_AddFindUpdateDelete()
    {
        string conn = Db("HisConfig");
        string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        ModProjectMain group = new ModProjectMain { ProName = "G1", ShmPath = @"C:\Groups\G1", ShmKey = "K1", CreateTime = now, ModifyTime = now, State = Assistant.STATE.ENABLE };
        Assert.True(BllProjectMain.Instance().AddNoReturn(conn, group));

        int id = BllProjectMain.Instance().GetMaxId(conn);
        Assert.Equal(id, BllProjectMain.Instance().GetProId(conn, "K1", @"C:\Groups\G1"));

        group.ProName = "G2";
        Assert.True(BllProjectMain.Instance().UpdateByPathAndKey(conn, group));
        Assert.Equal("G2", BllProjectMain.Instance().getListByStateBigThanNotEnable(conn).Single().ProName);

        Assert.True(BllProjectMain.Instance().Delete(conn, id));
        Assert.Equal(0, BllProjectMain.Instance().getCountByShmKeyAndShmPath(conn, "K1", @"C:\Groups\G1"));
        Assert.Equal(id + 1, BllProjectMain.Instance().Add(conn, group));
    }

    // Each new history database is recorded as not enabled and then enabled through Update, as MeterDBSave does.
    [Fact]
    public void HistoryDatabaseRecord_EnabledByUpdate()
    {
        string conn = Db("MeterConfig");
        for (int i = 1; i <= 2; i++)
        {
            ModMeDBInfo info = new ModMeDBInfo { DBName = "Data" + i, DBKey = "K" + i, DBDiscPath = @"\Data" + i + ".mdb", DBAbsPath = @"C:\P\Data" + i + ".mdb", DBState = (short)Assistant.STATE.NOT_ENABLE };
            Assert.True(BllMeDBInfo.Instance().AddNoReturn(conn, info));
            info.Id = BllMeDBInfo.Instance().GetMaxID(conn);
            info.DBState = (short)Assistant.STATE.ENABLE;
            Assert.True(BllMeDBInfo.Instance().Update(conn, info));
        }
        Assert.Equal(@"\Data1.mdb", BllMeDBInfo.Instance().GetDbNameByID(conn, 1));
        Assert.Equal(@"\Data2.mdb", BllMeDBInfo.Instance().GetDbNameByID(conn, 2));
    }

    // A history table as the import makes it, 10 samples 1 s apart, read back 4 rows a page.
    [Fact]
    public void MeterDataTable_WrittenAndPaged()
    {
        string conn = Db("MeterDB");
        string path = conn.Substring(HIS_DB.ACCESS_DB_DEFCONN.Length);
        Assert.True(BllPubOperate.Instance().CreateMeterDBTbl(conn, 2, "H1"));

        DateTime t0 = new DateTime(2024, 3, 5, 10, 0, 0);
        BasicFile.HDAFile.BlockData block = new BasicFile.HDAFile.BlockData { ChlData = new BasicFile.HDAFile.ChlData[2] };
        for (int c = 0; c < 2; c++)
        {
            block.ChlData[c].HisData = Enumerable.Range(0, 10).Select(i => new BasicFile.HDAFile.HISData { Time = t0.AddSeconds(i), Value = c * 100 + i }).ToArray();
        }
        DataSave save = new DataSave { ChanCount = 2, Values = new float[2] };
        OleDbConnection db = new OleDbConnection(conn);
        db.Open();
        OleDbCommand cmd = new OleDbCommand();
        cmd.Connection = db;
        for (uint i = 0; i < 10; i++)
        {
            Assert.True(BllPubOperate.Instance().InsertHDAData(cmd, "H1", block, i, save));
        }
        db.Close();

        ViewMeDataMain view = new ViewMeDataMain { ProPath = Path.GetDirectoryName(path), DBDiscPath = "\\" + Path.GetFileName(path), TableName = "H1", IntervalTime = 1 };
        Assert.Equal(t0.AddSeconds(3), BllPubOperate.Instance().getTopNextDateTime(view, t0.AddSeconds(-1), 4));
        Assert.Equal(t0.AddSeconds(6), BllPubOperate.Instance().getTopDateTime(view, t0.AddSeconds(9), 4));

        DataTable page = BllPubOperate.Instance().GetSelectList(conn, 4, "", "[Time]>='" + t0.AddSeconds(4).ToString("yyyy-MM-dd HH:mm:ss") + "'", "[ID]", "H1");
        Assert.Equal(new[] { 5, 6, 7, 8 }, page.Rows.Cast<DataRow>().Select(r => (int)r["ID"]));
        Assert.Equal(104f, page.Rows[0]["Data2"]);
    }

    // The viewer takes DateTime.MinValue as "no data", and the import creates a table that CheckTblIsExist does not find.
    [Fact]
    public void MissingTable_FailsAsCallersExpect()
    {
        string conn = Db("MeterDB");
        string path = conn.Substring(HIS_DB.ACCESS_DB_DEFCONN.Length);
        ViewMeDataMain view = new ViewMeDataMain { ProPath = Path.GetDirectoryName(path), DBDiscPath = "\\" + Path.GetFileName(path), TableName = "Missing", IntervalTime = 1 };
        Assert.Equal(DateTime.MinValue, BllPubOperate.Instance().getTopDateTime(view, 3600));
        Assert.False(BllPubOperate.Instance().CheckTblIsExist(conn, "Missing"));
    }
}
