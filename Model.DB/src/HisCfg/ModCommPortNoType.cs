/*
 * Serializable model for a communication-port entry: an id, a language id, a type id and a port
 * name, each behind a plain get/set property. All three numbers are int here, while the other
 * lookup models in this namespace that have a TypeId store it as short.
 */
using System;
using System.Xml.XPath;
using System.Xml.Serialization;

namespace Model.DB.HisCfg
{
    /// <summary>
    /// Runtime serialization writes the private fields, so their names are part of the stored form.
    /// </summary>
    [Serializable]
    public class ModCommPortNoType
    {
        //**********Id号
        private int _id;

        //*************开发语言识别
        private int _languageId;

        //*********类型ID
        private int _typeId;

        //**********通讯口名称
        private string _commPortNoName;

        /// <summary>
        /// Every number starts at 0 and the name starts null until it is assigned.
        /// </summary>
        public ModCommPortNoType()
        { }

        /// <summary>
        /// 带参构造方法
        /// </summary>
        /// <param name="id">Id号</param>
        /// <param name="languageId">开发语言识别</param>
        /// <param name="typeId">类型ID</param>
        /// <param name="commPortNoName">通讯口名称</param>
        public ModCommPortNoType(int id, int languageId, int typeId, string commPortNoName)
        {
            // Copies the values unchecked, so a duplicate id or an empty name is stored as given.
            this._id = id;
            this._languageId = languageId;
            this._typeId = typeId;
            this._commPortNoName = commPortNoName;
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
        public int LanguageId
        {
            get { return _languageId; }
            set { _languageId = value; }
        }

        /// <summary>
        /// 类型ID
        /// </summary>
        public int TypeId
        {
            get { return _typeId; }
            set { _typeId = value; }
        }

        /// <summary>
        /// 通讯口名称
        /// </summary>
        public string CommPortNoName
        {
            get { return _commPortNoName; }
            set { _commPortNoName = value; }
        }

    }
}
