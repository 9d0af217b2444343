/*
 * Serializable data holder for one application entry: a language id, an application path and the
 * program's state when projects are switched. Each value sits in a private field behind a get/set
 * property with no checks.
 */
using System;

namespace Model.DB.HisCfg
{
    /// <summary>
    /// [Serializable] lets runtime formatters store the private fields, so renaming _languageId,
    /// _appPath or _appState changes the stored form.
    /// </summary>
    [Serializable]
    public class ModAppPath
    {

        //***********开发语言识别(1：C#)
        private int _languageId;

        //*******应用程序的路径
        private string _appPath;

        //*********程序状态
        private int _appState;

        /// <summary>
        /// The empty constructor leaves LanguageId and AppState at 0 and AppPath null until they
        /// are set.
        /// </summary>
        public ModAppPath()
        { }

        /// <summary>
        /// 带参构造方法
        /// </summary>
        /// <param name="languageId">开发语言识别</param>
        /// <param name="appPath">应用程序的路径</param>
        /// <param name="appState">在切换工程时，此程序启动状态</param>
        public ModAppPath(int languageId, string appPath, int appState)
        {
            this._languageId = languageId;
            this._appPath = appPath;
            this._appState = appState;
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
        /// 应用程序的路径
        /// </summary>
        public string AppPath
        {
            get { return _appPath; }
            set { _appPath = value; }
        }

        /// <summary>
        /// 程序状态
        /// </summary>
        public int AppState
        {
            get { return _appState; }
            set { _appState = value; }
        }
    }
}
