/*
 * Describes one record class for one language: name, code and description text, the
 * measuring-point bounds MeasureLower and MeasureUpper, and a State value. It only stores values;
 * no member here relates the two bounds to each other or to an actual number of points.
 */
namespace Model.DB.HisCfg
{
    /// <summary>
    /// 管理记录类的模型类
    /// </summary>
    public class ModRecClass
    {
        #region fields

        private int _id;
        private short _languageId;
        private string _className;
        private string _classCode;
        private string _classDesc;
        /// <summary>
        /// MeasureUpper is a short, capping it at 32767, while MeasureLower is an int; assigning an
        /// int upper bound needs an explicit cast, which in an unchecked context wraps values above
        /// 32767.
        /// </summary>
        private short _measureUpper;
        private int _measureLower;
        private short _state;

        #endregion fields

        #region ModRecClass 的构造函数

        /// <summary>
        /// 无参数的构造函数，默认构造函数
        /// </summary>
        public ModRecClass()
        {
        }


        /// <summary>
        /// The upper bound comes before the lower one in the argument list (id, languageId,
        /// className, classCode, classDesc, measureUpper, measureLower, state), and className,
        /// classCode and classDesc are three adjacent strings that can be swapped without a compile
        /// error.
        /// </summary>
        public ModRecClass(int id, short languageId, string className, string classCode, string classDesc, short measureUpper, int measureLower, short state)
        {
            this._id = id;
            this._languageId = languageId;
            this._className = className;
            this._classCode = classCode;
            this._classDesc = classDesc;
            this._measureUpper = measureUpper;
            this._measureLower = measureLower;
            this._state = state;
        }

        #endregion ModRecClass 的构造函数

        #region ModRecClass 的属性

        /// <summary>
        /// 记录类id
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
        /// 记录类名称
        /// </summary>
        public string ClassName
        {
            get { return _className; }
            set { _className = value; }
        }

        /// <summary>
        /// 记录类编码
        /// </summary>
        public string ClassCode
        {
            get { return _classCode; }
            set { _classCode = value; }
        }

        /// <summary>
        /// 记录类描述
        /// </summary>
        public string ClassDesc
        {
            get { return _classDesc; }
            set { _classDesc = value; }
        }
        /// <summary>
        /// 记录类最大支持测点数
        /// </summary>
        public short MeasureUpper
        {
            get { return _measureUpper; }
            set { _measureUpper = value; }
        }

        /// <summary>
        /// 最小测量点，从0开始
        /// </summary>
        public int MeasureLower
        {
            // Nothing enforces that MeasureLower is non-negative or not above MeasureUpper; the
            // stored pair is taken as given.
            get { return _measureLower; }
            set { _measureLower = value; }
        }

        /// <summary>
        /// 记录类状态：预留字段
        /// </summary>
        public short State
        {
            // Written and read as given; no values for it are defined in this class.
            get { return _state; }
            set { _state = value; }
        }

        #endregion ModRecClass 的属性
    }
}
