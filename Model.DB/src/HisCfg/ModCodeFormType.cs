/*
 * Serializable row model for a code-format entry: an id, a language id, a type id and a
 * code-format name. Each value is held in a private field and exposed through a plain get/set
 * property. LanguageId and TypeId are short here, so callers holding int values must cast them.
 */
using System;
using System.Xml.XPath;
using System.Xml.Serialization;

namespace Model.DB.HisCfg
{
    /// <summary>
    /// Runtime serialization stores the private fields, so renaming them changes the stored form.
    /// </summary>
    [Serializable]
    public class ModCodeFormType
    {
        //**********Id
        private int _id;

        //************开发语言识别(1：C#)
        private short _languageId;

        //************类型ID
        private short _typeId;

        //*********Scada编码格式名称
        private string _codeFormName;

        /// <summary>
        /// The parameterless constructor leaves the numbers at 0 and CodeFormName null; the
        /// four-argument constructor sets every field at once.
        /// </summary>
        public ModCodeFormType()
        { }

        /// <summary>
        /// 带参构造方法
        /// </summary>
        /// <param name="id">Id</param>
        /// <param name="languageId">开发语言识别</param>
        /// <param name="typeId">类型ID</param>
        /// <param name="codeFormName">Scada编码格式名称</param>
        public ModCodeFormType(int id, short languageId, short typeId, string codeFormName)
        {
            // Values are stored as passed, with no range or null checks.
            this._id = id;
            this._languageId = languageId;
            this._typeId = typeId;
            this._codeFormName = codeFormName;
        }

        /// <summary>
        /// Id
        /// </summary>
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// 开发语言识别
        /// </summary>
        public short LanguageId
        {
            get { return _languageId; }
            set { _languageId = value; }
        }

        /// <summary>
        /// 类型ID
        /// </summary>
        public short TypeId
        {
            get { return _typeId; }
            set { _typeId = value; }
        }

        /// <summary>
        /// 编码格式名称
        /// </summary>
        public string CodeFormName
        {
            get { return _codeFormName; }
            set { _codeFormName = value; }
        }
    }
}
