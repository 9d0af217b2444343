/*
 * Serializable model for a communication-parameter type: an id, a language-table id, a type id and
 * a parameter name. Each value sits in a private field behind a get/set property, and nothing
 * validates it.
 */
using System;

namespace Model.DB.HisCfg
{
    /// <summary>
    /// 通讯参数类型模型
    /// </summary>
    [Serializable]
    public class ModCommParaType
    {
        //**********Id
        private int _id;

        //**************语言表ID
        private short _languageId;

        //************类型ID
        private short _typeId;

        //************参数名称
        private string _commParaName;

        /// <summary>
        /// Leaves Id, LanguageId and TypeId at 0 and CommParaName null.
        /// </summary>
        public ModCommParaType()
        { }

        /// <summary>
        /// 带参构造方法
        /// </summary>
        /// <param name="id">Id号</param>
        /// <param name="languageId">语言表ID</param>
        /// <param name="typeId">类型ID</param>
        /// <param name="commParaName">参数名称</param>
        public ModCommParaType(int id, short languageId, short typeId, string commParaName)
        {
            // All four values are copied unchanged; a null name is accepted.
            this._id = id;
            this._languageId = languageId;
            this._typeId = typeId;
            this._commParaName = commParaName;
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
        /// 语言表Id
        /// </summary>
        public short LanguageId
        {
            // Declared short rather than int, unlike ModCommPortNoType.LanguageId, so a value
            // above 32767 cannot be held.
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
        /// 参数名称
        /// </summary>
        public string CommParaName
        {
            get { return _commParaName; }
            set { _commParaName = value; }
        }

    }
}
