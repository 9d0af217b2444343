using System;

namespace Model.DB.HisCfg
{
    /// <summary>
    /// 公司信息模型类
    /// </summary>
    public class ModCoInfo
    {
        //fields
        #region fields
        private int _id;
        /// <summary>
        /// A short, so a language id here must fit in -32768 to 32767; ModHisDataLenType declares
        /// the same property as an int, so a value moved from there to here needs a cast.
        /// </summary>
        private short _languageId;
        private string _softName;
        private string _copyright;
        private string _version;
        private string _notice;
        private string _alarmInfo;
        private string _coName;
        private string _aboutName;
        private string _coNet;
        private string _loadImage;
        #endregion fields

        #region ModCoInfo 的构造函数

        /// <summary>
        /// 无参数的构造函数，默认构造函数
        /// </summary>
        public ModCoInfo()
        {
        }


        public ModCoInfo(int id, short languageId, string softName, string copyright, string version, string notice, string alarmInfo, string coName, string aboutName, string coNet, string loadImage)
        {
            this._id = id;
            this._languageId = languageId;
            this._softName = softName;
            this._copyright = copyright;
            this._version = version;
            this._notice = notice;
            this._alarmInfo = alarmInfo;
            this._coName = coName;
            this._aboutName = aboutName;
            this._coNet = coNet;
            this._loadImage = loadImage;
        }

        #endregion ModCoInfo 的构造函数

        #region ModCoInfo 的属性

        /// <summary>
        /// 公司Id
        /// </summary>
        public int Id
        {
            // Id and LanguageId are independent values; nothing here ties one to the other or
            // makes either unique.
            get { return _id; }
            set { this._id = value; }
        }

        /// <summary>
        /// 语言ID
        /// </summary>
        public short LanguageId
        {
            get { return _languageId; }
            set { _languageId = value; }
        }

        /// <summary>
        /// 软件名
        /// </summary>
        public string SoftName
        {
            get { return _softName; }
            set { _softName = value; }
        }

        /// <summary>
        /// 版权声明
        /// </summary>
        public string Copyright
        {
            get { return _copyright; }
            set { _copyright = value; }
        }

        /// <summary>
        /// 软件版本
        /// </summary>
        public string Version
        {
            get { return _version; }
            set { _version = value; }
        }

        /// <summary>
        /// 员工需知
        /// </summary>
        public string Notice
        {
            get { return _notice; }
            set { _notice = value; }
        }

        /// <summary>
        /// 报警信息
        /// </summary>
        public string AlarmInfo
        {
            get { return _alarmInfo; }
            set { _alarmInfo = value; }
        }

        /// <summary>
        /// 公司名称
        /// </summary>
        public string CoName
        {
            get { return _coName; }
            set { _coName = value; }
        }

        /// <summary>
        /// 关于模块的标题
        /// </summary>
        public string AboutName
        {
            get { return _aboutName; }
            set { _aboutName = value; }
        }

        /// <summary>
        /// 公司URL
        /// </summary>
        public string CoNet
        {
            get { return _coNet; }
            set { _coNet = value; }
        }

        /// <summary>
        /// 加载图片存放路径
        /// </summary>
        public string LoadImage
        {
            // Stored only as a path string; nothing here checks that the file exists or that the
            // path is well formed.
            get { return _loadImage; }
            set { _loadImage = value; }
        }

        #endregion ModCoInfo 的属性
    }
}
