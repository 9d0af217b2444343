/*
 * Holds one baud rate type record as four mutable values: a serial id, a language id, a type id
 * and a baud rate name. Each property reads and writes its backing field directly with no checks,
 * so a null name or any int value is stored exactly as given.
 */
namespace Model.DB.HisCfg
{

    /// <summary>
    /// 波特率类型
    /// </summary>
    public class ModBaudRateType
    {

        /// <summary>
        /// 流水编号
        /// </summary>
        private int _id;

        private int _languageId;

        private int _typeId;

        /// <summary>
        /// 波特率类型
        /// </summary>

        private string _baudRateName;

        #region property

        /// <summary>
        /// 流水编号
        /// </summary>
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public int LanguageId
        {
            get { return _languageId; }
            set { _languageId = value; }
        }

        public int TypeId
        {
            get { return _typeId; }
            set { _typeId = value; }
        }

        /// <summary>
        /// 波特率类型
        /// </summary>
        public string BaudRateName
        {
            get { return _baudRateName; }
            set { _baudRateName = value; }
        }

        #endregion

        #region constructor

        /// <summary>
        /// Leaves all three ids at 0 and the name null until the properties are set.
        /// </summary>
        public ModBaudRateType()
        {
        }

        /// <summary>
        /// Sets all four fields in one step, with arguments in field order.
        /// </summary>
        public ModBaudRateType(int id, int languageId, int typeId, string baudRateName)
        {
            _id = id;
            _languageId = languageId;
            _typeId = typeId;
            _baudRateName = baudRateName;
        }

        #endregion
    }
}
