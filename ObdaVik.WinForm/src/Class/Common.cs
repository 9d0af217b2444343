using Model.DB;

namespace ObdaVik.WinForm
{
    /// <summary>State shared by the forms of the program.</summary>
    public class Globle
    {
        /// <summary>View mode: 0 single file, 1 compare (several files).</summary>
        public static int _ShowModel = 0;

        /// <summary>Start of a connection string to a group's databases (path follows).</summary>
        public static string ConstrTemp = HIS_DB.ACCESS_DB_DEFCONN;
    }

    /// <summary>Image indexes of the instrument tree's image list, which the node kinds take as keys.</summary>
    public enum ImageIco
    {
        Project = 0,
        AllData = 1,
        Item = 2,
        Querycondition = 4,
        Curve = 6,
        File = 7,
        Cacel = 9,
        Delete = 10,
        Report = 12,
        EventInfo = 13
    }

    /// <summary>The programs of the application folder, as built: their process names (the file names
    /// without ".exe").</summary>
    public class StartExe
    {
        // The history reader: the collector reads history (HIS) as well as device information.
        public const string HISEXE = "Velmeto Info";
        public const string RTexe = "Velmeto RT";
        public const string InfoExe = "Velmeto Info";
    }

    /// <summary>Endings of the files the program opens: recorder files in upper case, group files in lower case.</summary>
    public class FileTypes
    {
        public const string HDA_FILE = ".HDA";
        public const string HIS_FILE = ".HIS";
        public const string SHM_FILE = ".mshm";
    }

    /// <summary>Event kinds of a meter's information database.</summary>
    public enum EventInfo { 掉电, 报警, 日志 }

    /// <summary>Report kinds of a meter's cumulation table.</summary>
    public enum ReportType { HOUR, DAY, MONTH, YEAR, CUMULATION }

    /// <summary>Which page of a file the curve shows after a page move.</summary>
    public enum ViewCurveState { Default, PrePage, NextPage }

    /// <summary>Curve layouts: percent curves on one axis, one Y axis per unit, one pane per unit.</summary>
    public enum CurveType { XListT, YMUL, City }

    /// <summary>Channel name shown in compare mode (MulInfo.ShowModel): tag, unit, description, user text.</summary>
    public class ShowModel
    {
        public const int TaggeShow = 0;
        public const int UnitShow = 1;
        public const int DescriptShow = 2;
        public const int DefineShow = 3;
    }

    /// <summary>ProjectDB.DBType of a meter: 0 added by hand, 1 made by an import.</summary>
    public enum DBType { MeterDB = 0, HisDB = 1 }

    /// <summary>MeDataCfgDtl.Check.</summary>
    public enum DataChoose { NotChoosed = 0, Choosed = 1 }

    /// <summary>MeDataCfgDtl.ChlType: 0 analog value, 1 switch state.</summary>
    public enum DataType { GeneralData = 0, SwitchData = 1 }

    /// <summary>MeDataDtl.FileGetTypeId: 0 file import, 1 history read, 2 real-time read.</summary>
    public enum FileGetTypeId { Download = 0, HisRead = 1, RealRead = 2 }

    /// <summary>MeDataCfgMain.IntervalTimeTypeId of imported files: HDA in ms, HIS in s.</summary>
    public enum IntervalTimeType { msec = 0, sec = 1 }

    /// <summary>MeDataMain.ShowGrid: 0 shows the grid.</summary>
    public enum ShowGrid { YesGrid = 0, NoGrid = 1 }

    /// <summary>ExType of an HDA channel header: 0 no extension table.</summary>
    public class HDA_HEAD_EXT_TYPE
    {
        public const byte NOT_EXT = 0;
    }

    /// <summary>Progress text after an HDA/HIS import.</summary>
    public class HDAANDHIS
    {
        public const string suc = "文件导入完成！";
    }

    public class CommUnits
    {
        /// <summary>CommTypeId of a found meter: 0 serial line, 1 Ethernet.</summary>
        public enum CommType { center = 0, ethernet = 1 }
    }
}
