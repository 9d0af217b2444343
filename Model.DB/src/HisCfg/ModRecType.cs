/*
 * Serializable record pairing a numeric type identifier with its code and name for one language
 * id, together with its own row Id. Each property simply wraps a private field.
 */
using System;

namespace Model.DB.HisCfg
{
    [Serializable]
    public class ModRecType
    {
        private int _id;
        private short _languageId;
        private int _typeId;
        private string _typeCode;
        private string _typeName;

        public ModRecType()
        { }
        public ModRecType(int id, short languageId, int typeId, string typeCode, string typeName)
        {
            _id = id;
            _languageId = languageId;
            _typeId = typeId;
            _typeCode = typeCode;
            _typeName = typeName;
        }
        public int Id
        {
            get { return _id; }
            set {_id = value; }
        }

        public short LanguageId
        {
            get { return _languageId; }
            set {_languageId = value; }
        }
        /// <summary>
        /// TypeId is int here but short in ModRecInfo, so copying this value into ModRecInfo.TypeId
        /// needs an explicit cast.
        /// </summary>
        public int TypeId
        {
            get { return _typeId; }
            set {_typeId = value; }
        }
        public string TypeCode
        {
            get { return _typeCode; }
            set {_typeCode = value; }
        }
        public string TypeName
        {
            get { return _typeName; }
            set {_typeName = value; }
        }
    }
}
