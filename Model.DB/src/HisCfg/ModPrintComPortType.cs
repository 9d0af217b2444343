/*
 * Serializable model for a printer communication-port entry: an id, a language id, a type id and a
 * port name. Each value is a private field behind an unchecked get/set property; the language and
 * type ids are short.
 */
using System;
using System.Xml.XPath;
using System.Xml.Serialization;

namespace Model.DB.HisCfg
{
    /// <summary>
    /// Runtime serialization stores these private fields by name.
    /// </summary>
    [Serializable]
    public class ModPrintComPortType
    {

        //**********id号
        private int _id;

        //***********开发语言识别(1：C#)
        private short _languageId;

        //**********类型ID
        private short _typeId;

        //***********打印机通讯口名称
        private string _printComPortName;

        /// <summary>
        /// Leaves every number at 0 and PrintComPortName null.
        /// </summary>
        public ModPrintComPortType()
        { }

        /// <summary>
        /// 带参构造方法
        /// </summary>
        /// <param name="id">id号</param>
        /// <param name="languageId">开发语言识别</param>
        /// <param name="typeId">类型ID</param>
        /// <param name="printComPortName">打印机通讯口名称</param>
        public ModPrintComPortType(int id, short languageId, short typeId, string printComPortName)
        {
            // The four arguments are copied as given; nothing rejects a null or duplicate name.
            this._id = id;
            this._languageId = languageId;
            this._typeId = typeId;
            this._printComPortName = printComPortName;
        }

        /// <summary>
        /// id号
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
        /// 打印机通讯口名称
        /// </summary>
        public string PrintComPortName
        {
            get { return _printComPortName; }
            set { _printComPortName = value; }
        }
    }
}
