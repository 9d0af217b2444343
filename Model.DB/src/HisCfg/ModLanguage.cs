/*
 * Serializable model for one language row: an id, a language name and an in-use flag, each a
 * private field behind a get/set property.
 */
using System;

namespace Model.DB.HisCfg
{
    [Serializable]
    public class ModLanguage
    {
        //*************ID
        private int _id;

        //*************开发语言
        private string _language;

        //*************是否启用
        private short _isUsed;

        /// <summary>
        /// Fields start at 0 and null; the three-argument constructor copies its values unchecked.
        /// </summary>
        public ModLanguage()
        { }
        /// <summary>
        /// 带参构造方法
        /// </summary>
        /// <param name="id">Id</param>
        /// <param name="language">开发语言</param>
        /// <param name="isUsed">是否启用</param>
        public ModLanguage(int id, string language, short isUsed)
        {
            this._id = id;
            this._language = language;
            this._isUsed = isUsed;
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
        /// 开发语言
        /// </summary>
        public string Language
        {
            get { return _language; }
            set { _language = value; }
        }

        /// <summary>
        /// 是否使用
        /// </summary>
        public short IsUsed
        {
            // The flag is a short rather than a bool, so whatever number is stored is returned
            // unchanged; no code here limits it to two values.
            get { return _isUsed; }
            set { _isUsed = value; }
        }
    }

}
