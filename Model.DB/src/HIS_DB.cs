/*
 * Holds the program's database-related settings as public static fields. These cover Access file
 * names and their backslash-prefixed relative paths, record-kind codes, file extensions and search
 * patterns, XML node names, key lengths, channel codes, field names and default values. Every
 * field is a mutable static rather than const or readonly, so an assignment anywhere changes the
 * value for all later readers in the process. The helper methods join the startup folder with
 * these relative paths. Three of them first shorten a drive-root startup path and write the
 * shortened value back into HIS_CONFIG_STRATUP_PATH, which the other helpers then reuse.
 */
namespace Model.DB
{
    /// <summary>
    /// 数据库的常用变量
    /// </summary>
    public class HIS_DB
    {

        //历史记录数据库
        public static string HIS_CONFIG = "HisConfig.mdb";
        //工程库
        public static string PROJECT_CONFIG = "ProjectConfig.mdb";
        //仪表配置库
        public static string METER_CONFIG = "MeterConfig.mdb";
        //仪表库
        public static string METER_DB = "MeterDB.mdb";

        /// <summary>
        /// Each *_PATH value begins with a backslash so it can be appended straight to a folder
        /// string; for example, a folder D:\App plus DB_TP_PATH plus this value gives
        /// D:\App\AccessDB\HisConfig.mdb, which is how GetHisSqlConn builds its data source.
        /// </summary>
        public static string HIS_CONFIG_PATH = "\\HisConfig.mdb";
        public static string PROJECT_CONFIG_PATH = "\\ProjectConfig.mdb";
        public static string METER_CONFIG_PATH = "\\MeterConfig.mdb";
        public static string METER_DB_PATH = "\\MeterDB.mdb";
        public static string POWER_DB_PATH = "\\PowerDownMeterDB.mdb";
        public static string CUMU_DB_PATH = "\\CumulationMeterDB.mdb";
        public static string ALARM_DB_PATH = "\\AlarmMeterDB.mdb";
        public static string LOG_DB_PATH = "\\OPerationMeterDB.mdb";
        public static string INFO_METER_DB_PATH = "\\InfoMeterDB.mdb";

        //数据库主文件名
        public static string DB_TP_FILE = "AccessDB";
        //数据库文件路径
        public static string DB_TP_PATH = "\\AccessDB";

        //缺省工程主文件
        public static string DEF_PROJECT_FILE = "Project";
        /// <summary>
        /// The *_FILE and *_PATH pairs differ only by the leading backslash: the plain form is a
        /// bare name, and the path form is ready to append to a folder.
        /// </summary>
        public static string DEF_PROJECT_PATH = "\\Project";

        //缺省工程模板文件
        public static string DEF_PROJECT_TEMP_FILE = "ProjectTemp";
        public static string DEF_PROJECT_TEMP_PATH = "\\ProjectTemp";
        /// <summary>
        /// Same base name as DEF_PROJECT_TEMP_PATH but with an extension added, so the two values
        /// are distinct entries.
        /// </summary>
        public static string SHM_PROJECT_TEMP_PATH = "\\ProjectTemp.shm";

        //缺省仪表配置文件
        public static string METER_CODE = "Meter";
        /// <summary>
        /// The extension here matches FILE_BACK.SHJ.
        /// </summary>
        public static string DEF_SHJ_METER_PATH = "\\Meter.shj";

        //数据库模版仪表库的编码
        public static string METER_DB_TEMP_CODE = "MeterDBTemp";

        //数据库本地正常库的编码
        public static string METER_DB_CODE = "MeterDB";
        //历史数据编码
        public static string HIS_METER_DB_CODE = "HisMeterDB";
        //实时数据编码
        public static string RT_METER_DB_CODE = "RTMeterDB";
        //信息数据编码
        public static string INFO_METER_DB_CODE = "InfoMeterDB";
        //报警数据编码
        public static string ALARM_METER_DB_CODE = "AlarmMeterDB";
        //操作数据编码
        public static string OPERATION_METER_DB_CODE = "OperationMeterDB";
        //掉电数据编码
        public static string POWERDOWN_METER_DB_CODE = "PowerDownMeterDB";
        //统计数据编码
        public static string CUMULATION_METER_DB_CODE = "CumulationMeterDB";


        //**********记录实时帧的状态
        public static bool RTFrameState = false;

        //**************记录添加记录表的状态
        public static bool AddState = false;

