/*
 * Serializable model for a time-type entry that carries both a time code and a display name, along
 * with an id, a language id and a type id. Each value is a private field behind a plain get/set
 * property, and nothing checks it.
 */
using System;

namespace Model.DB.HisCfg
{
    /// <summary>
    /// Runtime serialization stores these private fields by name.
    /// </summary>
    [Serializable]
    public class ModTimeType
    {
        //*********Id
        private int _id;

        //***********开发语言识别(1：C#)
        private short _languageId;

        //***********类型ID
        private short _typeId;

        //**********app时间代码
        private string _timeCode;

        //*********时间类型名称
        private string _timeName;

        /// <summary>
        /// The numbers stay 0 and both strings stay null until they are set.
        /// </summary>
        public ModTimeType()
        { }

        /// <summary>
        /// 带参构造方法
        /// </summary>
        /// <param name="id">Id</param>
        /// <param name="languageId">开发语言识别</param>
        /// <param name="typeId">类型ID</param>
        /// <param name="timeCode">app时间代码</param>
        /// <param name="timeName">时间类型名称</param>
        public ModTimeType(int id, short languageId, short typeId, string timeCode, string timeName)
        {
            // Copies all five values unchanged.
            this._id = id;
            this._languageId = languageId;
            this._typeId = typeId;
            this._timeCode = timeCode;
            this._timeName = timeName;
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
        /// app时间代码
        /// </summary>
        public string TimeCode
        {
            // TimeCode is kept as a string next to TimeName, so a code and its display name travel
            // together in one object.
            get { return _timeCode; }
            set { _timeCode = value; }
        }

        /// <summary>
        /// 时间类型名称
        /// </summary>
        public string TimeName
        {
            get { return _timeName; }
            set { _timeName = value; }
        }


    }
}
