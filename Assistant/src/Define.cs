using System.Drawing;

namespace Assistant
{
    public class KEY_CODE
    {
        /// <summary>
        /// Prefix of a serial port name; the rest is its number.
        /// </summary>
        public const string SERIAL_PORT = "COM";
    }

    /// <summary>
    /// State column values of groups, meters, files and records.
    /// </summary>
    public class STATE
    {
        public const int ALL = -1;
        public const int NOT_ENABLE = 0;
        public const int ENABLE = 1;
        public const int DEF_PRO = 2;
        public const int TEMP_PR0 = 3;
        public const int BRAK_PRO = 4;
        public const int DELETE = 5;
    }

    /// <summary>
    /// The password part that connection strings to the meter databases append.
    /// </summary>
    public class PassWord
    {
        public const string PWordValue = "";
        public const string Constr = ";Jet OLEDB:Database Password=" + PWordValue;
    }

    public enum METER_CFG_STATE
    {
        METER_CFG = 1
    }

    /// <summary>
    /// How a file's data was got (MeDataDtl.FileGetTypeId): 1 imported from a HIS file, 2 read
    /// from the meter.
    /// </summary>
    public enum GETFILE_TYPE
    {
        HISFILE = 1,
        READMETER = 2
    }

    /// <summary>
    /// Display defaults of a file's curves.
    /// </summary>
    public class DEF_MULCURVE_PARA_SETTING
    {
        public static readonly int GRID_COLOR = Color.LightGray.ToArgb();
        public static readonly int BACK_COLOR = Color.White.ToArgb();
        public const int XGRID = 10;
        public const int YGRID = 10;
        public const double YMax = 100;
        public const double YMin = 0;
    }

    public class StaticMember
    {
        /// <summary>
        /// Value that stands for a break (no reading) in a channel's data.
        /// </summary>
        public const int BREAK = -99999;
    }
}
