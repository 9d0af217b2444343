/*
 * Serializable model for one project row: an id, a name, the project file path, a project key,
 * create and modify times as strings, a start state and a selection state. Each value sits in a
 * private field behind a plain get/set property with no checks.
 */
using System;

namespace Model.DB.ProjectCfg
{
    [Serializable]
    public class ModProjectMain
    {
        //*******工程ID号
        private int _id;

        //************工程名称
        private string _proName;

        //***********工程文件路径
        private string _shmPath;

        //*********工程密钥
        private string _shmKey;

        //***********创建时间
        private string _createTime;

        //***********修改时间
        private string _modifyTime;

        //**********此工程启动状态
        private int _state;

        //************选择状态
        private int _selectState;

        /// <summary>
        /// The empty constructor leaves the states at 0 and every string null.
        /// </summary>
        public ModProjectMain()
        { }
        /// <summary>
        /// 工程
        /// </summary>
        /// <param name="id">工程ID</param>
        /// <param name="proName">工程名称</param>
        /// <param name="shmPath">工程文件路径</param>
        /// <param name="shmKey">工程密钥</param>
        /// <param name="createTime">创建时间</param>
        /// <param name="modifyTime">修改时间</param>
        /// <param name="state">此工程启动状态</param>
        /// <param name="selectState">是否被选择状态</param>
        public ModProjectMain(int id, string proName, string shmPath, string shmKey, string createTime, string modifyTime,
            int state, int selectState)
        {
            // Copies all eight values unchanged.
            this._id = id;
            this._proName = proName;
            this._shmPath = shmPath;
            // The key is stored as given; no length such as KEY_HIS.RANDOM_PROJECT_LENGTH is
            // checked here.
            this._shmKey = shmKey;
            // Times are strings, so their format is whatever the caller produced, and sorting them
            // as text need not match time order.
            this._createTime = createTime;
            this._modifyTime = modifyTime;
            // State and SelectState are int flags whose values are not limited here.
            this._state = state;
            this._selectState = selectState;
        }

        /// <summary>
        /// 工程ID号
        /// </summary>
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// 工程名称
        /// </summary>
        public string ProName
        {
            get { return _proName; }
            set { _proName = value; }
        }

        /// <summary>
        /// 工程文件路径
        /// </summary>
        public string ShmPath
        {
            // The path is stored as text and not checked for existence.
            get { return _shmPath; }
            set { _shmPath = value; }
        }

        /// <summary>
        /// 工程密钥
        /// </summary>
        public string ShmKey
        {
            get { return _shmKey; }
            set { _shmKey = value; }
        }

        /// <summary>
        /// 创建时间
        /// </summary>
        public string CreateTime
        {
            get { return _createTime; }
            set { _createTime = value; }
        }

        /// <summary>
        /// 修改时间
        /// </summary>
        public string ModifyTime
        {
            get { return _modifyTime; }
            set { _modifyTime = value; }
        }

        /// <summary>
        /// 此工程启动状态
        /// </summary>
        public int State
        {
            // Any int is accepted and returned unchanged.
            get { return _state; }
            set { _state = value; }
        }

        /// <summary>
        /// 选择状态
        /// </summary>
        public int SelectState
        {
            get { return _selectState; }
            set { _selectState = value; }
        }
    }
}
