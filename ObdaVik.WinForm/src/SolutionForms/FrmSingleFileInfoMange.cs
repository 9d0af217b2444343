/*
 * Lists the recorded data files of one or several meters in a management scheme, shows the channel
 * configuration of the selected file, and opens the curve and data windows for the checked
 * channels. Each meter's configuration database is reached by joining txtProLocation, the meter
 * name and HIS_DB.METER_CONFIG_PATH, and FileListView column 3 keeps the meter name so later steps
 * can rebuild that path for any row. Selecting a file (FileListView_Click) fills ChCfgListView and
 * the parallel mlist. GetListData or btnView_Click then copy the checks into mlist, fill mDataMain
 * from the selected row, hand both to rManger, and create or reuse Main._Curve and Main._Data.
 * rList chooses the mode: null means the single meter named in txtRectName, otherwise every DBName
 * row is queried. Search, delete and rename ask before closing open analysis windows and only then
 * change the list.
 */
#region 文件信息
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Resources;

using WeifenLuo.WinFormsUI.Docking;

using Model.DB.MeterCfg;
using Bll.MeterCfg;
using UIManage;
using Assistant;
using Bll;
using Model.DB;
using ObdaVik.WinForm.Properties;


namespace ObdaVik.WinForm.SolutionForms
{
    public partial class FrmSingleFileInfoMange : DockContent
    {
        /// <summary>
        /// Kept as a field so the catch in btnView_Click can still hide the dialog's wait form once
        /// the dialog has been created.
        /// </summary>
        private FrmViewDataSetting viewF;

        #region 变量说明
        /// <summary>
        /// Host form; its _Curve, _Data, _FirstForm, boolTempPro and DockPanelMain are read and
        /// replaced from here, so the analysis windows are shared with the rest of the application
        /// through it.
        /// </summary>
        public MainForm Main = null;
        public FrmCurve Curve = null;
        /// <summary>
        /// Null selects single-meter mode, where txtRectName names the meter; otherwise it holds
        /// one row per meter with a DBName column, and row positions are the Index values passed to
        /// InitFileListView.
        /// </summary>
        public System.Data.DataTable rList = null;
        /// <summary>
        /// Scratch channel object; FileListView_Click replaces it with a new instance for every
        /// configuration row before filling it.
        /// </summary>
        private RectInfo mrect = new RectInfo();
        /// <summary>
        /// Channel list of the selected file, rebuilt on every FileListView_Click and passed to
        /// rManger.rAddMangeInfo when curves are drawn.
        /// </summary>
        private List<RectInfo> mlist = new List<RectInfo>();
        /// <summary>
        /// Holds the channels and file details handed to FrmCurve and FrmData; its SelectFileIndex
        /// records which FileListView row is on display, and -1 means none. In this class the field
        /// is only cleared and refilled, never replaced, so reused analysis windows keep seeing the
        /// same object.
        /// </summary>
        public UIManage.SingleRectManage rManger = new UIManage.SingleRectManage();
        /// <summary>
        /// Describes the file being viewed; GetListData and btnView_Click overwrite it from the
        /// selected row each time instead of creating a new one.
        /// </summary>
        public ViewMeDataMain mDataMain = new ViewMeDataMain();
        /// <summary>
        /// Filled only by btnSave_Click and then handed to FrmSaveQueryCondition.
        /// </summary>
        public ModQueryCondition ModQueryCondition = new ModQueryCondition();
        //资源文件管理
        private ResourceManager m_Rm = null;
        #region 文件列表ListView的列索引
        //文件名称
        private int FileNameIndex = 0;

        #endregion
        #region 参数配置ListView的列索引
        //自定义通道
        private int CfgUserDefIndex = 7;

        //默认显示通道个数
        private int CfgDefCh = 6;
        #endregion
        /// <summary>
        /// A single wait form is reused by every loading step; each early return and catch hides it
        /// again so it is not left on screen.
        /// </summary>
        WaitForm _Wait = new WaitForm();

        #region 添加VAC图像支持
        /// <summary>
        /// Reads a channel's VAC table from an .xls file; a null result marks the file as unusable
        /// for display.
        /// </summary>
        VACDLL2._0.VacImporter _vac = new VACDLL2._0.VacImporter();
        /// <summary>
        /// 保存列表文件
        /// </summary>
        List<ViewMeDataMain> _ListViewMeDataMain = new List<ViewMeDataMain>();
        /// <summary>
        /// Scratch entry, filled per row in InitFileListView and appended to _ListViewMeDataMain.
        /// </summary>
        ViewMeDataMain _ViewMeDataMain = null;

        /// <summary>
        /// VAC图形路径地址
        /// </summary>
        string VacPath = string.Format("{0}\\ExcelTable\\", HIS_DB.HIS_CONFIG_STRATUP_PATH);
        #endregion
        #endregion

        #region 初始化窗体
        /// <summary>
        /// 初始化FrmFileInfoQuery.
        /// </summary>
        /// <param name="ProNamePath">管理方案路径</param>
        /// <param name="RectName"> 仪表名称</param>
        public FrmSingleFileInfoMange(MainForm m_MainTemp, string ProNamePath, string RectName)
        {
            InitializeComponent();
            // The resource manager must exist before LoadResource and the header methods, which
            // all read their strings from it.
            m_Rm = new System.Resources.ResourceManager(typeof(FrmSingleFileInfoMange));
            Main = m_MainTemp;
            // Shows only the last path segment: "root\\sub\\PlanA" gives "PlanA"; with no
            // backslash LastIndexOf returns -1, the start becomes 0 and the whole string is kept.
            txtProName.Text = ProNamePath.Substring(ProNamePath.LastIndexOf("\\") + 1);
            // txtProLocation keeps the full path and must be set before Init, because
            // GetFileListView builds every database path from it.
            txtProLocation.Text = ProNamePath;
            LoadResource();
            // rList is still null at this point, so Init loads the single meter named by RectName.
            Init(RectName);

            #region 调整LISTVIEW每列的宽度
            //控件宽度初始化
            FileListView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            // Runs after Init has added the columns, so both lists size each column to its header
            // text, overriding the fixed widths set by the header methods.
            ChCfgListView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            #endregion

            #region DockContent窗体属性设置
            // Docked only as a document tab, with user docking and the tab close button turned
            // off; HideOnClose makes closing hide the form, so the same instance can be shown
            // again.
            DockHandler.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.Document;
            //关闭时只模拟隐藏到Documents
            HideOnClose = true;
            //禁动DockContent窗体
            DockHandler.AllowEndUserDocking = false;
            //关闭时只模拟隐藏到Documents
            DockHandler.HideOnClose = true;
            //是否在Content窗体头部显示CloseButton
            DockHandler.CloseButton = false;
            #endregion
        }

        /// <summary>
        /// 初始化文件管理子窗体
        /// </summary>
        /// <param name="RectName">仪表名称</param>
        public void Init(string RectName)
        {
            // The meter name is set first because GetFileListView reads txtRectName in
            // single-meter mode.
            txtRectName.Text = RectName;

            #region 加载文件列表
            // Items are loaded before the headers are rebuilt; the header methods clear only
            // columns, so the loaded rows remain.
            GetFileListView();
            #endregion
            GetListViewHeader();
            GetCfgListViewHead();
        }

