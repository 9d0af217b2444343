/*
 * Serializable record of identifiers, language, version, name, code, description, an OEM name, ten
 * short-valued maximum counts, an image reference and a state. It carries no logic: every property
 * reads or writes its own private field directly, and the full constructor only copies its
 * arguments.
 */
using System;

namespace Model.DB.HisCfg
{
    /// <summary>
    /// Serializable marks the type for runtime serializers that store private fields by name, so
    /// renaming or retyping these fields changes the stored form.
    /// </summary>
    [Serializable]
    public class ModRecInfo
    {
        private int _id;
        private short _classId;
        private short _languageId;
        private short _typeId;
        private short _versionId;
        private string _name;
        private string _code;
        private string _desc;
    
        /// <summary>
        /// Not a constructor parameter, so it stays null unless OemName is set afterwards, even
        /// when the full constructor is used.
        /// </summary>
        private string _oemName;
        
        /// <summary>
        /// The ten maximum counts are short, so each holds at most 32767. Assigning an int needs an
        /// explicit cast, which wraps under default unchecked arithmetic; for example, 40000
        /// becomes -25536.
        /// </summary>
        private short _aIMax;
        private short _aOMax;
        private short _dIMax;
        private short _dOMax;
        private short _vAMax;
        private short _vDMax;
        private short _fIMax;
        private short _fOMax;
        private short _pWMMax;
        private short _hISMax;
        private string _devImage;        
        private short _state;
        
        /// <summary>
        /// Leaves every string null and every number zero; callers fill the record through the
        /// properties.
        /// </summary>
        public ModRecInfo(){}

        /// <summary>
        /// Copies each argument straight into its field with no checks. There are runs of short
        /// parameters (four after id, ten after desc), so arguments swapped within a run still
        /// compile and store wrong values.
        /// </summary>
        public ModRecInfo(int id, short classId, short languageId, short typeId, short versionId, string name, string code, string desc, short aIMax, short aOMax, short dIMax, short dOMax, short vAMax, short vDMax, short fIMax, short fOMax, short pWMMax, short hISMax, string devImage, short state)
        {
            _id = id;
            _classId = classId;
            _languageId = languageId;
            _typeId = typeId;
            _versionId = versionId;
            _name = name;
            _code = code;
            _desc = desc;
            _aIMax = aIMax;
            _aOMax = aOMax;
            _dIMax = dIMax;
            _dOMax = dOMax;
            _vAMax = vAMax;
            _vDMax = vDMax;
            _fIMax = fIMax;
            _fOMax = fOMax;
            _pWMMax = pWMMax;
            _hISMax = hISMax;
            _devImage = devImage;
            _state = state;
        }
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public short ClassId
        {
            get { return _classId; }
            set { _classId = value; }
        }

        public string OemName
        {
            get { return _oemName; } 
            set { _oemName = value; } 
        }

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
        public short VersionId
        {
            get { return _versionId; }
            set { _versionId = value; }
        }
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        public string Code
        {
            get { return _code; }
            set { _code = value; }
        }
        public string Desc
        {
            get { return _desc; }
            set { _desc = value; }
        }
        public short AIMax
        {
            get { return _aIMax; }
            set { _aIMax = value; }
        }
        public short AOMax
        {
            get { return _aOMax; }
            set { _aOMax = value; }
        }
        public short DIMax
        {
            get { return _dIMax; }
            set { _dIMax = value; }
        }
        public short DOMax
        {
            get { return _dOMax; }
            set { _dOMax = value; }
        }
        public short VAMax
        {
            get { return _vAMax; }
            set { _vAMax = value; }
        }
        public short VDMax
        {
            get { return _vDMax; }
            set { _vDMax = value; }
        }
        public short FIMax
        {
            get { return _fIMax; }
            set { _fIMax = value; }
        }
        public short FOMax
        {
            get { return _fOMax; }
            set { _fOMax = value; }
        }
        public short PWMMax
        {
            get { return _pWMMax; }
            set { _pWMMax = value; }
        }
        public short HISMax
        {
            get { return _hISMax; }
            set { _hISMax = value; }
        }
        public string DevImage
        {
            get { return _devImage; }
            set { _devImage = value; }
        }
        
        /// <summary>
        /// State is a plain short with no enumerated values defined here; any number is accepted.
        /// </summary>
        public short State 
        { 
            get { return _state; }
            set { _state = value; }
        }
    }
}
