/*
 * Describes one database entry as six values: a serial id, the database name, an access key, a
 * relative and an absolute storage path, and a short state flag that marks whether it has been
 * read. Every property is a plain get/set over its own field with no checks, so the relative and
 * absolute paths are stored independently, and setting one does not change the other.
 */
namespace Model.DB.MeterCfg
{

    /// <summary>
    /// 数据表的对象模型
    /// </summary>
    public class ModMeDBInfo
    {

        /// <summary>
        /// 流水编号
        /// </summary>
        private int _id;

        /// <summary>
        /// 数据库名
        /// </summary>
        private string _dBName;

        /// <summary>
        /// 访问密码
        /// </summary>
        private string _dBKey;

        /// <summary>
        /// 相对数据库存放路径
        /// </summary>
        private string _dBDiscPath;

        /// <summary>
        /// 绝对数据库存放路径
        /// </summary>
        private string _dBAbsPath;

        /// <summary>
        /// 数据库状态 是否读取过的标记
        /// </summary>
        private short _dBState;

        #region property

        /// <summary>
        /// 流水编号
        /// </summary>
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// 数据库名
        /// </summary>
        public string DBName
        {
            get { return _dBName; }
            set { _dBName = value; }
        }

        /// <summary>
        /// 访问密码
        /// </summary>
        public string DBKey
        {
            get { return _dBKey; }
            set { _dBKey = value; }
        }

        /// <summary>
        /// 相对数据库存放路径
        /// </summary>
        public string DBDiscPath
        {
            get { return _dBDiscPath; }
            set { _dBDiscPath = value; }
        }

        /// <summary>
        /// 绝对数据库存放路径
        /// </summary>
        public string DBAbsPath
        {
            get { return _dBAbsPath; }
            set { _dBAbsPath = value; }
        }

        /// <summary>
        ///  数据库状态 是否读取过的标记
        /// </summary>
        public short DBState
        {
            // Stored as a short rather than a bool, so any value from -32768 to 32767 is accepted
            // and kept as given.
            get { return _dBState; }
            set { _dBState = value; }
        }

        #endregion

        #region constructor

        /// <summary>
        /// Leaves the id and state at 0 and every string null until the properties are set.
        /// </summary>
        public ModMeDBInfo()
        {
        }

        /// <summary>
        /// dBDiscPath comes before dBAbsPath and both are strings, so passing them in swapped order
        /// still compiles.
        /// </summary>
        public ModMeDBInfo(int id, string dBName, string dBKey, string dBDiscPath, string dBAbsPath, short dBState)
        {
            _id = id;
            _dBName = dBName;
            _dBKey = dBKey;
            _dBDiscPath = dBDiscPath;
            _dBAbsPath = dBAbsPath;
            _dBState = dBState;
        }

        #endregion
    }
}