        /// <summary>
        /// 初始化FrmFileInfoQuery
        /// </summary>
        /// <param name="m_MTemp"></param>
        /// <param name="ProNamePath">管理方案路径</param>
        /// <param name="RectName">仪表名称</param>
        public FrmSingleFileInfoMange(MainForm m_MTemp, string ProNamePath, System.Data.DataTable RectName)
        {
            InitializeComponent();
            m_Rm = new System.Resources.ResourceManager(typeof(FrmSingleFileInfoMange));
            LoadResource();
            Main = m_MTemp;
            // Setting rList before GetFileListView switches loading to multi-meter mode, with one
            // query per DBName row.
            rList = RectName;
            // The text box shows every meter name followed by a space, e.g. "A B ", the form
            // GetDataTable can split again.
            txtRectName.Text = GetRectList(RectName);
            txtProName.Text = ProNamePath.Substring(ProNamePath.LastIndexOf("\\") + 1);
            txtProLocation.Text = ProNamePath;
            GetFileListView();
            GetListViewHeader();
            GetCfgListViewHead();

            #region DockContent窗体属性设置
            DockHandler.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.Document;
            //关闭时只模拟隐藏到Documents
            HideOnClose = true;
            //禁动DockContent窗体
            DockHandler.AllowEndUserDocking = false;
            //关闭时只模拟隐藏到Documents
            DockHandler.HideOnClose = true;
            //是否在Content窗体头部显示CloseButton
            DockHandler.CloseButton = false;
            #endregion


        }

        /// <summary>
        /// 初始化FrmFileInfoQuery
        /// </summary>
        /// <param name="m_Mtemp"> 主窗体</param>
        /// <param name="m_Tep">查询条件</param>
        public FrmSingleFileInfoMange(MainForm m_Mtemp, ModQueryCondition m_Tep, Querycondition frm)
        {
            InitializeComponent();

            // Main must be set before the search below, because SerchData reads Main._Curve.
            Main = m_Mtemp;
            m_Rm = new System.Resources.ResourceManager(typeof(FrmSingleFileInfoMange));
            LoadResource();
            // The query-condition form is hidden, not closed.
            frm.Hide();

            #region 装载记录查询结果
            // A space in CurrentRect marks several meters, as written by GetRectList ("A B ");
            // GetDataTable turns the string back into rList rows. Without a space rList stays null
            // and the single-meter branch is used.
            if (m_Tep.CurrentRect.Contains(" "))
            {
                rList = GetDataTable(m_Tep.CurrentRect); ;

            }
            txtRectName.Text = m_Tep.CurrentRect;
            txtProName.Text = m_Tep.CurrentProject;
            txtProLocation.Text = m_Tep.CurrentProLocation;
            // Both end pickers get the same stored value; later reads take only the date part of
            // dtEndDate and the time part of dtEndTime, so together they restore the saved moment.
            // Convert.ToDateTime parses with the current culture, matching the DateTime.ToString()
            // call in btnSave_Click that produced the string.
            dtEndDate.Value = Convert.ToDateTime(m_Tep.CurrentEndTime);
            dtEndTime.Value = Convert.ToDateTime(m_Tep.CurrentEndTime);
            dtStartDate.Value = Convert.ToDateTime(m_Tep.CurrentStartTime);
            dtStartTime.Value = Convert.ToDateTime(m_Tep.CurrentStartTime);
            // The saved file-name filter must be in place before the search runs, since SerchData
            // passes txtFile.Text to the query.
            txtFile.Text = m_Tep.CurrentText;
            // An empty meter name skips the search and leaves both lists empty.
            if (m_Tep.CurrentRect != "")
            {
                // Called directly with null arguments; the handler does not use them.
                btnSerch_Click(null, null);
            }


            #endregion

            // FileListView gets its headers later, when FileInfoMange_Load calls GetListData,
            // which rebuilds them.
            GetCfgListViewHead();

            #region DockContent窗体属性设置
            DockHandler.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.Document;
            //关闭时只模拟隐藏到Documents
            HideOnClose = true;
            //禁动DockContent窗体
            DockHandler.AllowEndUserDocking = false;
            //关闭时只模拟隐藏到Documents
            DockHandler.HideOnClose = true;
            //是否在Content窗体头部显示CloseButton
            DockHandler.CloseButton = false;
            #endregion
        }

        /// <summary>
        /// 赋值窗体
        /// </summary>
        /// <param name="m_Tep"></param>
        public void WriteQuery(ModQueryCondition m_Tep)
        {

            //初始化全局参数

            if (m_Tep.CurrentRect.Contains(","))
            {
                // rList is rebuilt only when CurrentRect contains a comma; otherwise the current
                // rList, null or not, stays in effect for the search.
                rList = GetDataTable(m_Tep.CurrentRect); ;

            }

            txtFile.Text = m_Tep.CurrentText;
             // Reruns the search with the new filter text; the project, meter and time pickers are
             // left as they are.
             btnSerch_Click(null, null); 
        }
        #endregion

        #region 加载资源
        /// <summary>
        /// 加载资源配置文件
        /// </summary>
        public void LoadResource()
        {

            // Replaces the designer captions with strings from this form's resources, each looked
            // up under its control's name; m_Rm must already exist.
            this.Text = m_Rm.GetString("SingleFileInfoMange");
            GroupFileName.Text = m_Rm.GetString("GroupFileName");
            lbProName.Text = m_Rm.GetString("lbProName");
            lbProPath.Text = m_Rm.GetString("lbProPath");
            lbRecName.Text = m_Rm.GetString("lbRecName");
            GroupFileList.Text = m_Rm.GetString("GroupFileList");
            groupSelect.Text = m_Rm.GetString("groupSelect");
            lbFileStr.Text = m_Rm.GetString("lbFileStr");
            lbFileEnd.Text = m_Rm.GetString("lbFileEnd");
            lbFile.Text = m_Rm.GetString("lbFile");
            btnSerch.Text = m_Rm.GetString("btnSerch");
            btnSave.Text = m_Rm.GetString("btnSave");
            btnView.Text = m_Rm.GetString("btnView");
            btnClose.Text = m_Rm.GetString("btnClose");
            btnSelectAll.Text = m_Rm.GetString("btnSelectAll");
            btnSelectOpposte.Text = m_Rm.GetString("btnSelectOpposte");
            删除ToolStripMenuItem.Text = m_Rm.GetString("删除ToolStripMenuItem");
            文件名称重命名ToolStripMenuItem.Text = m_Rm.GetString("文件名称重命名ToolStripMenuItem"); 
        }
        #endregion

        /// <summary>
        /// Turns a separator-joined meter string back into a one-column table (DBName) that can
        /// serve as rList.
        /// </summary>
        public DataTable GetDataTable(string RectStr)
        {
            #region 装载记录查询结果

            // Spaces and commas both act as separators.
            string[] dbNames = RectStr.Split(' ', ',');

            DataTable mdt = new DataTable();
            mdt.Columns.Add("DBName", typeof(string));
            // The last split element is always dropped, so the input must end with a separator: "A
            // B " splits into "A", "B", "" and yields rows A and B.
            for (int i = 0; i < dbNames.Length - 1; i++)
            {
                DataRow rd = mdt.NewRow();
                rd["DBName"] = dbNames[i];
                mdt.Rows.Add(rd);

            }


            return mdt;
            #endregion
        }
        #region 保存查看条件到全局变量
        /// <summary>
        /// Packs the current search conditions into ModQueryCondition, the same fields the
        /// query-condition constructor reads back, and shows FrmSaveQueryCondition modally with
        /// them.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The date comes from the date picker and the time from the hidden time picker:
            // "yyyy-MM-dd", a space and "HH:mm:ss" are joined and parsed into one DateTime.
            DateTime mdate = DateTime.Parse(dtStartDate.Value.ToString("yyyy-MM-dd") + " " + dtStartTime.Value.ToString("HH:mm:ss"));
            DateTime mdate1 = DateTime.Parse(dtEndDate.Value.ToString("yyyy-MM-dd") + " " + dtEndTime.Value.ToString("HH:mm:ss"));
            ModQueryCondition.CurrentText = txtFile.Text;
            // Stored with DateTime.ToString(), i.e. in the current culture's format, which
            // Convert.ToDateTime reads back in the query-condition constructor.
            ModQueryCondition.CurrentStartTime = mdate.ToString();
            ModQueryCondition.CurrentEndTime = mdate1.ToString();
            ModQueryCondition.CurrentProject = txtProName.Text;
            ModQueryCondition.CurrentProLocation = txtProLocation.Text;
            // In multi-meter mode this is the space-separated list built by GetRectList.
            ModQueryCondition.CurrentRect = txtRectName.Text;
            //添加模式，保存记录时区分
            ModQueryCondition.CurrentForms = Globle._ShowModel;
            // The dialog blocks until the user closes it.
            FrmSaveQueryCondition m_frm = new FrmSaveQueryCondition( ModQueryCondition);
            m_frm.ShowDialog();

        }
        #endregion

