/*
 * Serializable model for a stop-bit entry: an id, a language id, a type id and a stop-bit name,
 * each behind an unchecked get/set property. The language and type ids are short.
 */
using System;
using System.Xml.XPath;
using System.Xml.Serialization;

namespace Model.DB.HisCfg
{
    /// <summary>
    /// Runtime serialization writes the private fields, so their names form part of the stored
    /// data.
    /// </summary>
    [Serializable]
    public class ModStopBitType
    {
        //********Id
        private int _id;

        //***********开发语言识别(1：C#)
        private short _languageId;

        //***********类型ID
        private short _typeId;

        //************停止位名称
        private string _stopBitName;

        /// <summary>
        /// Numbers start at 0 and StopBitName starts null.
        /// </summary>
        public ModStopBitType()
        { }

        /// <summary>
        /// 带参构造方法
        /// </summary>
        /// <param name="id">Id</param>
        /// <param name="languageId">开发语言识别</param>
        /// <param name="typeId">类型ID</param>
        /// <param name="stopBitName">停止位名称</param>
        public ModStopBitType(int id, short languageId, short typeId, string stopBitName)
        {
            // Each argument is stored as given; a duplicate id or a null name is accepted.
            this._id = id;
            this._languageId = languageId;
            this._typeId = typeId;
            this._stopBitName = stopBitName;
        }

        /// <summary>
        /// ID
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
        /// 停止位名称
        /// </summary>
        public string StopBitName
        {
            get { return _stopBitName; }
            set { _stopBitName = value; }
        }


    }
}
