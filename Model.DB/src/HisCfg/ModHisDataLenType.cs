/*
 * Pairs a short TypeId with the display text HisDataLenName for one language, keyed by Id; it
 * stores values as given with no checks.
 */
namespace Model.DB.HisCfg
{
    /// <summary>
    /// 数据项类型模型类
    /// </summary>
    public class ModHisDataLenType
    {
        #region fields

        private int _id;
        /// <summary>
        /// LanguageId is an int in this class, while the neighbouring lookup models declare it as
        /// short, so moving a value from here into them needs an explicit cast.
        /// </summary>
        private int _languageId;
        private short _typeId;
        private string _hisDataLenName;
        #endregion fields

        #region ModHisDataLenType 的构造函数

        public ModHisDataLenType()
        {
        }


        /// <summary>
        /// Order is id, languageId, typeId, hisDataLenName, and validation is left to callers; the
        /// parameterless constructor instead leaves HisDataLenName null and the numbers at 0.
        /// </summary>
        public ModHisDataLenType(int id, int languageId, short typeId, string hisDataLenName)
        {
            this._id = id;
            this._languageId = languageId;
            this._typeId = typeId;
            this._hisDataLenName = hisDataLenName;
        }

        #endregion ModHisDataLenType 的构造函数

        #region ModHisDataLenType 的属性

        /// <summary>
        /// 数据相别id
        /// </summary>
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// 语言ID
        /// </summary>
        public int LanguageId
        {
            get { return _languageId; }
            set { _languageId = value; }
        }

        /// <summary>
        /// 数据相别ID
        /// </summary>
        public short TypeId
        {
            get { return _typeId; }
            set { _typeId = value; }
        }

        /// <summary>
        /// 数据相别名称
        /// </summary>
        public string HisDataLenName
        {
            get { return _hisDataLenName; }
            set { _hisDataLenName = value; }
        }

        #endregion ModHisDataLenType 的属性
    }
}
