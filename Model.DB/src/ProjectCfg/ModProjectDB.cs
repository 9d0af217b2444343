/*
 * Describes one database belonging to a project: ProjectMainId links it to the project, and the
 * class stores the database name, relative directory and absolute path, a key, a type and state
 * code, an IsEvent value and three timestamps kept as strings. It is a plain container; both
 * constructors and all setters store values as given.
 */
namespace Model.DB.ProjectCfg
{
    public class ModProjectDB
    {
        //fields
        #region fields
        private int _id;
        private int _projectMainId;
        private string _dBName;
        private string _dBDiscPath;
        private string _dBAbsPath;
        /// <summary>
        /// DBKey is stored as received; nothing here generates it or checks it for uniqueness.
        /// </summary>
        private string _dBKey;
        private short _dBType;
        /// <summary>
        /// The three time fields are strings, not DateTime, so their format is whatever the writer
        /// used and ordering them needs parsing by the caller.
        /// </summary>
        private string _dBCreateTime;
        private string _createTime;
        private string _modifyTime;
        private short _dBState;
        private short _IsEvent;

        /// <summary>
        /// IsEvent is a short rather than a bool, so any value from -32768 to 32767 is accepted;
        /// nothing here restricts it to 0 and 1.
        /// </summary>
        public short IsEvent
        {
            get { return _IsEvent; }
            set { _IsEvent = value; }
        }
        #endregion fields

        #region ModProjectDB 的构造函数

        /// <summary>
        /// 无参数的构造函数，默认构造函数
        /// </summary>
        public ModProjectDB()
        {
        }

        /// <summary>
       /// 带参数的构造方式
       /// </summary>
        public ModProjectDB(int id, int projectMainId, string dBName, string dBDiscPath, string dBAbsPath, string dBKey, short dBType, string dBCreateTime, string createTime, string modifyTime, short dBState,short Isevent)
        {
            // Arguments map by position: id, projectMainId, dBName, dBDiscPath, dBAbsPath, dBKey,
            // dBType, dBCreateTime, createTime, modifyTime, dBState, Isevent; with four strings,
            // then dBType, then three more strings, a swapped pair compiles without complaint.
            this._id = id;
            this._projectMainId = projectMainId;
            this._dBName = dBName;
            this._dBDiscPath = dBDiscPath;
            this._dBAbsPath = dBAbsPath;
            this._dBKey = dBKey;
            this._dBType = dBType;
            this._dBCreateTime = dBCreateTime;
            this._createTime = createTime;
            this._modifyTime = modifyTime;
            this._dBState = dBState;
            this._IsEvent = Isevent;
        }

        #endregion ModProjectDB 的构造函数

        #region ModProjectDB 的属性
        /// <summary>
        /// 编号ID
        /// </summary>
        public int Id
        {
            get { return _id; }
            set { this._id = value; }
        }

        /// <summary>
        /// 工程ID
        /// </summary>
        public int ProjectMainId
        {
            get { return _projectMainId; }
            set { _projectMainId = value; }
        }

        /// <summary>
        /// 工程数据库名称
        /// </summary>
        public string DBName
        {
            get { return _dBName; }
            set { _dBName = value; }
        }

        /// <summary>
        /// 工程数据库相对目录
        /// </summary>
        public string DBDiscPath
        {
            get { return _dBDiscPath; }
            set { _dBDiscPath = value; }
        }

        /// <summary>
        /// 工程数据库绝对路径
        /// </summary>
        public string DBAbsPath
        {
            // DBDiscPath and DBAbsPath are independent; nothing here derives one from the other,
            // so changing the directory does not update the absolute path.
            get { return _dBAbsPath; }
            set { _dBAbsPath = value; }
        }

        /// <summary>
        /// 工程数据库唯一标识
        /// </summary>
        public string DBKey
        {
            get { return _dBKey; }
            set { _dBKey = value; }
        }

        /// <summary>
        /// 工程数据库类型ID
        /// </summary>
        public short DBType
        {
            get { return _dBType; }
            set { _dBType = value; }
        }

        /// <summary>
        /// 工程数据库创建时间
        /// </summary>
        public string DBCreateTime
        {
            get { return _dBCreateTime; }
            set { _dBCreateTime = value; }
        }

        /// <summary>
        /// 工程数据库目录创建时间
        /// </summary>
        public string CreateTime
        {
            get { return _createTime; }
            set { _createTime = value; }
        }

        /// <summary>
        /// 工程数据库目录修改时间
        /// </summary>
        public string ModifyTime
        {
            get { return _modifyTime; }
            set { _modifyTime = value; }
        }

        /// <summary>
        /// 工程数据库状态
        /// </summary>
        public short DBState
        {
            get { return _dBState; }
            set { _dBState = value; }
        }

        #endregion ModProject 的属性
    }
}
