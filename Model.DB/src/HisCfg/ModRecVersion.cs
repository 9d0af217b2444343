/*
 * Serializable model for a version row: an id, a language id, a version code and a version name,
 * each behind a plain get/set property. Here both the id and the language id are short.
 */
using System;

namespace Model.DB.HisCfg
{
    /// <summary>
    /// Runtime serialization stores the private fields, so renaming them changes the stored form.
    /// </summary>
    [Serializable]
    public class ModRecVersion
    {
        //********ID
        private short _id;

        //***********开发语言识别
        private short _languageId;

        //************开发版本编号
        private string _versionCode;

        //**************开发版本名称
        private string _versionName;

        /// <summary>
        /// Id and LanguageId start at 0, and both strings start null.
        /// </summary>
        public ModRecVersion()
        { }

        /// <summary>
        ///构造方法 
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="languageId">开发语言识别</param>
        /// <param name="versionCode">软件版本编号</param>
        /// <param name="versionName">软件版本名称</param>
        public ModRecVersion(short id, short languageId, string versionCode, string versionName)
        {
            // Id is short here, unlike the int Id of the other HisCfg models, so ids above 32767
            // cannot be held.
            this._id = id;
            this._languageId = languageId;
            this._versionCode = versionCode;
            this._versionName = versionName;
        }

        /// <summary>
        /// ID
        /// </summary>
        public short Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// 语言表ID
        /// </summary>
        public short LanguageId
        {
            get { return _languageId; }
            set { _languageId = value; }
        }

        /// <summary>
        /// 版本代码
        /// </summary>
        public string VersionCode
        {
            get { return _versionCode; }
            set { _versionCode = value; }
        }

        /// <summary>
        /// 版本名称
        /// </summary>
        public string VersionName
        {
            get { return _versionName; }
            set { _versionName = value; }
        }
    }
}
