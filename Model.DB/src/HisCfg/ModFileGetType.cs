/*
 * Pairs a TypeId with the display text FileGet for one LanguageId, keyed by the row Id; the class
 * only stores and returns values.
 */
namespace Model.DB.HisCfg
{
    /// <summary>
    /// 文件获取方式类型模型类
    /// </summary>
    public class ModFileGetType
    {
        #region fields

        private int _id;
        private short _languageId;
        /// <summary>
        /// TypeId is an int here, whereas the other lookup models beside it use short, so a short
        /// code converts in implicitly but an int copied out to them needs a cast.
        /// </summary>
        private int _typeId;
        private string _fileGet;

        #endregion fields

        #region ModFileGetType 的构造函数

        /// <summary>
        /// 无参数的构造函数，默认构造函数
        /// </summary>
        public ModFileGetType()
        {
        }


        /// <summary>
        /// Assigns all four fields as passed; the parameterless form leaves FileGet null and the
        /// numbers at 0.
        /// </summary>
        public ModFileGetType(int id, short languageId, int typeId, string fileGet)
        {
            this._id = id;
            this._languageId = languageId;
            this._typeId = typeId;
            this._fileGet = fileGet;
        }

        #endregion ModFileGetType 的构造函数

        #region ModFileGetType 的属性

        /// <summary>
        /// 文件获取类型ID
        /// </summary>
        public int Id
        {
            get { return _id; }
            set { _id = value; }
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
        /// 文件获取类型ID
        /// </summary>
        public int TypeId
        {
            get { return _typeId; }
            set { _typeId = value; }
        }

        /// <summary>
        /// 文件获取类型
        /// </summary>
        public string FileGet
        {
            get { return _fileGet; }
            set { _fileGet = value; }
        }

        #endregion ModFileGetType 的属性
    }
}