        #region  加载数据绘图
        #region 加载参数列表
        /// <summary>
        /// 加载参数列表
        /// </summary>
        public void GetCfgListViewHead()
        {
            // Columns are cleared first because FileListView_Click calls this on every file
            // selection; without the clear, headers would pile up.
            ChCfgListView.Columns.Clear();
            ChCfgListView.Columns.Add(m_Rm.GetString("ListChNo"), 80, HorizontalAlignment.Center);
            ChCfgListView.Columns.Add(m_Rm.GetString("ListTag"), 80, HorizontalAlignment.Center);
            ChCfgListView.Columns.Add(m_Rm.GetString("ListUnit"), 80, HorizontalAlignment.Center);
            ChCfgListView.Columns.Add(m_Rm.GetString("ListLow"), 50, HorizontalAlignment.Center);
            ChCfgListView.Columns.Add(m_Rm.GetString("ListHigh"), 50, HorizontalAlignment.Center);
            ChCfgListView.Columns.Add(m_Rm.GetString("ListDesc"), 100, HorizontalAlignment.Center);
            // The last column takes the remaining width: with the designer width of 912 it gets
            // 912 - 520 = 392 pixels.
            ChCfgListView.Columns.Add(m_Rm.GetString("ListUserDef"), ChCfgListView.Width - 520, HorizontalAlignment.Center);

        }
        #endregion

