/*
 * Maps a short TypeId to its display text DataBitsName for one LanguageId, with Id naming the row;
 * it stores values only, so any number or string is accepted.
 */
namespace Model.DB.HisCfg
{
    /// <summary>
    /// 数据位类型模型类
    /// </summary>
    public class ModDataBitsType
    {
        #region fields

        private int _id;
        private short _languageId;
        private short _typeId;
        private string _dataBitsName;
        #endregion fields

        #region ModDataBitsType 的构造函数

        /// <summary>
        /// Leaves Id, LanguageId and TypeId at 0 and DataBitsName null.
        /// </summary>
        public ModDataBitsType()
        {
        }


        /// <summary>
        /// Sets the four fields in the order row id, language, type code, name, without checks;
        /// nothing here requires the name to be non-empty.
        /// </summary>
        public ModDataBitsType(int id, short languageId, short typeId, string dataBitsName)
        {
            this._id = id;
            this._languageId = languageId;
            this._typeId = typeId;
            this._dataBitsName = dataBitsName;
        }

        #endregion ModDataBitsType 的构造函数

        #region ModDataBitsType 的属性

        /// <summary>
        /// 数据类型id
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
        /// 数据类型ID
        /// </summary>
        public short TypeId
        {
            // TypeId is a short and separate from the int Id; nothing ties the two together.
            get { return _typeId; }
            set { _typeId = value; }
        }

        /// <summary>
        /// 数据类型名称
        /// </summary>
        public string DataBitsName
        {
            get { return _dataBitsName; }
            set { _dataBitsName = value; }
        }

        #endregion ModDataBitsType 的属性
    }
}