        //**************记录数据库读取状态
        public static bool DataState = false;

        //数据库表的编码
        public static string TABLE_HEAD_CODE = "Tbl";

        //设备图片文件路径
        public static string DEV_IMG_FILE = "\\DevImg";

        /// <summary>
        /// GetLogoDevImgPath appends this in place of DEV_IMG_FILE.
        /// </summary>
        public static string DEV_IMG_FILE_logo = "\\Oem";

        //Access数据库缺省连接字符串
        public static string ACCESS_DB_DEFCONN = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=";

        //应用程序的SHM文件
        public static string SHM_FILE = "\\icon\\shm.ico";
        //应用程序的SHJ文件
        public static string SHJ_FILE = "\\icon\\shj.ico";
        //回放数据
        public static string HDA_FILE = "\\icon\\HDA.ico";
        //历史数据
        public static string HIS_FILE = "\\icon\\HIS.ico";

        //历史记录数据库配置库的启动路径
        public static string HIS_CONFIG_STRATUP_PATH = System.Windows.Forms.Application.StartupPath;

        // 1标识本地访问数据库， 2标识通过EF访问数据库  3 标识通过服务访问数据库
        public static int ReadType = 3;

        /// <summary>
        /// 获取设备图片文件的路径
        /// </summary>
        /// <param name="ImgName">图片名称</param>
        /// <returns>图片的完整路径</returns>
        public static string GetDevImgPath(string ImgName)
        {
            // A drive root such as C:\ is three characters long and already ends in a backslash,
            // so cutting it to C: keeps the join below from doubling the separator. The cut value
            // is stored back into the shared field, so later calls and the other helpers see C: as
            // well. Repeating the cut on C: leaves it unchanged.
            if (HIS_CONFIG_STRATUP_PATH.ToString().Length <= 3)
            {
                HIS_CONFIG_STRATUP_PATH = HIS_CONFIG_STRATUP_PATH.Substring(0, 2);
            }
            // The picture is opened by GDI+, which under Mono takes no '\\' for a separator.
            return (HIS_CONFIG_STRATUP_PATH + DEV_IMG_FILE + "\\" + ImgName).Replace('\\', System.IO.Path.DirectorySeparatorChar);
        }

        /// <summary>
        /// 获取设备图片文件的路径
        /// </summary>
        /// <param name="ImgName">图片名称</param>
        /// <returns>图片的完整路径</returns>
        public static string GetLogoDevImgPath(string ImgName)
        {
            // Same drive-root trim as in GetDevImgPath, but the logo path is returned with
            // backslashes as written, without the separator replacement done there.
            if (HIS_CONFIG_STRATUP_PATH.ToString().Length <= 3)
            {
                HIS_CONFIG_STRATUP_PATH = HIS_CONFIG_STRATUP_PATH.Substring(0, 2);
            }
            return HIS_CONFIG_STRATUP_PATH + DEV_IMG_FILE_logo + "\\" + ImgName;
        }

        /// <summary>
        /// 获取历史记录库的连接字符串
        /// </summary>
        /// <returns>连接字符串</returns>
        public static string GetHisSqlConn()
        {
            // Trims a drive-root startup path the same way, so the Jet data source becomes
            // C:\AccessDB\HisConfig.mdb rather than one with a doubled separator.
            if (HIS_CONFIG_STRATUP_PATH.ToString().Length <= 3)
            {
                HIS_CONFIG_STRATUP_PATH = HIS_CONFIG_STRATUP_PATH.Substring(0, 2);
            }
            // Example: with startup folder C:\, the result is the Jet provider prefix followed by
            // Data Source=C:\AccessDB\HisConfig.mdb.
            return ACCESS_DB_DEFCONN + HIS_CONFIG_STRATUP_PATH + DB_TP_PATH + HIS_CONFIG_PATH;
        }

        /// <summary>
        /// 获取连接字符串
        /// </summary>
        /// <param name="dbFileName">库路径及名称</param>
        /// <returns></returns>
        public static string GetSqlConn(string dbFileName)
        {
            // Unlike GetHisSqlConn, this adds no startup folder and trims nothing, so dbFileName
            // must already be the full path and is placed after Data Source= exactly as given.
            return ACCESS_DB_DEFCONN + dbFileName;
        }
    }

