/*
 * Records one saved query for an offline report: the save name and time, the current project and
 * its location, the selected record, a start and end time and the selected report items, all kept
 * as strings, plus CurrentForms as the report kind code. No parsing or validation happens here, so
 * converting or comparing the times is left to callers.
 */
namespace Model.DB.MeterCfg
{
    /// <summary>
    /// 离线报表查询条件对应model类
    /// </summary>
    public class ModQueryCondition
    {
        private int _id;

        /// <summary>
        /// 自动命名
        /// </summary>
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _SaveName;
        /// <summary>
        /// 查询条件保存名
        /// </summary>
        public string SaveName
        {
            get { return _SaveName; }
            set { _SaveName = value; }
        }

        private string _SaveTime;
        /// <summary>
        /// 保存文件时间
        /// </summary>
        public string SaveTime
        {
            get { return _SaveTime; }
            set { _SaveTime = value; }
        }

        private string _CurrentProject;
        /// <summary>
        /// 当前工程项目名称
        /// </summary>
        public string CurrentProject
        {
            get { return _CurrentProject; }
            set { _CurrentProject = value; }
        }

        private string _CurrentProLocation;
        /// <summary>
        /// 当前工程项目位置
        /// </summary>
        public string CurrentProLocation
        {
            get { return _CurrentProLocation; }
            set { _CurrentProLocation = value; }
        }

        private string _CurrentRect;
        /// <summary>
        /// 当前工程的选择记录
        /// </summary>
        public string CurrentRect
        {
            get { return _CurrentRect; }
            set { _CurrentRect = value; }
        }

        /// <summary>
        /// CurrentStartTime and CurrentEndTime are strings, so nothing here guarantees that they
        /// parse or that the start precedes the end.
        /// </summary>
        private string _CurrentStartTime;
        /// <summary>
        /// 开始时间
        /// </summary>
        public string CurrentStartTime
        {
            get { return _CurrentStartTime; }
            set { _CurrentStartTime = value; }
        }

        private string _CurrentEndTime;
        /// <summary>
        /// 结束时间
        /// </summary>
        public string CurrentEndTime
        {
            get { return _CurrentEndTime; }
            set { _CurrentEndTime = value; }
        }

        private string _CurrentText;
        /// <summary>
        /// 报表内所选项
        /// </summary>
        public string CurrentText
        {
            get { return _CurrentText; }
            set { _CurrentText = value; }
        }

        /// <summary>
        /// Codes 1 to 6 are listed in the comment below; the field starts at 0, which is none of
        /// them, until assigned.
        /// </summary>
        private int _CurrentForms;

        /// <summary>
        /// 当前保存的报表,1.缺省值设置，2.瞬时报表，3.小时报表，4.日报表，5月报表，6，年报表
        /// </summary>
        public int CurrentForms
        {
            get { return _CurrentForms; }
            set { _CurrentForms = value; }
        }

        /// <summary>
        /// 默认构造
        /// </summary>
        public ModQueryCondition()
        { 
        }

        /// <summary>
        /// 带参数的构造方法
        /// </summary>
        public ModQueryCondition(int Id, string SaveName, string SaveTime, string CurrentProject, string CurrentProLocation, string CurrentRect,
            string CurrentStartTime, string CurrentEndTime, string _CurrentText)
        {
            // The nine-argument constructor has no CurrentForms parameter, so an object built with
            // it keeps CurrentForms at 0 until the property is set.
            this._id = Id;
            this._SaveName = SaveName;
            this._SaveTime = SaveTime;
            this._CurrentProject = CurrentProject;
            this._CurrentProLocation = CurrentProLocation;
            this._CurrentRect=CurrentRect;
            this._CurrentStartTime=CurrentStartTime;
            this._CurrentEndTime = CurrentEndTime;
            // The last parameter is named _CurrentText, the same as the field; the this.-qualified
            // left side refers to the field and the bare right side to the parameter, which
            // shadows the field.
            this._CurrentText = _CurrentText;
        }

    }
}
