/*
 * Holds application-wide settings: the start-up directory, the current language and the
 * configuration database connection. It also offers default folder and database paths built from
 * that directory. The directory and the connection string are fixed once in the constructor. Every
 * path property is recomputed on each read by appending a constant to the directory, so the paths
 * always agree with DirectoryPath.
 */
using System.Windows.Forms;

namespace Model.DB
{
    public class AppPara
    {
        private string _Language = string.Empty;
        private int _LangType = 0;
        private string _HisConfigSqlConn = string.Empty;
        private string _DirectoryPath = string.Empty;

        /// <summary>
        /// 初始化应用程序参数对象
        /// </summary>
        public AppPara()
        {
            _DirectoryPath = Application.StartupPath;
            // A drive root such as C:\ is cut to C:, so it has no trailing separator, like the
            // deeper paths the start-up path returns. The constant suffixes are then appended the
            // same way in both cases.
            if (Application.StartupPath.ToString().Length <= 3)
            { _DirectoryPath = _DirectoryPath.Substring(0, 2); }
            // Built once here from the start-up directory. Later changes go only through the
            // setter, and the path properties below do not feed back into it.
            _HisConfigSqlConn = HIS_DB.GetSqlConn(_DirectoryPath) + HIS_DB.DB_TP_PATH + HIS_DB.HIS_CONFIG_PATH;
        }

        /// <summary>
        /// 获取系统路径
        /// </summary>
        public string DirectoryPath
        {
            get { return _DirectoryPath; }
        }

        /// <summary>
        /// 获取当前语言
        /// </summary>
        public string Language
        {
            get { return _Language; }
            set { _Language = value; }
        }

        /// <summary>
        /// 获取语言的序号
        /// </summary>
        public int LangType
        {
            get { return _LangType; }
            set { _LangType = value; }
        }

        /// <summary>
        /// 获取配置数据库连接
        /// </summary>
        public string HisConfigSqlConn
        {
            get { return _HisConfigSqlConn; }
            set { _HisConfigSqlConn = value; }
        }

        /// <summary>
        /// 获取App默认的Project地址
        /// </summary>
        public string DefProjectPath
        {
            get { return _DirectoryPath + HIS_DB.DEF_PROJECT_PATH; }
        }

        /// <summary>
        /// 获取App模板数据路径
        /// </summary>
        public string DefDBTemplatePath
        {
            get { return _DirectoryPath + HIS_DB.DB_TP_PATH; }
        }

        /// <summary>
        /// 获取App默认的项目配置数据库地址
        /// </summary>
        public string DefProjectConfigDBPath
        {
            get { return DefDBTemplatePath + HIS_DB.PROJECT_CONFIG_PATH; }
        }

        /// <summary>
        /// 获取App的默认仪表配置数据库路径
        /// </summary>
        public string DefMeterConfigDBPath
        {
            get { return DefDBTemplatePath + HIS_DB.METER_CONFIG_PATH; }
        }

        /// <summary>
        /// 获取缓冲数据路径
        /// </summary>
        public string DefProjectTempPath
        {
            get { return _DirectoryPath + HIS_DB.DEF_PROJECT_TEMP_PATH; }
        }
    }
}