    /// <summary>
    /// 文件后备类型
    /// </summary>
    public class FILE_BACK
    {
        //MDB
        public static string MDB = ".mdb";
        //文件备份
        public static string SHM = ".mshm";
        /// <summary>
        /// Extensions include the leading dot so they can be appended to a base name; for example,
        /// Project plus SHJ gives Project.shj.
        /// </summary>
        public static string SHJ = ".shj";
        public static string HDA = ".HDA";
        public static string HIS = ".HIS";
        public static string HDGF = ".HDGF";

        //文件搜索符
        public static string SHM_ALL = "*.mshm";
        /// <summary>
        /// The *_ALL forms are wildcard patterns for matching files by extension in a directory
        /// search. They use the same extensions as above with a * in front.
        /// </summary>
        public static string SHJ_ALL = "*.shj";
        public static string HDA_ALL = "*.HDA";
        public static string HIS_ALL = "*.HIS";
        //压缩工程文件
        public static string SHM_ZIP = ".mshmzip";
    }

    /// <summary>
    /// 工程所在实例化信息文件的XML节点名称
    /// </summary>
    public class SHM_XML_NODE
    {
        //**********实例化文件中的配置节点
        public static string CONFIG = "Config";

        //************一级节点的属性值
        //**********创建时间
        public static string CREATE_TIME = "CreatTime";
        //************修改时间
        public static string MODIFY_TIME = "ModifyTime";

        //*************二级节点的名称
        //*********工程密钥
        public static string SHM_KEY = "ShmKey";
        //***********工程文件名称
        public static string FILE_PATH = "FilePath";
        //*********工程名称
        public static string PRO_NAME = "ProName";
    }

    /// <summary>
    ///****************** HIS软件中的密钥
    /// </summary>
    public class KEY_HIS
    {
        //AdapterRelaceKey的关键字
        public static string ADAPTER_REPLACE = "@TTT@";

        //工程密钥的长度
        public static int RANDOM_PROJECT_LENGTH = 16;

        //仪表密钥的长度
        public static int RANDOM_METER_LENGTH = 16;

        //仪表库名称的长度
        public static int RANDOM_METER_DB_LENGTH = 50;

    }

    /// <summary>
    /// his通道的缺省编码
    /// </summary>
    public class HIS_CHAN_DEFCODE
    {
        /// <summary>
        /// The default channel codes are plain strings, so callers compare them or write them as
        /// text directly.
        /// </summary>
        public static string HIS_CHL = "HIS";
        public static string TAG_CHL = "Tag_Chl";
        public static string UNIT_CHL = "Unit_Chl";
        public static string DESC_CHL = "Desc_Chl";
        public static string USER_CHL = "User_Chl";
        public static string DESON_CHL = "DesON_Chl";
        public static string DESOFF_CHL = "DesOFF_Chl";
    }

    /// <summary>
    /// 趋势
    /// </summary>
    public class DIRCETION
    {
        /// <summary>
        /// Trend codes are plain ints rather than an enum, so any int can be stored where a trend
        /// is expected. By name, 0 is steady, 1 rising and 2 falling.
        /// </summary>
        public static int CALM = 0;
        public static int RISE = 1;
        public static int DROP = 2;
    }

    /// <summary>
    /// 数据表的字段编码
    /// </summary>
    public class FIELD_CODE
    {
        /// <summary>
        /// The *_TEMP forms are bare column names. ID and TIME wrap the same names in square
        /// brackets, which is Jet SQL identifier quoting, for use inside SQL text where a bare name
        /// could clash with a keyword.
        /// </summary>
        public static string ID_TEMP = "ID";
        public static string TIME_TEMP = "Time";
        public static string ID = "[ID]";
        public static string TIME = "[Time]";
        public static string DB = "Data";
        public static string DATA1 = "Data1";
    }

    /// <summary>
    /// 缺省值
    /// </summary>
    public class DEF_VALUE
    {
        /// <summary>
        /// As a float, this literal is stored as -999999.875, the nearest representable value.
        /// Comparisons should therefore use this field or another float, not the double literal
        /// -999999.9, which would not compare equal.
        /// </summary>
        public static float BREAK_AREA = -999999.9f;
        /// <summary>
        /// The field is not readonly, so changing it at run time changes the curve limit for every
        /// reader.
        /// </summary>
        public static int MAX_CURVE_COUNT = 16;
    }

    /// <summary>
    /// 科学计数法的小数位
    /// </summary>
    public class DECIMAL_DIGITS
    {
        public static int SCIENTIFIC = 6;
    }
}
