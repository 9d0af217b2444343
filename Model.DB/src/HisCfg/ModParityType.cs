/*
 * Associates a short TypeId with the name ParityName for one LanguageId, with Id as the row's own
 * number; there is no logic beyond storing values.
 */
namespace Model.DB.HisCfg
{
    /// <summary>
    /// 校验类型模型类
    /// </summary>
    public class ModParityType
    {
        #region fields

        private int _id;
        private short _languageId;
        private short _typeId;
        private string _parityName;

        #endregion fields

        #region ModParityType 的构造函数

        public ModParityType()
        {
        }


        /// <summary>
        /// Copies the four arguments unchanged; languageId and typeId share the short type and sit
        /// side by side, so reversing them is not caught at compile time.
        /// </summary>
        public ModParityType(int id, short languageId, short typeId, string parityName)
        {
            this._id = id;
            this._languageId = languageId;
            this._typeId = typeId;
            this._parityName = parityName;
        }

        #endregion ModParityType 的构造函数

        #region ModParityType 的属性
        /// <summary>
        /// 校验类型id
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
        /// 校验类型ID
        /// </summary>
        public short TypeId
        {
            // A blank object from the parameterless constructor has TypeId 0 and ParityName null.
            get { return _typeId; }
            set { _typeId = value; }
        }

        /// <summary>
        /// 校验类型名称
        /// </summary>
        public string ParityName
        {
            get { return _parityName; }
            set { _parityName = value; }
        }

        #endregion ModParityType 的属性
    }
}
