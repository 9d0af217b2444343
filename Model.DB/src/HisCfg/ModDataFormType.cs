/*
 * Holds one data form type record: an int id, short language and type ids, and a name. Properties
 * pass values straight to the fields with no validation.
 */
namespace Model.DB.HisCfg
{

    public class ModDataFormType
    {

        private int _id;

        private short _languageId;

        private short _typeId;

        private string _dataFormName;

        #region property

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Being short, an int value needs an explicit cast; in an unchecked context 40000 wraps to
        /// -25536.
        /// </summary>
        public short LanguageId
        {
            get { return _languageId; }
            set { _languageId = value; }
        }

        public short TypeId
        {
            get { return _typeId; }
            set { _typeId = value; }
        }

        public string DataFormName
        {
            get { return _dataFormName; }
            set { _dataFormName = value; }
        }

        #endregion

        #region constructor

        /// <summary>
        /// Leaves ids at 0 and the name null until set.
        /// </summary>
        public ModDataFormType()
        {
        }

        public ModDataFormType(int id, short languageId, short typeId, string dataFormName)
        {
            _id = id;
            _languageId = languageId;
            _typeId = typeId;
            _dataFormName = dataFormName;
        }

        #endregion
    }
}