        #region 加载文件列表
        /// <summary>
        /// 初始化文件列表标题
        /// </summary>
        public void GetListViewHeader()
        {
            // Cleared first because GetListData calls this on every run.
            FileListView.Columns.Clear();
            FileListView.Columns.Add(m_Rm.GetString("ListFileName"), 150, HorizontalAlignment.Center);
            FileListView.Columns.Add(m_Rm.GetString("ListStartTime"), 130, HorizontalAlignment.Center);
            FileListView.Columns.Add(m_Rm.GetString("ListEndTime"), 130, HorizontalAlignment.Center);
            FileListView.Columns.Add(m_Rm.GetString("ListRec"), 100, HorizontalAlignment.Center);
            FileListView.Columns.Add(m_Rm.GetString("ListGetFileType"), 120, HorizontalAlignment.Center);
            // The last column takes what the five fixed columns leave: 150+130+130+100+120 = 630,
            // so the designer width of 914 gives 284 pixels.
            FileListView.Columns.Add(m_Rm.GetString("ListTable"), FileListView.Width - 630, HorizontalAlignment.Center);
        }
        /// <summary>
        /// 初始化文件信息
        /// </summary>
        public void InitFileListView(System.Data.DataTable dt, int Index)
        {
            // Empty results add nothing. The list is not cleared here, so callers clear it first,
            // and repeated calls append one meter's files after another.
            if (dt.Rows.Count <= 0)
            {
                return;
            }
            // One array is reused for all rows; each ListViewItem builds its own subitems from the
            // strings when it is created.
            string[] mstr = new string[6];

            foreach (System.Data.DataRow dr in dt.Rows)
            {
                _ViewMeDataMain = new ViewMeDataMain();

                mstr[0] = dr["RecordName"].ToString();
                _ViewMeDataMain.RecordName = dr["RecordName"].ToString();

                // Times are rewritten as "yyyy-MM-dd HH:mm:ss" so that GetListData and
                // btnView_Click can parse them back from columns 1 and 2.
                mstr[1] = DateTime.Parse(dr["AllBeginTime"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                _ViewMeDataMain.AllBeginTime = Convert.ToDateTime(dr["AllBeginTime"].ToString());

                mstr[2] = DateTime.Parse(dr["AllEndTime"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                _ViewMeDataMain.AllEndTime = Convert.ToDateTime(dr["AllEndTime"].ToString());
                _ViewMeDataMain.ReadChlNum = Convert.ToInt32(dr["ReadChlNum"].ToString());
                // -1 means single-meter mode; any other value is the rList row that produced dt.
                if (Index == -1)
                {
                    mstr[3] = txtRectName.Text;
                    _ViewMeDataMain.RecName = mstr[3];
                }
                else
                {
                    // Column 3 holds the meter name. Every later database path is rebuilt from it,
                    // so in multi-meter mode each row carries its own meter.
                    mstr[3] = rList.Rows[Index]["DBName"].ToString();
                    _ViewMeDataMain.RecName = mstr[3];
                }

                // Type code 0, 1 or 2 selects the localized label shown in column 4.
                if (dr["FileGetTypeId"].ToString() == 0.ToString())
                {
                    mstr[4] = m_Rm.GetString("FileImport");
                    _ViewMeDataMain.FileGetTypeId = 0;
                }
                if (dr["FileGetTypeId"].ToString() == 1.ToString())
                {
                    mstr[4] = m_Rm.GetString("GetByHis");
                    _ViewMeDataMain.FileGetTypeId = 0;
                }
                if (dr["FileGetTypeId"].ToString() == 2.ToString())
                {
                    mstr[4] = m_Rm.GetString("GetByReal");
                    _ViewMeDataMain.FileGetTypeId = 0;
                }
                mstr[5] = dr["TableName"].ToString();
                _ViewMeDataMain.TableName = dr["TableName"].ToString();
                _ViewMeDataMain.HisChanNum = Int32.Parse(dr["HisChanNum"].ToString());
                _ViewMeDataMain.Id = int.Parse(dr["Id"].ToString());
                _ViewMeDataMain.MeDataCfgMainId = short.Parse(dr["MeDataCfgMainId"].ToString());
                _ViewMeDataMain.SaveDBInfoId = int.Parse(dr["SaveDBInfoId"].ToString());
                ListViewItem mrlv1 = new ListViewItem(mstr, 0);
                // Name carries the record Id used by delete, rename and view. Tag packs
                // "MeDataCfgMainId.ReadChlNum", e.g. "12.8", which is later split at the last dot.
                // ImageKey carries SaveDBInfoId and is passed on to the channel rows.
                mrlv1.Name = dr["Id"].ToString();
                mrlv1.Tag = dr["MeDataCfgMainId"].ToString() + "." + dr["ReadChlNum"].ToString();
                mrlv1.ImageKey = dr["SaveDBInfoId"].ToString();
                FileListView.Items.Add(mrlv1);
                // Appended in the same order as the rows, so _ListViewMeDataMain[i] describes
                // FileListView.Items[i].
                _ListViewMeDataMain.Add(_ViewMeDataMain);
            }
        }
        #endregion
        /// <summary>
        /// 加载文件列表
        /// </summary>
        public void GetFileListView()
        {
            // All three lists are cleared together so that row positions in FileListView and
            // _ListViewMeDataMain stay matched.
            FileListView.Items.Clear();
            ChCfgListView.Items.Clear();
            _ListViewMeDataMain.Clear();
            DataTable mdt = null;
            //循环添加列
            if (rList != null)
            {
                for (int a = 0; a < rList.Rows.Count; a++)
                {
                    // Multi-meter mode skips meters whose configuration file is missing;
                    // File.Exists checks the same path that is queried, without the
                    // HIS_DB.ACCESS_DB_DEFCONN prefix.
                    if (System.IO.File.Exists(txtProLocation.Text +
                         "\\" + rList.Rows[a]["DBName"].ToString() + HIS_DB.METER_CONFIG_PATH))
                    {
                        mdt = Bll.MeterCfg.BllMeDataMain.Instance()
                        .GetTblByState(HIS_DB.ACCESS_DB_DEFCONN + txtProLocation.Text + "\\" + rList.Rows[a]["DBName"].ToString() + HIS_DB.METER_CONFIG_PATH
                            , STATE.ENABLE);




                        InitFileListView(mdt, a);
                    }
                }
            }
            else
            {
                // The single-meter branch queries the meter in txtRectName without checking for
                // the file first.
                mdt = Bll.MeterCfg.BllMeDataMain.Instance()
                        .GetTblByState(HIS_DB.ACCESS_DB_DEFCONN + txtProLocation.Text + "\\" + txtRectName.Text.ToString() + HIS_DB.METER_CONFIG_PATH
                            , STATE.ENABLE);
                //初始化文件列表
                InitFileListView(mdt, -1);

            }
            //初始化参数列表
            if (FileListView.Items.Count > 0)
            {


                // The last row loaded becomes the focused and selected one.
                FileListView.FocusedItem = FileListView.Items[FileListView.Items.Count - 1];
                // FileSelectIndex is set to that row first, so the FileListView_Click below sees
                // no change of selection and does not release the instrument resources a second
                // time.
                FileSelectIndex = FileListView.Items[FileListView.Items.Count - 1].Index;
                FileListView.Items[FileListView.Items.Count - 1].Selected = true;
                // When Main.boolTempPro is true, the instrument resources are released here
                // instead.
                if (Main.boolTempPro == true)
                {
                    Main._FirstForm.m_instru.DisposeResource();
                }
                // Fills the channel list for the selected last file.
                FileListView_Click(null, null);
            }
        }
        #endregion

        #region  加载参数信息
        /// <summary>
        /// Index of the file row whose channels were loaded last; a different selected row means
        /// the displayed instrument data belongs to another file.
        /// </summary>
        int FileSelectIndex = 0;
        /// <summary>
        /// Loads the selected file's channel configuration into ChCfgListView and mlist, then
        /// checks channels either by default or by copying the open curve window's checks.
        /// GetFileListView, GetListData, the key handler and the channel rename also call it
        /// directly.
        /// </summary>
        private void FileListView_Click(object sender, EventArgs e)
        {
            try
            {
                #region 添加VAC图像支持
                string FieldPath = string.Empty;
                #endregion

                // With nothing selected, SelectedItems[0] throws here and the catch only hides the
                // wait form.
                if (FileSelectIndex != FileListView.SelectedItems[0].Index)
                {
                    FileSelectIndex = FileListView.SelectedItems[0].Index;
                    // Switching to another file releases the instrument resources held for the
                    // previous one.
                    Main._FirstForm.m_instru.DisposeResource();
                }

                #region  加载参数信息
                _Wait.Show("正在加载数据...");
                #region 数据数据到列表
                //清空信息
                mlist.Clear();
                /* 数据列头 [0] 通道序号 [1] 参数名称 [2] 单位 [3] 最低值 [4] 最高值 [5] 描述 [6] 自定义
                */
                GetCfgListViewHead();
                // The items are cleared after the columns are rebuilt, so the list starts empty
                // for the new file.
                ChCfgListView.Items.Clear();
                if (FileListView.SelectedItems.Count < 0)
                {
                    _Wait.Hide();
                    return;
                }
                // The row's Tag "MeDataCfgMainId.ReadChlNum" is split at the last dot: "12.8"
                // gives MDCfgId 12 and ReadNum 8.
                int MDCfgId = int.Parse(FileListView.SelectedItems[0]
                    .Tag.ToString()
                    .Substring(0, FileListView.SelectedItems[0].Tag.ToString().LastIndexOf(".")));

                int ReadNum = int.Parse(FileListView.SelectedItems[0]
                    .Tag.ToString().Substring(FileListView.SelectedItems[0]
                        .Tag.ToString().LastIndexOf(".") + 1));

                // The configuration is read from the meter database named in column 3 of the
                // selected row.
                DataTable mdt = Bll.MeterCfg.BllMeDataMain.Instance()
                    .GetFileCfg(HIS_DB.ACCESS_DB_DEFCONN
                    + txtProLocation.Text + "\\" +
                    FileListView.SelectedItems[0].SubItems[3].Text
                    + HIS_DB.METER_CONFIG_PATH, MDCfgId, ReadNum);
                // A file without channel rows leaves ChCfgListView empty and mlist cleared.
                if (mdt.Rows.Count <= 0)
                {
                    _Wait.Hide();
                    return;
                }
                // Eight slots; the loop fills slots 0 to 6.
                string[] mstr = new string[8];


                // The VAC file table is read once per selection and then searched for every
                // flagged channel.
                System.Data.DataTable _dtvac = VACDLL2._0.GetVACFile.GetVacFiles(VacPath);
                foreach (System.Data.DataRow dr in mdt.Rows)
                {

                    mrect = new RectInfo();
                    mstr[0] = dr["HisChlNum"].ToString();
                    mstr[1] = dr["Tag"].ToString();
                    mstr[2] = dr["Unit"].ToString();
                    // Range limits are shown with the channel's Decimals: 12.5 with Decimals 2
                    // becomes "12.50".
                    mstr[3] = double.Parse(dr["ChlRangeL"].ToString()).ToString("F" + dr["Decimals"].ToString()); ;
                    mstr[4] = double.Parse(dr["ChlRangeH"].ToString()).ToString("F" + dr["Decimals"].ToString()); ;
                    mstr[5] = dr["ChlDesc"].ToString();
                    mstr[6] = dr["ChlUserInfo"].ToString();
                    mrect.HisChlNum = Int32.Parse(dr["HisChlNum"].ToString());
                    mrect.RlyChlName = dr["RlyChlName"].ToString();
                    mrect.Tag = dr["Tag"].ToString();
                    mrect.Decimals = Int32.Parse(dr["Decimals"].ToString());
                    mrect.AISample = Int32.Parse(dr["AISample"].ToString());
                    mrect.Unit = dr["Unit"].ToString();
                    mrect.ChlRangeL = double.Parse(dr["ChlRangeL"].ToString());
                    mrect.ChlRangeH = double.Parse(dr["ChlRangeH"].ToString());
                    mrect.Id = Int32.Parse(dr["Id"].ToString());
                    mrect.ChlDesc = dr["ChlDesc"].ToString();
                    mrect.ChlUserInfo = dr["ChlUserInfo"].ToString();
                    mrect.ChlColor = dr["ChlColor"].ToString();
                    mrect.MeDataCfgId = MDCfgId;
                    mrect.VACChecked = Boolean.Parse(dr["isShowVAC"].ToString());
                    mrect.ZkPath = dr["VacPath"].ToString();


                    #region 如果包含VAC图的话,加载
                    if (mrect.VACChecked)
                    {
                        // Each channel looks its own table up (a channel without one must not
                        // take the previous channel's).
                        FieldPath = string.Empty;
                        //检查字典列表是否存在，存在则添加到列表
                        foreach (System.Data.DataRow acdr in _dtvac.Rows)
                        {
                            // Matches on ZKFilePath, and the first matching row wins.
                            if (acdr["ZKFilePath"].ToString() == mrect.ZkPath.ToString())
                            {
                                FieldPath = VacPath + acdr["ZKFilePath"].ToString();
                                break;
                            }
                        }
                        //如果文件存在，导入excel
                        if (System.IO.File.Exists(FieldPath + ".xls"))
                        {
                            // The table is imported only when the .xls file exists. Otherwise, or
                            // when the import returns null, VACChecked is cleared so the channel
                            // is no longer flagged for VAC display.
                            mrect.VacMod = _vac.ImportExcel(FieldPath + ".xls");

                            #region 添加文件验证检验
                            //如果文件类型不匹配，那么则取消显示VAC图形
                            if (mrect.VacMod == null)
                            {
                                mrect.VACChecked = false;

                            }
                            #endregion


                        }
                        else
                        {
                            mrect.VACChecked = false;
                        }
                    }
                    #endregion

                    // mlist is kept index-aligned with ChCfgListView items. DefSelect8Chl,
                    // HaveSelectCHL and the check copies in GetListData and btnView_Click all
                    // index both lists with the same i.
                    // The channel learns its position as rAddMangeInfo sets it: the viewed file may hold this list.
                    mrect.Index = mlist.Count;
                    mlist.Add(mrect);
                    ListViewItem mrlv1 = new ListViewItem(mstr, 0);


                    // Name is the channel record Id, which ReUserDefToolMenu_Click reads. Tag
                    // keeps only the MeDataCfgMainId part of the file's Tag, and ImageKey copies
                    // the file's SaveDBInfoId.
                    mrlv1.Name = dr["Id"].ToString();
                    mrlv1.Tag = FileListView.SelectedItems[0].Tag.ToString().Substring(0, FileListView.SelectedItems[0]
                    .Tag.ToString().LastIndexOf("."));
                    mrlv1.ImageKey = FileListView.SelectedItems[0].ImageKey.ToString();
                    ChCfgListView.Items.Add(mrlv1);

                }
                #endregion
                _Wait.Hide();
                //如果是第一次加载，则选择默认个数的通道
                if (Main._Curve == null)
                {
                    // With no curve window open the default selection is applied; otherwise the
                    // checks shown in the curve window are copied, so switching files keeps the
                    // same channels.
                    DefSelect8Chl();
                }
                else
                {
                    //如果不是第一次加载，则为上次点击参数
                    HaveSelectCHL();
                }

            }
            #endregion
            catch
            {
                // Any parse or lookup failure only hides the wait form; the lists keep whatever
                // had been filled before the failure.
                _Wait.Hide();
            }


        }
        /// <summary>
        /// Checks the first CfgDefCh (6) channels in both ChCfgListView and mlist and leaves the
        /// rest alone: with 10 channels, items 0 to 5 are checked and the loop stops at i = 6; with
        /// 4 channels, all four are checked.
        /// </summary>
        public void DefSelect8Chl()
        {
            for (int i = 0; i < ChCfgListView.Items.Count; i++)
            {
                if (i < CfgDefCh)
                {
                    ChCfgListView.Items[i].Checked = true;
                    mlist[i].Checked = ChCfgListView.Items[i].Checked;
                }
                else
                {
                    return;
                }
            }

        }
        /// <summary>
        /// Copies check states by position from Main._Curve.frmChinfo.listView1, which must hold at
        /// least as many items as ChCfgListView; otherwise the indexer throws and the catch in
        /// FileListView_Click ends the load.
        /// </summary>
        public void HaveSelectCHL()
        {
            for (int i = 0; i < ChCfgListView.Items.Count; i++)
            {
                ChCfgListView.Items[i].Checked = Main._Curve.frmChinfo.listView1.Items[i].Checked;
                mlist[i].Checked = ChCfgListView.Items[i].Checked;
            }

        }
        #endregion



        #region  加载仪表列表
        /// <summary>
        /// 重装文件所属仪表
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public string GetRectList(DataTable dt)
        {
            // A null or empty table gives "".
            string RecList = string.Empty;
            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Each name is followed by one space, e.g. rows A and B give "A B ";
                        // GetDataTable relies on that trailing separator.
                        RecList = RecList + dt.Rows[i]["DBName"].ToString() + " ";

                    }
                }

            }


            return RecList;
        }
        #endregion
        /// <summary>
        /// 文件右键菜单删除，重命名
        /// </summary>
        private void FileListView_MouseUp(object sender, MouseEventArgs e)
        {
            // The file menu is attached only while a row is selected; a click on empty space
            // removes the menu and empties the channel list.
            if (((ListView)sender).SelectedItems.Count > 0)
            {
                ((ListView)sender).ContextMenuStrip = contextMenuStrip1;
            }
            else
            {
                ((ListView)sender).ContextMenuStrip = null;
                ChCfgListView.Items.Clear();
            }
        }

        #region 通道或文件右键菜单功能实现
        #region  文件右键菜单
        /// <summary>
        /// 文件右键菜单删除
        /// </summary>
        private void 删除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {

                if (FileListView.SelectedItems.Count > 0)
                {
                    // The record Id comes from the row's Name.
                    int Id = int.Parse(FileListView.SelectedItems[0].Name.ToString());
                    // Open analysis windows must be closed before a delete; declining the prompt
                    // cancels the delete.
                    if (Main._Curve != null || Main._Data != null)
                    {
                        if (MessageBox.Show(m_Rm.GetString("MsgDel")
                       , m_Rm.GetString("MsgTip1"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning)
                       == DialogResult.Yes)
                        {
                            Main._Curve.Dispose();
                            Main._Data.Dispose();
                            Main._Curve = null;
                            Main._Data = null;
                        }
                        else
                        {
                            return;
                        }
                    }
                    {

                        // Sets the record's state to STATE.DELETE in the row's meter database.
                        // GetFileListView reloads only STATE.ENABLE records, so the file is gone
                        // after the reload.
                        if (Bll.MeterCfg.BllMeDataMain.Instance()
                            .UpdateState(HIS_DB.ACCESS_DB_DEFCONN +

                            txtProLocation.Text + "\\" +
                            FileListView.SelectedItems[0].SubItems[3].Text
                            + HIS_DB.METER_CONFIG_PATH, Id, STATE.DELETE))
                        {
                            FileListView.SelectedItems[0].Remove();
                            // The reload also reselects the last row and refills the channel list;
                            // the Clear after it empties that channel list again.
                            GetFileListView();
                            ChCfgListView.Items.Clear();

                        }
                    }
                }
            }
            catch
            {
                // Any failure hides the wait form and shows the general error message.
                _Wait.Hide();
                MessageBox.Show(m_Rm.GetString("MsgBreak"), m_Rm.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        #region 文件加载
        /// <summary>
        /// 加载记录选择列表
        /// </summary>
        private void FileInfoMange_Load(object sender, EventArgs e)
        {
            //加载记录列表
            GetListData(0, ViewCurveState.Default, DateTime.MinValue, DateTime.MinValue);

            #region DockContent窗体属性设置
            //设置为文件显示
            DockHandler.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.Document;
            //禁动DockContent窗体
            DockHandler.AllowEndUserDocking = false;
            #endregion

            // Runs after GetListData has selected the first file, so the view button takes the
            // initial focus.
            btnView.Focus();

        }

        /// <summary>
        /// 过滤数据获得选择的表
        /// </summary>
        public void GetListData(int index, ViewCurveState viewCurve, DateTime dstart, DateTime dtend)
        {
            // Selects the file at index and reloads its channels. When Main.boolTempPro is true it
            // also draws the file at once; PrePage and NextPage move the time window to end at
            // dtend or start at dstart, and Default keeps the window from getTopDateTime.
            try
            {
                // Headers are rebuilt on every call; the query-condition constructor relies on
                // this for FileListView's columns.
                GetListViewHeader();
                if (FileListView.Items.Count > 0)
                {
                    // An index past the last row does nothing.
                    if (index > FileListView.Items.Count - 1)
                    {
                        return;
                    }
                    FileListView.Items[index].Focused = true;
                    FileListView.Items[index].Selected = true;
                    // Loads that row's channel list before its checks are copied into mlist below.
                    FileListView_Click(null, null);
                    #region 加载波形
                    // Without boolTempPro only the selection and the channel list are updated.
                    if (Main.boolTempPro == false)
                    {
                        return;
                    }
                    _Wait.Show("加载数据中，请稍候...");
                    // mDataMain is rebuilt from the row: Name gives the Id, columns 0 to 3 give
                    // the name, times and meter, and the Tag prefix gives MeDataCfgMainId.
                    mDataMain.Id = int.Parse(FileListView.SelectedItems[0].Name.ToString());
                    mDataMain.RecordName = FileListView.SelectedItems[0].SubItems[0].Text;
                    mDataMain.AllBeginTime = Convert.ToDateTime(FileListView.SelectedItems[0].SubItems[1].Text);
                    mDataMain.AllEndTime = Convert.ToDateTime(FileListView.SelectedItems[0].SubItems[2].Text);
                    string outpt = FileListView.SelectedItems[0].Tag.ToString();
                    mDataMain.MeDataCfgMainId = short.Parse(outpt.Substring(0, outpt.LastIndexOf(".")));
                    mDataMain.ProPath = txtProLocation.Text + "\\" + FileListView.SelectedItems[0].SubItems[3].Text;
                    mDataMain.RecName = FileListView.SelectedItems[0].SubItems[3].Text;
                    // Fills the database path and table name into mDataMain; false stops the load
                    // with an error message.
                    if (!Bll.MeterCfg.BllMeDataDtl.Instance().GetDBAbsPathAndTblName(
                         HIS_DB.GetSqlConn(mDataMain.ProPath + HIS_DB.METER_CONFIG_PATH)
                         , mDataMain, mDataMain.Id))
                    {
                        MessageBox.Show(m_Rm.GetString("MsgGetDBAbsPathAndTblNameError")
                            , m_Rm.GetString("MsgTip1"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        _Wait.Hide();
                        return;
                    }


                    // Carries the user's checks into mlist, which is index-aligned with the list
                    // items.
                    for (int i = 0; i < ChCfgListView.Items.Count; i++)
                    {
                        mlist[i].Checked = ChCfgListView.Items[i].Checked;
                    }

                    // The search window starts where getTopDateTime, given 3600, places it, and
                    // ends at the file's AllEndTime.
                    DateTime beginTime = Bll.MeterCfg.BllPubOperate.Instance()
                        .getTopDateTime(mDataMain, 3600);
                    mDataMain.SchBeginTime = beginTime;
                    mDataMain.SchEndTime = mDataMain.AllEndTime;

                    // DateTime.MinValue at either end means the data could not be read.
                    if (mDataMain.SchBeginTime == DateTime.MinValue || mDataMain.SchEndTime == DateTime.MinValue)
                    {
                        //提示读取数据失败
                        MessageBox.Show(m_Rm.GetString("MsgBreak"), m_Rm.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        _Wait.Hide();
                        return;
                    }
                    // Old instrument resources and channels are dropped before the new file is
                    // added.
                    Main._FirstForm.m_instru.DisposeResource();
                    rManger.Clear();
                    rManger.rAddMangeInfo(mDataMain, mlist);

                    //向前翻页
                    if (viewCurve == ViewCurveState.PrePage)
                    {
                        // Page back: the window ends at dtend and starts where getTopDateTime puts
                        // it for Settings.Default.PageCount.
                        rManger.ListRect[0].meDataMain.SchBeginTime = Convert.ToDateTime(Bll.MeterCfg.BllPubOperate.Instance()
                            .getTopDateTime(rManger.ListRect[0].meDataMain, dtend, ObdaVik.WinForm.Properties.Settings.Default.PageCount));
                        rManger.ListRect[0].meDataMain.SchEndTime = dtend;
                    }
                    //向后翻页
                    if (viewCurve == ViewCurveState.NextPage)
                    {
                        // Page forward: the window starts at dstart and ends where
                        // getTopNextDateTime puts it for the same page count.
                        rManger.ListRect[0].meDataMain.SchEndTime = Convert.ToDateTime(Bll.MeterCfg.BllPubOperate.Instance()
                            .getTopNextDateTime(rManger.ListRect[0].meDataMain, dstart, ObdaVik.WinForm.Properties.Settings.Default.PageCount));
                        rManger.ListRect[0].meDataMain.SchBeginTime = dstart;
                    }
                    // Hands over the full file list, in row order, alongside the file on display.
                    rManger.ListModMeDataMain = _ListViewMeDataMain;

                    //获取时间下表数据表

                    rManger.TblReport = Bll.MeterCfg.BllPubOperate.Instance().getTblByViewMeDataMain(mDataMain, 1);

                    // Loads this file's tag labels, filtered by the first main id that rManger
                    // reports.
                    rManger.Label = Bll.MeterCfg.BllMeDataTag.Instance()
                        .GetSelectList(HIS_DB.ACCESS_DB_DEFCONN + mDataMain.ProPath + HIS_DB.METER_CONFIG_PATH
                   , 0, "", "MeDataMainId=" + rManger.GetMainID()[0], "");



                                 

                    // Existing windows are reused; new ones are created only when absent or
                    // disposed, and both receive rManger and its report table.
                    if ((Main._Curve == null || Main._Curve.IsDisposed == true))
                    {
                        Main._Curve = new FrmCurve(Main,rManger, rManger.TblReport); ;

                    }

                    if ((Main._Data == null || Main._Data.IsDisposed == true))
                    {

                        Main._Data = new FrmData(Main, rManger, rManger.TblReport);

                    }

                    Main._Data.DockHandler.CloseButton = false;
                    // Both are shown as document tabs in Main.DockPanelMain, and the curve window
                    // is activated last so it ends up in front.
                    Main._Curve.Show(Main.DockPanelMain, DockState.Document);
                    Main._Data.Show(Main.DockPanelMain, DockState.Document);

                    Main._Curve.Activate();
                    _Wait.Hide();
                    #endregion


                }
            }
            catch
            {
                // Any failure hides the wait form and shows the general error message.
                _Wait.Hide();
                MessageBox.Show(m_Rm.GetString("MsgBreak"), m_Rm.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        #endregion

        /// <summary>
        /// Closing is subject to HideOnClose, set in the constructors.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Opens the selected file for viewing: checks the number of checked channels, fills
        /// mDataMain, lets FrmViewDataSetting confirm the view, then rebuilds rManger and shows the
        /// curve and data windows.
        /// </summary>
        private void btnView_Click(object sender, EventArgs e)
        {
            try
            {


                // Only 1 to Settings.Default.MaxChlCount checked channels are accepted; with a
                // maximum of 8, nine checks are refused.
                if (ChCfgListView.CheckedItems.Count < 1)
                {
                    MessageBox.Show(m_Rm.GetString("MsgChnull"), m_Rm.GetString("MsgTip1"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (ChCfgListView.CheckedItems.Count > Settings.Default.MaxChlCount)
                {
                    MessageBox.Show(m_Rm.GetString("MsgChMAX"), m_Rm.GetString("MsgTip1"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                #region 添加模式，查看时区分仪表主表信息
                //字典索引
                mDataMain.Id = int.Parse(FileListView.SelectedItems[0].Name.ToString());
                mDataMain.RecordName = FileListView.SelectedItems[0].SubItems[0].Text;
                mDataMain.AllBeginTime = Convert.ToDateTime(FileListView.SelectedItems[0].SubItems[1].Text);
                mDataMain.AllEndTime = Convert.ToDateTime(FileListView.SelectedItems[0].SubItems[2].Text);
                // The search window starts as the whole file, from AllBeginTime to AllEndTime,
                // before FrmViewDataSetting receives mDataMain.
                mDataMain.SchBeginTime = mDataMain.AllBeginTime;
                mDataMain.SchEndTime = mDataMain.AllEndTime;
                string output = FileListView.SelectedItems[0].Tag.ToString();
                mDataMain.MeDataCfgMainId = short.Parse(output.Substring(0, output.LastIndexOf(".")));
                mDataMain.ProPath = txtProLocation.Text + "\\" + FileListView.SelectedItems[0].SubItems[3].Text;
                mDataMain.RecName = FileListView.SelectedItems[0].SubItems[3].Text;
                // Updates the main form's tool strip with the tree's root node text, the meter and
                // the file name.
                Main.upDatestoolstrip(Main._FirstForm.m_instru.treeViewGuid.Nodes[0].Text
                    , mDataMain.RecName, mDataMain.RecordName);
                //检查并加载数据
                if (!Bll.MeterCfg.BllMeDataDtl.Instance().GetDBAbsPathAndTblName(
                        HIS_DB.GetSqlConn(mDataMain.ProPath + HIS_DB.METER_CONFIG_PATH), mDataMain, mDataMain.Id))
                {
                    MessageBox.Show(m_Rm.GetString("MsgBreak"), m_Rm.GetString("MsgTip1"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                #endregion
                _Wait.Show(m_Rm.GetString("Loading"));

                _Wait.Hide();

                #region  加载时间并绘图
                viewF = new FrmViewDataSetting(mDataMain, this);


                // Cancelling leaves rManger and any open windows unchanged.
                if (viewF.ShowDialog() != DialogResult.OK)
                {
                    viewF._waitform.Hide();

                    return;
                }
                // Checks are copied only after the dialog returns OK, so changes made before
                // confirming are included.
                for (int i = 0; i < ChCfgListView.Items.Count; i++)
                {
                    mlist[i].Checked = ChCfgListView.Items[i].Checked;
                }

                {
                    Main._FirstForm.m_instru.DisposeResource();
                    rManger.Clear();
                    rManger.ListModMeDataMain = _ListViewMeDataMain;
                    // Records the focused row, so ReFileNameToolStripMenuItem_Click can tell
                    // whether the file being renamed is the one on display.
                    rManger.SelectFileIndex = FileListView.FocusedItem.Index;
                    // Added after Clear, so rManger holds only this file's channels.
                    rManger.rAddMangeInfo(mDataMain, mlist);


                    rManger.TblReport = Bll.MeterCfg.BllPubOperate.Instance().getTblByViewMeDataMain(mDataMain, 1);


                    rManger.Label = Bll.MeterCfg.BllMeDataTag.Instance()
                       .GetSelectList(HIS_DB.ACCESS_DB_DEFCONN + mDataMain.ProPath + HIS_DB.METER_CONFIG_PATH
                   , 0, "", "MeDataMainId=" + rManger.GetMainID()[0], "");
                                     

                    if ((Main._Curve == null || Main._Curve.IsDisposed == true))
                    {
                        Main._Curve = new FrmCurve(Main,rManger, rManger.TblReport); ;
                    }

                    if ((Main._Data == null || Main._Data.IsDisposed == true))
                    {
                        Main._Data = new FrmData(Main,rManger, rManger.TblReport);
                    }

                    Main._Curve.Show(Main.DockPanelMain, DockState.Document);

                    Main._Data.DockHandler.CloseButton = false;
                    Main._Data.Show(Main.DockPanelMain, DockState.Document);

                    Main._Curve.Activate();
                    viewF._waitform.Hide();
                    #endregion
                }
            }
            catch
            {
                // viewF can be null when the failure happens before the dialog is created.
                if (viewF != null)
                {
                    viewF._waitform.Hide();
                }
                MessageBox.Show(m_Rm.GetString("MsgBreak"), m_Rm.GetString("MsgTip1"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void btnSerch_Click(object sender, EventArgs e)
        {
            SerchData();
        }

        /// <summary>
        /// Reruns the file query with the date range and the file-name filter from the search box,
        /// meter by meter in multi-meter mode.
        /// </summary>
        private void SerchData()
        {
            try
            {

                #region 分析窗口清空
                #region 如果分析窗口存在，则清空
                // An open curve window must be closed first; declining cancels the search and
                // leaves the lists unchanged.
                if (Main._Curve != null)
                {

                    if (MessageBox.Show(m_Rm.GetString("MsgFileMod2"), m_Rm.GetString("MsgTip1")
                       , MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        // -1 marks that no file is on display.
                        rManger.SelectFileIndex = -1;
                        Main._Curve.Dispose();
                        Main._Data.Dispose();
                        Main._Curve = null;
                        Main._Data = null;
                    }
                    else
                    {
                        return;
                    }
                }
                #endregion
                // All three lists are emptied before the filter is validated, so a refused filter
                // leaves them empty.
                ChCfgListView.Items.Clear();
                FileListView.Items.Clear();
                _ListViewMeDataMain.Clear();
                #endregion
                // Start and end are each joined from a date picker and a time picker, as in
                // btnSave_Click.
                DateTime mdate = DateTime.Parse(dtStartDate.Value.ToString("yyyy-MM-dd") + " " + dtStartTime.Value.ToString("HH:mm:ss"));
                DateTime mdate1 = DateTime.Parse(dtEndDate.Value.ToString("yyyy-MM-dd") + " " + dtEndTime.Value.ToString("HH:mm:ss"));
                System.Data.DataTable dt = null;
                //验证数据库名称
                if (HISCurrFun.IsNumAndEnCh(txtFile.Text.Trim()) == false)
                {
                    // Filter text that fails HISCurrFun.IsNumAndEnCh is refused before any query
                    // runs.
                    MessageBox.Show(m_Rm.GetString("MsgErroString"), m_Rm.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                #region 数据库包含计算条件
                // Unlike GetFileListView, the search selects no row afterwards, so the channel
                // list stays empty until a file is clicked.
                if (rList != null)
                {
                    #region 循环添加列
                    for (int a = 0; a < rList.Rows.Count; a++)
                    {
                        // Only meters whose configuration file exists are searched; each result
                        // keeps its rList index, so column 3 names the right meter.
                        if (System.IO.File.Exists(txtProLocation.Text +
                             "\\" + rList.Rows[a]["DBName"].ToString() + HIS_DB.METER_CONFIG_PATH))
                        {
                            dt = Bll.MeterCfg.BllMeDataMain.Instance()
                            .GetTblByDateAndState(HIS_DB.ACCESS_DB_DEFCONN + txtProLocation.Text + "\\" + rList.Rows[a]["DBName"].ToString() + HIS_DB.METER_CONFIG_PATH
                                , STATE.ENABLE, mdate, mdate1, txtFile.Text);
                            //初始化文件列表
                            InitFileListView(dt, a); 
                        }
                    }

                    #endregion

                }
                else
                {
                    #region 当前默认数据库查询实现
                    // In single-meter mode a missing configuration file stops the search with a
                    // message.
                    if (System.IO.File.Exists(txtProLocation.Text +
                        "\\" + txtRectName.Text.ToString() + HIS_DB.METER_CONFIG_PATH) == false)
                    {
                        MessageBox.Show(m_Rm.GetString("MsgBreak"), m_Rm.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    dt = Bll.MeterCfg.BllMeDataMain.Instance()
                       .GetTblByDateAndState(HIS_DB.ACCESS_DB_DEFCONN + txtProLocation.Text + "\\" + txtRectName.Text.ToString() + HIS_DB.METER_CONFIG_PATH
                           , STATE.ENABLE, mdate, mdate1, txtFile.Text);
                    #endregion

                    //初始化文件列表
                    InitFileListView(dt, -1);
                }


                #endregion
            }
            catch
            {
                MessageBox.Show(m_Rm.GetString("MsgBreak"), m_Rm.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

        }

        /// <summary>
        /// 全选通道
        /// </summary>
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            // Only the ListView checks change here; mlist picks them up when GetListData or
            // btnView_Click copies them.
            for (int i = 0; i < ChCfgListView.Items.Count; i++)
            {
                ChCfgListView.Items[i].Checked = true;
            }
        }

        /// <summary>
        /// 反选通道
        /// </summary>
        private void btnSelectOpposte_Click(object sender, EventArgs e)
        {
            // Flips every channel's check.
            for (int i = 0; i < ChCfgListView.Items.Count; i++)
            {
                if (ChCfgListView.Items[i].Checked == true)
                {
                    ChCfgListView.Items[i].Checked = false;
                }
                else
                {
                    ChCfgListView.Items[i].Checked = true;
                }
            }
        }
        /// <summary>
        /// 文件右键重命名
        /// </summary>
        private void ReFileNameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {

                if (FileListView.SelectedItems.Count > 0)
                {
                    // The record Id comes from the row's Name.
                    int id = int.Parse(FileListView.SelectedItems[0].Name.ToString());


                    #region 如果分析窗口存在，则清空
                    // Only renaming the row that rManger shows (SelectFileIndex) requires closing
                    // the analysis windows; other rows are renamed directly.
                    if (rManger.SelectFileIndex == FileListView.SelectedItems[0].Index)
                    {
                        if (Main._Curve != null)
                        {

                            if (MessageBox.Show(m_Rm.GetString("MsgFileMod"), m_Rm.GetString("MsgTip1")
                               , MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                            {
                                rManger.SelectFileIndex = -1;
                                Main._Curve.Dispose();
                                Main._Data.Dispose();
                                Main._Curve = null;
                                Main._Data = null;
                            }
                            else
                            {
                                return;
                            }
                        }
                    }
                    #endregion

                    // The dialog starts with the current name from column FileNameIndex (0).
                    FrmReNameFile mforname = new FrmReNameFile(FileListView.SelectedItems[0].SubItems[FileNameIndex].Text);
                    if (mforname.ShowDialog() == DialogResult.OK)
                    {
                        // The trimmed name is written to the record in the row's meter database;
                        // on success the whole list is reloaded, which reselects the last row.
                        if (Bll.MeterCfg.BllMeDataMain.Instance()
                           .UpdateFileName(HIS_DB.ACCESS_DB_DEFCONN
                            + txtProLocation.Text + "\\" +
                            FileListView.SelectedItems[0].SubItems[3].Text
                            + HIS_DB.METER_CONFIG_PATH, id, mforname.txtFileName.Text.Trim()))
                        {
                            //刷新列表
                            GetFileListView();
                        }
                    }
                }
            }
            catch
            {
                MessageBox.Show(m_Rm.GetString("MsgBreak"), m_Rm.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        #endregion
        #region 通道右键菜单
        /// <summary>
        /// 通道右键菜单重命名
        /// </summary>
        private void ReUserDefToolMenu_Click(object sender, EventArgs e)
        {
            // Also needs a selected row in FileListView, whose Tag prefix supplies the
            // configuration id and whose column 3 names the meter database.
            if (ChCfgListView.SelectedItems.Count > 0)
            {
                // The dialog is filled in advance from subitem CfgUserDefIndex of the selected
                // channel.
                FrmReNameFile mforname = new FrmReNameFile(ChCfgListView.SelectedItems[0].SubItems[CfgUserDefIndex].Text);
                if (mforname.ShowDialog() == DialogResult.OK)
                {
                    string mtemp = FileListView.SelectedItems[0].Tag.ToString();
                    int m_MCDcfgId = int.Parse(mtemp.Substring(0, mtemp.LastIndexOf(".")));
                    // The channel record Id comes from the Name set in FileListView_Click.
                    int id = int.Parse(ChCfgListView.SelectedItems[0].Name.ToString());
                    string path = HIS_DB.ACCESS_DB_DEFCONN
                        + txtProLocation.Text + "\\" +
                        FileListView.SelectedItems[0].SubItems[3].Text
                        + HIS_DB.METER_CONFIG_PATH;
                    if (Bll.MeterCfg.BllMeDataCfgDtl.Instance()
                           .UpdateFileName(path, id, m_MCDcfgId, mforname.txtFileName.Text.Trim()))
                    {
                        // Updates the cell, then FileListView_Click reloads every channel from the
                        // database, which also reapplies the default or curve-window checks.
                        ChCfgListView.SelectedItems[0].SubItems[CfgUserDefIndex].Text = mforname.txtFileName.Text.Trim();
                        FileListView_Click(null, null);

                    }
                }
            }
        }

       
        #endregion

        #region 右击菜单
        /// <summary>
        /// The channel menu is attached only while a channel row is selected.
        /// </summary>
        private void ChCfgListView_MouseUp(object sender, MouseEventArgs e)
        {
            if (((ListView)sender).SelectedItems.Count > 0)
            {
                ((ListView)sender).ContextMenuStrip = contextMenuStrip2;
            }
            else
            {
                ((ListView)sender).ContextMenuStrip = null;

            }

        }
        #endregion
        #region 上下移动选择列表 且自动更新参数列表

        private void FileListView_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyData includes modifier keys, so only plain Up or Down refreshes the list, loading
            // the row the key moved to.
            if (e.KeyData == Keys.Up || e.KeyData == Keys.Down)
            {
                FileListView_Click(null, null);
            }
        }


        #endregion

        #endregion

        /// <summary>
        /// Keeps focus on the view button whenever the form is activated, as the Load handler does.
        /// </summary>
        private void FrmSingleFileInfoMange_Activated(object sender, EventArgs e)
        {
            btnView.Focus();
        }

        /// <summary>
        /// 验证查询条件输入仪表字长度
        /// </summary>
        private void txtFile_Leave(object sender, EventArgs e)
        {
            //验证当前字长度
            if (txtFile.Text.Length > 30)
            {
                // Text longer than 30 characters is cut to its first 30 after the message is
                // shown.
                MessageBox.Show("输入框最大字符长度为30，请重新输入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtFile.Text = txtFile.Text.Substring(0, 30);
            }
        }
    }
}
#endregion
