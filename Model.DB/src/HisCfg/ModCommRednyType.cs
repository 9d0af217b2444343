/*
 * Associates a short TypeId with the text CommRednyName for one LanguageId, with Id as the row's
 * own number. Like its neighbouring lookup models it only stores values, so the constructor and
 * setters accept any number and any string, including null.
 */
namespace Model.DB.HisCfg
{
    /// <summary>
    /// 通信冗余类型模型类
    /// </summary>
    public class ModCommRednyType
    {
        #region fields

        private int _id;
        private short _languageId;
        private short _typeId;
        private string _commRednyName;

        #endregion fields

        #region ModCommRednyType 的构造函数

        /// <summary>
        /// 无参数的构造函数，默认构造函数
        /// </summary>
        public ModCommRednyType()
        {
        }


        /// <summary>
        /// Assigns in the order row id, language, type code, name; the parameterless constructor
        /// instead leaves the three numbers at 0 and the name null.
        /// </summary>
        public ModCommRednyType(int id, short languageId, short typeId, string commRednyName)
        {
            this._id = id;
            this._languageId = languageId;
            this._typeId = typeId;
            this._commRednyName = commRednyName;
        }

        #endregion ModCommRednyType 的构造函数

        #region ModCommRednyType 的属性

        /// <summary>
        /// 通信冗余类型id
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
        /// 通信冗余类型ID
        /// </summary>
        public short TypeId
        {
            // TypeId and Id are separate values, and nothing here stops two rows from sharing a
            // TypeId.
            get { return _typeId; }
            set { _typeId = value; }
        }

        /// <summary>
        /// 通信冗余类型名称
        /// </summary>
        public string CommRednyName
        {
            get { return _commRednyName; }
            set { _commRednyName = value; }
        }

        #endregion ModCommRednyType 的属性
    }
}
