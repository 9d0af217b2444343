/*
 * Serializable model for a clock-code entry: an id, a language id, a type id and a code string,
 * each a private field behind an unchecked get/set property. Id is int while the language and type
 * ids are short.
 */
using System;
using System.Xml.XPath;
using System.Xml.Serialization;

namespace Model.DB.HisCfg
{
    /// <summary>
    /// Runtime serialization writes the private fields by name.
    /// </summary>
    [Serializable]
    public class ModSchCodeType
    {
        //***********Id号
        private int _id;

        //***************开发语言识别(1：C#)
        private short _languageId;

        //************类型ID
        private short _typeId;

        //***************Scada时钟代号
        private string _schCode;

        /// <summary>
        /// The numbers stay 0 and SchCode stays null until they are set.
        /// </summary>
        public ModSchCodeType()
        { }
        /// <summary>
        /// 带参构造方法
        /// </summary>
        /// <param name="id">Id</param>
        /// <param name="languageId">开发语言识别</param>
        /// <param name="typeId">类型ID</param>
        /// <param name="schCode">Scada时钟代号</param>
        public ModSchCodeType(int id, short languageId, short typeId, string schCode)
        {
            // Stores each argument as passed, with no range or null checks.
            this._id = id;
            this._languageId = languageId;
            this._typeId = typeId;
            this._schCode = schCode;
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
        /// 代码
        /// </summary>
        public string SchCode
        {
            get { return _schCode; }
            set { _schCode = value; }
        }
    }
}
