/*
 * Serializable model for a time-type entry: an id, a language id, a type id and a time-type name.
 * Id and LanguageId are int, while TypeId is short, so callers mixing these with other models may
 * need casts.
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
    public class ModSchTimeType
    {
        //**********Id号
        private int _id;

        //****************开发语言识别(1：C#)
        private int _languageId;

        //***********类型ID
        private short _typeId;

        //************Scada时间类型名称
        private string _timeTypeName;

        /// <summary>
        /// Leaves all numbers at 0 and TimeTypeName null.
        /// </summary>
        public ModSchTimeType()
        { }

        /// <summary>
        /// 带参构造方法
        /// </summary>
        /// <param name="id">Id</param>
        /// <param name="languageId">开发语言识别</param>
        /// <param name="typeId">类型ID</param>
        /// <param name="timeTypeName">Scada时间类型名称</param>
        public ModSchTimeType(int id, int languageId, short typeId, string timeTypeName)
        {
            // Copies the four values unchanged; nothing checks them.
            this._id = id;
            this._languageId = languageId;
            this._typeId = typeId;
            this._timeTypeName = timeTypeName;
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
        public short TypeId
        {
            get { return _typeId; }
            set { _typeId = value; }
        }

        /// <summary>
        /// 时间类型名称
        /// </summary>
        public string TimeTypeName
        {
            get { return _timeTypeName; }
            set { _timeTypeName = value; }
        }
    }
}
