/*
 * Pairs a short TypeId with the text FaceTime for one LanguageId, with Id identifying the row
 * itself; values go in through the constructor or setters unchecked.
 */
namespace Model.DB.HisCfg
{
    /// <summary>
    /// 大面积时间类型模型类
    /// </summary>
    public class ModFaceTimeType
    {
        #region fields

        private int _id;
        private short _languageId;
        private short _typeId;
        private string _faceTime;
        #endregion fields

        #region ModFaceTimeType 的构造函数

        /// <summary>
        /// A blank object has Id, LanguageId and TypeId at 0 and FaceTime null, which callers
        /// displaying the text must allow for.
        /// </summary>
        public ModFaceTimeType()
        {
        }


        /// <summary>
        /// Argument order is row id, language, type code, text; languageId and typeId are both
        /// shorts, so swapping them compiles without complaint.
        /// </summary>
        public ModFaceTimeType(int id, short languageId, short typeId, string faceTime)
        {
            this._id = id;
            this._languageId = languageId;
            this._typeId = typeId;
            this._faceTime = faceTime;
        }

        #endregion ModFaceTimeType 的构造函数

        #region ModFaceTimeType 的属性


        /// <summary>
        /// 面积时间类型id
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
        /// 面积时间类型ID
        /// </summary>
        public short TypeId
        {
            get { return _typeId; }
            set { _typeId = value; }
        }

        /// <summary>
        /// 面积时间类型名称
        /// </summary>
        public string FaceTime
        {
            get { return _faceTime; }
            set { _faceTime = value; }
        }

        #endregion ModFaceTimeType 的属性
    }
}
