/*
 * Lists recorded data files from one or more instrument databases under a project folder, shows
 * the channel configuration of the selected file, and lets the user queue checked channels into a
 * comparison list before opening the comparison window. GetFileListView builds one database
 * connection per instrument and fills FileListView through AddFileListView, which packs the ids
 * later steps need into each row's Name, Tag and ImageKey. FileListView_Click unpacks them,
 * records the file in m_ComPareInfo and fills ChCfgListView. InitCompareList, which is public and
 * takes a start time, turns each checked channel into a ModMeGroupDtl, appends it to
 * m_GroupDtlListTemp and adds a compare row whose Tag indexes a group in m_RectManger.ListMulRect
 * and whose ImageKey indexes m_GroupDtlListTemp. btnView_Click then regroups the rows into
 * ListMulRect through those two indices, clears the queue and opens FrmCompareInfo.
 */
using System;
using System.Collections.Generic;
using System.Text;
using WeifenLuo.WinFormsUI.Docking;
using System.Windows.Forms;
using System.Data;
using Model.DB;
using Model.DB.MeterCfg;
using Assistant;
using UIManage;
using ProManager;
using System.Resources;
using Bll;
using Bll.MeterCfg;
using ZedGraph;

namespace ObdaVik.WinForm.SolutionForms
{
    //存储对比信息
    public partial class FrmFileInfoMange:DockContent
    {
        /// <summary>
        /// Passed on to FrmCompareInfo when the comparison is opened.
        /// </summary>
        public MainForm m_Main = null;      //主窗体
        private string m_ConstrTemp = string.Empty;
        public DataTable m_TblTemp = null;
        /// <summary>
        /// Has a single "DBName" column. When it is non-null, GetFileListView queries every listed
        /// instrument database. When it is null, only the one named by m_RectName is queried.
        /// </summary>
        public DataTable m_TblMeterInfo = null;
        /// <summary>
        /// Filled by btnSave_Click and handed to FrmSaveQueryCondition.
        /// </summary>
        public ModQueryCondition m_ModQueryCondition = new ModQueryCondition();//查询条件 
        /// <summary>
        /// Replaced on every FileListView_Click. InitCompareList reads its RectPath to open the
        /// database, so a file must have been clicked before channels are added.
        /// </summary>
        public ModMeGroupDtl m_ComPareInfo = null;         //需要添加对比的信息
        public ViewMeDataMain m_ViewMeDataMain = null;    //查看历史数据
        public List<MulRect> m_MulRectList = new List<MulRect>();//叠加查看信息
        /// <summary>
        /// Owns ListMulRect, the comparison groups. Each compare row's Tag is an index into that
        /// list.
        /// </summary>
        public SingleRectManage m_RectManger = new SingleRectManage();//对比管理，对应查看模式中的单图型管理            

        public List<ModMeGroupDtl> m_GroupDtlList = new List<ModMeGroupDtl>();//对比组详细列表
        /// <summary>
        /// ResourceManager for this form's type. All captions, column headers and message texts are
        /// looked up through it.
        /// </summary>
        private ResourceManager m_R = null;//资源管理     
        //增加项目目录地址和仪表方案名称
        private string m_ProPath = string.Empty;
        private string m_RectName = string.Empty;
        public ModQueryCondition ModQueryCondition = new ModQueryCondition();
        /// <summary>
        /// Channel details in the order they were queued. A compare row's ImageKey holds its index
        /// here, so entries must not be reordered or removed while rows still point at them.
        /// </summary>
        public List<ModMeGroupDtl> m_GroupDtlListTemp = new List<ModMeGroupDtl>();

        private FrmCompareInfo compareInfo = null;
        /// <summary>
        /// Single-instrument constructor. InitializeComponent must run before LoadResource, because
        /// LoadResource overwrites control texts. m_ProPath must be set before Init2, because Init2
        /// builds the database path from it.
        /// </summary>
        public FrmFileInfoMange(MainForm MainTemp, string ProNamePath, string Constr, string RectName)
        {
            InitializeComponent();
            // Must exist before LoadResource and before any header method runs, since all of them
            // read strings from it.
            m_R = new ResourceManager(typeof(FrmFileInfoMange));
            LoadResource();  
            m_Main = MainTemp;
            m_ProPath = ProNamePath;
            Init2(Constr, RectName);//初始化代表指定仪表
            // Closing only hides the dock content, so this instance and its queued comparison
            // lists survive. The user cannot undock it, and it may only sit in the document area.
            this.HideOnClose = true;
            this.DockHandler.AllowEndUserDocking = false;
            this.DockHandler.HideOnClose = true;
            this.DockHandler.CloseButton=false;
            this.DockAreas = DockAreas.Document;
        }

        /// <summary>
        /// Does not touch m_TblMeterInfo. GetFileListView takes the single-instrument path only if
        /// that table is already null.
        /// </summary>
        public void Init2(string Constr, string RectName)
        {          
            m_RectName = RectName;//当前选中的仪表方案
            InitText();
            btnSave.Enabled = true;
            GetListViewHeader();//配置文件列表
            GetCfgListViewHead();//配置通道列表
            GetCompareListHead();//添加对比通道列表
            // Lists every enabled file without filtering. The two DateTime.Now values are ignored
            // when bSchByInfo is false, because only the filtered query receives them.
            GetFileListView(STATE.ENABLE,false,DateTime.Now,DateTime.Now,string.Empty);
        }

        /// <summary>
        /// Multi-instrument constructor. TblRectName must carry a "DBName" column with one row per
        /// instrument database.
        /// </summary>
        public FrmFileInfoMange(MainForm MainTemp, string ProNamePath,DataTable TblRectName)
        {
            InitializeComponent();
            m_R = new ResourceManager(typeof(FrmFileInfoMange));
            LoadResource();       
            btnSave.Enabled = true;
            m_Main = MainTemp;
            m_ProPath = ProNamePath;
            Init(TblRectName);//初始化代表所有仪表
            this.HideOnClose = true;
            this.DockHandler.AllowEndUserDocking = false;
            this.DockHandler.HideOnClose = true;
            this.DockHandler.CloseButton=false;
            this.DockAreas = DockAreas.Document;
        }

        /// <summary>
        /// Setting m_TblMeterInfo switches GetFileListView to the multi-instrument loop. The
        /// channel list is cleared because no file is selected yet.
        /// </summary>
        public void Init(DataTable TblRectName)
        {
            m_TblMeterInfo = TblRectName;//记录的上个方案名称
            InitTextByRect();
            GetListViewHeader();//配置文件列表
            GetCfgListViewHead();//配置通道列表 
            GetCompareListHead();//添加对比通道列表
            GetFileListView(STATE.ENABLE,false,DateTime.Now,DateTime.Now,string.Empty);
            ChCfgListView.Items.Clear();
        }

        #region 初始化仪表和项目地址和条件查询        
        protected void InitText()
        {
            txtRectName.Text = m_RectName;
            // Shows only the last path segment. For example, "Projects\\Line1" gives "Line1". With
            // no backslash, LastIndexOf returns -1 and Substring(0) shows the whole string.
            txtProLocation.Text = m_ProPath.Substring(m_ProPath.LastIndexOf("\\")+1);
        }

        protected void InitTextByRect()
        {         
            // Shows the instrument names joined by single spaces, for example rows "A" and "B"
            // give "A B". A saved query later splits this space-separated text back into a table.
            txtRectName.Text = GetRectList(m_TblMeterInfo); 
            txtProLocation.Text = m_ProPath.Substring(m_ProPath.LastIndexOf("\\") + 1);
        }
        #endregion
        //ListView搜索
        public FrmFileInfoMange(ModQueryCondition m_Tep, Querycondition frm)
        {
            InitializeComponent();
            // Hides the query dialog that opened this form before the form builds itself.
            frm.Hide();
            m_R = new ResourceManager(typeof(FrmFileInfoMange));
            LoadResource();          
            btnSave.Enabled = true;
            // A space in the saved instrument text marks a multi-instrument query, so the table is
            // rebuilt from it. Otherwise m_TblMeterInfo stays null and the single-instrument path
            // is used.
            if(m_Tep.CurrentRect.Contains(" "))
            {
              m_TblMeterInfo = GetDataTable(m_Tep.CurrentRect);
            }
            
            txtRectName.Text = m_Tep.CurrentRect;
            txtProLocation.Text = m_Tep.CurrentProLocation;
            // Each pair of pickers gets the same saved value, because searches later combine the
            // date part of one picker with the time part of the other.
            dtEndDate.Value = Convert.ToDateTime(m_Tep.CurrentEndTime);
            dtEndTime.Value = Convert.ToDateTime(m_Tep.CurrentEndTime);
            dtStartDate.Value = Convert.ToDateTime(m_Tep.CurrentStartTime);
            dtStartTime.Value = Convert.ToDateTime(m_Tep.CurrentStartTime);
            txtFile.Text = m_Tep.CurrentText;
            // Only the file list header is built here. The channel and compare headers are built
            // later by FileListView_Click and AddComPareList.
            GetListViewHeader();//配置文件列表
            // An empty instrument name means no search. m_ProPath and m_RectName are set only in
            // this branch, right before btnSerch_Click needs them to build database paths.
            if (m_Tep.CurrentRect != "")
            {
                m_ProPath = m_Tep.CurrentProLocation;
                m_RectName = m_Tep.CurrentRect;
                btnSerch_Click(null, null);  
            }
            this.HideOnClose = true;
            this.DockHandler.AllowEndUserDocking = false;
            this.DockHandler.HideOnClose = true;
            this.DockHandler.CloseButton = false;
            this.DockAreas = DockAreas.Document;
        }

        #region 条件查询修改
        /// <summary>
        /// This applies a saved query to an open form. The instrument list is rebuilt for
        /// multi-instrument text and cleared otherwise, and the search runs only for a non-empty instrument name.
        /// </summary>
        public void WriteQuery(ModQueryCondition m_Tep)
        {
            if (m_Tep.CurrentRect.Contains(" "))
            {
                m_TblMeterInfo = GetDataTable(m_Tep.CurrentRect);
            }
            else
            {
                m_TblMeterInfo = null;
            }
            // The date pickers and the two read-only text boxes are left as they are, so the
            // search runs with the dates already shown.
            txtFile.Text = m_Tep.CurrentText;
            if (m_Tep.CurrentRect != "")
            {
                m_ProPath = m_Tep.CurrentProLocation;
                m_RectName = m_Tep.CurrentRect;
                btnSerch_Click(null, null);
            }
        }
        #endregion
        //资源加载
        public void LoadResource()
        { 
            // Every key here replaces a designer text. It must therefore run after
            // InitializeComponent, or the designer would overwrite these values.
            this.Text=m_R.GetString("FileInfoMange");
            GroupFileName.Text=m_R.GetString("groupFileInfo");
            lbProPath.Text=m_R.GetString("lbProPath");
            lbRecName.Text=m_R.GetString("lbRecName");
            GroupFile.Text = m_R.GetString("GroupFile");
            GroupQuery.Text = m_R.GetString("GroupQuery");
            lbFileStr.Text=m_R.GetString("lbStartTime");
            lbFileEnd.Text=m_R.GetString("lbEndTime");
            lbFileName.Text=m_R.GetString("lbFileName");
            btnSerch.Text = m_R.GetString("btnSerch");
            btnSave.Text = m_R.GetString("btnSave");
            GroupChInfo.Text = m_R.GetString("GroupChInfo");
            groupComPareInfo.Text = m_R.GetString("groupComPareInfo");
            btnView.Text = m_R.GetString("btnView");
            删除ToolStripMenuItem.Text = m_R.GetString("删除ToolStripMenuItem");
            toolStripMenuItemDel.Text = m_R.GetString("toolStripMenuItemDel");
            
        }

        #region 获取Tbl
        /// <summary>
        /// 获取Table
        /// </summary>
        /// <param name="RectStr">数据集</param>
        /// <returns></returns>
        public DataTable GetDataTable(string RectStr)
        {
            // RemoveEmptyEntries stops repeated spaces from producing empty names. For example, "A
            // B" yields two rows. An empty string yields a table with no rows.
            string[] browseInfo = RectStr.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            DataTable dtTable = new DataTable();           
            // The column must be named "DBName", because GetFileListView and GetRectList read rows
            // by that name.
            dtTable.Columns.Add("DBName", typeof(string));
            for (int i = 0; i < browseInfo.Length; i++)
            {
                DataRow dr = dtTable.NewRow();
                dr["DBName"] = browseInfo[i];
                dtTable.Rows.Add(dr);
            }
            return dtTable;
        }        
        #endregion

        #region 对比Header数据
        /// <summary>
        /// 对比Header数据
        /// </summary>
        public void GetCompareListHead()
        {
            // Clears the columns first, so the repeated call from every AddComPareList does not
            // stack duplicate headers.
            CompareListView.Columns.Clear();
            CompareListView.Columns.Add(m_R.GetString("ListRecName"), 80, HorizontalAlignment.Center);
            CompareListView.Columns.Add(m_R.GetString("ListFileName"), 80, HorizontalAlignment.Center);            
            CompareListView.Columns.Add(m_R.GetString("ListChNameNO"), 80, HorizontalAlignment.Center);
            CompareListView.Columns.Add(m_R.GetString("ListStartTime"), 120, HorizontalAlignment.Center);
            CompareListView.Columns.Add(m_R.GetString("ListRecPath"), 100, HorizontalAlignment.Center);
        }
        #endregion

        #region 向对比通道列表添加
        /// <summary>
        /// 向对比通道列表添加
        /// </summary>
        /// <param name="meGroupDtl"></param>
        /// <param name="MainIndex">在主查看列表中的序号</param>
        public void AddComPareList(ModMeGroupDtl meGroupDtl,int MainIndex)
        {            
            // The header is rebuilt on every add. This only resets the columns and keeps existing
            // rows.
            GetCompareListHead();//对比列表Header
            string[] strTemp;
            // Six values are built against five columns, so the Id in slot 5 is stored as a
            // subitem but has no visible column.
            strTemp = new string[6];            
            strTemp[0] = meGroupDtl.RecName;             
            strTemp[1] = meGroupDtl.FileName;             
            strTemp[2] = meGroupDtl.HisChlNum.ToString();            
            strTemp[3] =meGroupDtl.StartTime.ToString();
            strTemp[4] = meGroupDtl.RectPath;
            strTemp[5] = meGroupDtl.Id.ToString();
            ListViewItem lvItem = new ListViewItem(strTemp, 0);
            // Holds the index of this channel's group in m_RectManger.ListMulRect, which
            // OrgMulChInfos uses to route the channel.
            lvItem.Tag = MainIndex;
            // Assumes the caller has just appended meGroupDtl to m_GroupDtlListTemp, so Count-1 is
            // its index. For example, with three entries the key is "2". OrgMulChInfos parses this
            // key back to an index.
            lvItem.ImageKey = (m_GroupDtlListTemp.Count-1).ToString();
            CompareListView.Items.Add(lvItem);
        }
        #endregion

        #region 通道配置列表Header数据
        /// <summary>
        /// 通道配置列表Header数据
        /// </summary>
        public void GetCfgListViewHead()
        {
            // Seven visible columns. FileListView_Click appends three more subitems (color,
            // decimals, sample count) at positions 7 to 9, which InitCompareList reads without a
            // column.
            ChCfgListView.Columns.Clear();
            ChCfgListView.Columns.Add(m_R.GetString("ListChNo"), 80, HorizontalAlignment.Center);
            ChCfgListView.Columns.Add(m_R.GetString("ListChTag"), 50, HorizontalAlignment.Center);
            ChCfgListView.Columns.Add(m_R.GetString("ListUnit"), 80, HorizontalAlignment.Center);
            ChCfgListView.Columns.Add(m_R.GetString("ListHigh"), 50, HorizontalAlignment.Center);
            ChCfgListView.Columns.Add(m_R.GetString("ListLow"), 50, HorizontalAlignment.Center);
            ChCfgListView.Columns.Add(m_R.GetString("ListDesc"), 100, HorizontalAlignment.Center);
            ChCfgListView.Columns.Add(m_R.GetString("ListUserDef"), 80, HorizontalAlignment.Center);
        }
        #endregion

        #region 配置文件列表Header
        /// <summary>
        /// 配置文件列表Header
        /// </summary>
        public void GetListViewHeader()
        {
            // Five fixed widths add up to 120+150+150+80+120 = 620. The last column takes the rest
            // of the current width, for example 956 - 620 = 336.
            FileListView.Columns.Clear();
            FileListView.Columns.Add(m_R.GetString("ListFileName"), 120, HorizontalAlignment.Center);
            FileListView.Columns.Add(m_R.GetString("ListStartTime"), 150, HorizontalAlignment.Center);
            FileListView.Columns.Add(m_R.GetString("ListEndTime"), 150, HorizontalAlignment.Center);
            FileListView.Columns.Add(m_R.GetString("ListRec"), 80, HorizontalAlignment.Center);
            FileListView.Columns.Add(m_R.GetString("ListGetFileType"), 120, HorizontalAlignment.Center);
            FileListView.Columns.Add(m_R.GetString("ListTable"), FileListView.Width - 620, HorizontalAlignment.Center);
        }
        #endregion       

        #region 查询文件列表
        /// <summary> 
        /// 查询文件列表
        /// </summary>
        ///<param name="state">文件列表状态</param>
        ///<param name="bSchByInfo">是否按条件搜索</param>
        ///<param name="beginTime">开始时间</param>
        ///<param name="endTime">结束时间</param>
        ///<param name="condition">搜索条件</param>
        public void GetFileListView(int state,bool bSchByInfo,DateTime beginTime,DateTime endTime,string condition)
        {
            // Any exception from the data layer shows the generic message. Rows added before the
            // failure stay in the list, since it is cleared only at the start.
            try
            {
                FileListView.Items.Clear();
                DataTable dtTemp = null;
                string strDBConnection = string.Empty;//当前方案的数据库地址
                if (m_TblMeterInfo!=null)//查询所有仪表
                {
                    foreach(DataRow rowInfo in m_TblMeterInfo.Rows)
                    {
                       // Each instrument has its own database, reached as ACCESS_DB_DEFCONN +
                       // project path + "\\" + DBName + METER_CONFIG_PATH.
                       strDBConnection= Model.DB.HIS_DB.ACCESS_DB_DEFCONN+ m_ProPath+"\\"+rowInfo["DBName"]+Model.DB.HIS_DB.METER_CONFIG_PATH;
                       // With bSchByInfo true, the date range and name condition filter the files.
                       // Otherwise only the state filter applies.
                       if (bSchByInfo)
                       {
                           dtTemp = BllMeDataMain.Instance().GetTblByDateAndState(strDBConnection, state, beginTime, endTime, condition);                          
                       }
                       else
                       {                            
                           dtTemp = BllMeDataMain.Instance().GetTblByState(strDBConnection,state);                          
                       }
                       // Each row is labelled with its own database name, so later delete and
                       // compare actions open the right database.
                       foreach (DataRow dr in dtTemp.Rows)
                       {
                           AddFileListView(dr,rowInfo["DBName"].ToString());
                       }
                    }
                }
                else//查询单个仪表
                {
                    // Same path layout as the loop above, with m_RectName as the only instrument.
                    strDBConnection = Model.DB.HIS_DB.ACCESS_DB_DEFCONN + m_ProPath+"\\"+m_RectName +Model.DB.HIS_DB.METER_CONFIG_PATH;
                    if (bSchByInfo)
                    {
                       dtTemp = BllMeDataMain.Instance().GetTblByDateAndState(strDBConnection,state, beginTime, endTime, condition);
                       
                    }
                    else
                    {
                        dtTemp = BllMeDataMain.Instance().GetTblByState(strDBConnection,state);
                       
                    }
                    foreach (DataRow dr in dtTemp.Rows)
                    {
                        AddFileListView(dr, m_RectName); 
                    }
                }
            }
            catch 
            {
                MessageBox.Show(m_R.GetString("MsgBreak"), m_R.GetString("MsgTip"),
                MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion        

        #region List控件添加文件记录信息
        /// <summary>
        /// List控件添加文件记录信息
        /// </summary>
        /// <param name="dr"></param>
        protected void AddFileListView(DataRow dr,string strDBName)
        {
            // Slot 4 is filled only for FileGetTypeId 0, 1 or 2, and slot 6 is never filled. Any
            // other type id leaves slot 4 null.
            string[] strTemp;
            strTemp = new string[7];
            strTemp[0] = dr["RecordName"].ToString();//文件名称            
            // Formatted as "yyyy-MM-dd HH:mm:ss". FileListView_Click and btnAdd_Click parse this
            // display text back into DateTime values.
            strTemp[1] = Convert.ToDateTime(dr["AllBeginTime"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");//开始时间
            strTemp[2] = Convert.ToDateTime(dr["AllEndTime"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");//结束时间            
            strTemp[3] = strDBName;//方案            
            
            if (dr["FileGetTypeId"].ToString() == "0")//获取方式
            {
                strTemp[4] = m_R.GetString("FileImport");
            }
            if (dr["FileGetTypeId"].ToString() == "1")
            {
                strTemp[4] = m_R.GetString("GetByHis");
            }
            if (dr["FileGetTypeId"].ToString() == "2")
            {
                strTemp[4] = m_R.GetString("GetByReal");
            }            
            strTemp[5] = dr["TableName"].ToString();//当前Table中文件缓存
            ListViewItem lvItem = new ListViewItem(strTemp, 0);
            // Holds the instrument database name. InitCompareList builds the record path from it.
            lvItem.Name= strDBName;//gt:数据库名称            
            // Packs two numbers into one string, for example "12.8" for MeDataCfgMainId 12 and
            // ReadChlNum 8. FileListView_Click splits this at the last dot.
            lvItem.Tag = dr["MeDataCfgMainId"].ToString()+"."+dr["ReadChlNum"].ToString();//通道信息
            // Holds the file's main Id. It is parsed back by the delete menu and by
            // InitCompareList.
            lvItem.ImageKey = dr["Id"].ToString();//文件MainId信息
            FileListView.Items.Add(lvItem);
        }
        #endregion

        #region 点击查看对应的通道信息
        /// <summary>
        /// 点击查看对应的通道信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FileListView_Click(object sender, EventArgs e)
        {
            // Also called from FileListView_KeyUp with null arguments, so it reads only the
            // current selection and never sender or e.
            try
            {
                GetCfgListViewHead();//通道配置列表Header数据  
                ChCfgListView.Items.Clear();
                int MainId;
                int ReadChlNum;
                if (FileListView.SelectedItems.Count > 0)
                {
                    // The part before the last dot of the Tag is MainId and the part after is
                    // ReadChlNum. For example, "12.8" gives 12 and 8. A Tag without a dot throws
                    // and ends up in the catch.
                    MainId = int.Parse(FileListView.SelectedItems[0].Tag.ToString().Substring(0, FileListView.SelectedItems[0].Tag.ToString().LastIndexOf(".")));
                    ReadChlNum = int.Parse(FileListView.SelectedItems[0].Tag.ToString().Substring(FileListView.SelectedItems[0].Tag.ToString().LastIndexOf(".") + 1));                    
                    // Records the selected file so that InitCompareList can later reach its
                    // database through RectPath. That path comes from the instrument column,
                    // SubItems[3].
                    m_ComPareInfo = new ModMeGroupDtl();                                    
                    m_ComPareInfo.RecName = FileListView.SelectedItems[0].SubItems[3].Text;
                    m_ComPareInfo.FileName = FileListView.SelectedItems[0].SubItems[0].Text;                    
                    m_ComPareInfo.StartTime = Convert.ToDateTime(FileListView.SelectedItems[0].SubItems[1].Text);                    
                    m_ComPareInfo.RectPath = m_ProPath + "\\" + m_ComPareInfo.RecName;
                    m_ComPareInfo.FileID = MainId;                    
                    // Loads this file's channel configuration. An empty result returns with the
                    // channel list already cleared.
                    DataTable dtTemp = BllMeDataMain.Instance().GetFileCfg(Model.DB.HIS_DB.ACCESS_DB_DEFCONN + m_ComPareInfo.RectPath + Model.DB.HIS_DB.METER_CONFIG_PATH, MainId,ReadChlNum);
                    if (dtTemp.Rows.Count == 0)
                    {
                        return;
                    }
                    string[] strTemp;
                    strTemp = new string[7];
                    foreach (DataRow dr in dtTemp.Rows)
                    {                      
                        strTemp[0] = dr["HisChlNum"].ToString();
                        strTemp[1] = dr["Tag"].ToString();
                        strTemp[2] = dr["Unit"].ToString();
                        // The range is shown with the channel's own decimals. For example,
                        // ChlRangeH "100" with Decimals "2" formats with "F2" to "100.00".
                        // InitCompareList parses this text back with double.Parse.
                        strTemp[3] = double.Parse(dr["ChlRangeH"].ToString()).ToString("F" + dr["Decimals"].ToString());
                        strTemp[4] = double.Parse(dr["ChlRangeL"].ToString()).ToString("F" + dr["Decimals"].ToString());
                        strTemp[5] = dr["ChlDesc"].ToString();                        
                        strTemp[6] = dr["ChlUserInfo"].ToString();
                        ListViewItem lvItem = new ListViewItem(strTemp, 0);
                        // These three subitems fall beyond the seven columns, so they are hidden.
                        // InitCompareList reads them at indices 7, 8 and 9.
                        lvItem.SubItems.Add(dr["ChlColor"].ToString());
                        lvItem.SubItems.Add(dr["Decimals"].ToString());
                        lvItem.SubItems.Add(dr["AISample"].ToString());//采样次数
                        // The row's Name carries the channel Id, its Tag the configuration main
                        // id, and its ImageKey the file main Id copied from the file row.
                        lvItem.Name = dr["Id"].ToString();
                        lvItem.Tag = FileListView.SelectedItems[0].Tag.ToString().Substring(0, FileListView.SelectedItems[0].Tag.ToString().LastIndexOf("."));
                        lvItem.ImageKey = FileListView.SelectedItems[0].ImageKey.ToString();  
                        ChCfgListView.Items.Add(lvItem);                                               
                    }                                        
                }
            }
            catch
            {
                MessageBox.Show(m_R.GetString("MsgBreak"), m_R.GetString("MsgTip"),
                MessageBoxButtons.OK, MessageBoxIcon.Information);
            }           
        }
        #endregion

        #region dtTable查找任意数据列表
        /// <summary>
        /// dtTable查找任意数据列表
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public string GetRectList(DataTable dt)
        {            
            // Joins the DBName values with single spaces and no trailing space. An empty table
            // gives an empty string.
            string strTemp = string.Empty;
            if(dt.Rows.Count>0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    strTemp += dt.Rows[i]["DBName"].ToString() + (i == dt.Rows.Count - 1 ? "" : " ");
                }
            }          
            return strTemp;
        }
        #endregion

        #region 事件部分       
        //未选中文件时清空通道列表
        private void FileListView_MouseUp(object sender, MouseEventArgs e)
        {
            // A mouse-up that leaves no file selected, such as a click on empty space, clears the
            // channel list so it never shows channels of an unselected file.
            if (((ListView)sender).SelectedItems.Count > 0)
            {
                
            }
            else
            {
                ChCfgListView.Items.Clear();
            }
        }

        //条件查询，保存当前搜索条件
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Builds the start time from the start date picker's day plus the start time picker's
            // clock time, for example that day at 08:30:00. The end time is built the same way.
            DateTime stratTemp = DateTime.Parse(dtStartDate.Value.ToString("yyyy-MM-dd") + " " + dtStartTime.Value.ToString("HH:mm:ss"));
            DateTime endTemp=DateTime.Parse(dtEndDate.Value.ToString("yyyy-MM-dd")+" "+dtEndTime.Value.ToString("HH:mm:ss"));
            m_ModQueryCondition.CurrentText = txtFile.Text;
            // Stored with the current culture's DateTime.ToString. The saved-query constructor
            // reads it back with Convert.ToDateTime.
            m_ModQueryCondition.CurrentStartTime = stratTemp.ToString();
            m_ModQueryCondition.CurrentEndTime = endTemp.ToString();          
            m_ModQueryCondition.CurrentProLocation = m_ProPath;
            // Takes the displayed instrument text, which is space-joined in multi-instrument mode.
            // That lets a reloaded query tell the two modes apart.
            m_ModQueryCondition.CurrentRect = txtRectName.Text;
            // A _ShowModel of 0 stores form 0. Any other value stores form 1.
            if (Globle._ShowModel == 0)//文件信息
            {
                m_ModQueryCondition.CurrentForms = 0;
            }
            else//数据查看
            {
                m_ModQueryCondition.CurrentForms = 1;
            }
            FrmSaveQueryCondition frm = new FrmSaveQueryCondition(m_ModQueryCondition);
            frm.ShowDialog();
        }

        //ListView文件搜索
        private void btnSerch_Click(object sender, EventArgs e)
        {
            // Both lists are cleared before validation, so a rejected search leaves them empty.
            ChCfgListView.Items.Clear();
            FileListView.Items.Clear();                                   
            // The trimmed name filter must pass HISCurrFun.IsNumAndEnCh, or the search stops with
            // a message.
            if (!HISCurrFun.IsNumAndEnCh(txtFile.Text.Trim()))
            {
                MessageBox.Show(m_R.GetString("MsgErroString"), m_R.GetString("MsgTip"),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }           
            DateTime strStartTime = DateTime.Parse(dtStartDate.Value.ToString("yyyy-MM-dd")+" "+dtStartTime.Value.ToString("HH:mm:ss"));
            DateTime strEndTime = DateTime.Parse(dtEndDate.Value.ToString("yyyy-MM-dd")+" "+dtEndTime.Value.ToString("HH:mm:ss"));                       
            // Only an end time earlier than the start time is rejected. Equal times are allowed.
            if (strEndTime<strStartTime)
            {
                MessageBox.Show(m_R.GetString("MsgInfo"), m_R.GetString("MsgTip"),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }               
            // Searches only enabled files, using the combined date-time range and the trimmed
            // name.
            GetFileListView(STATE.ENABLE,true,strStartTime,strEndTime,txtFile.Text.Trim());
        }

        //添加对比信息,选中需要添加的文件和通过选择通道添加对比信息
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Stops here unless the checked channel count is within the limits that
                // CheckChanAdd enforces.
                if(!CheckChanAdd())
                {
                    return;
                }
                // If MainForm.boolViewMulCurve is set, all existing groups in m_RectManger are
                // dropped and the flag is reset before a new group is started.
                if (MainForm.boolViewMulCurve)//当前如果是叠加模式
                {
                    m_RectManger.ListMulRect.Clear();  //不讲主界面中查看的对比通道信息给干掉              
                    MainForm.boolViewMulCurve = false;//叠加组为空
                }
                //选中时间时间点
                string StartTimeInfo = FileListView.SelectedItems[0].SubItems[1].Text;
                // Reads the selected file's start and end display texts. If no file is selected,
                // SelectedItems[0] throws and the catch shows the generic message.
                string EndTimeInfo = FileListView.SelectedItems[0].SubItems[2].Text;
                // The modal dialog receives this form, the file's start as a DateTime, and both
                // time texts.
                StartTimeSetting StartTime = new StartTimeSetting(this, Convert.ToDateTime(FileListView.SelectedItems[0].SubItems[1].Text),
                    StartTimeInfo, EndTimeInfo);
                StartTime.ShowDialog();
            }
            catch
            {
                MessageBox.Show(m_R.GetString("MsgBreak"), m_R.GetString("MsgTip"),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #region 添加判断条件
        /// <summary>
        /// Rejects an empty check, more than DEF_VALUE.MAX_CURVE_COUNT checked channels, or a total
        /// of checked plus queued channels above that limit. For example, 3 queued rows plus 2
        /// checked pass only if 5 does not exceed the limit.
        /// </summary>
        protected bool CheckChanAdd()
        {
            if (ChCfgListView.CheckedItems.Count == 0)
            {
                MessageBox.Show(m_R.GetString("MsgViewChl"), m_R.GetString("MsgTip"),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            if (ChCfgListView.CheckedItems.Count > DEF_VALUE.MAX_CURVE_COUNT)
            {
                MessageBox.Show(m_R.GetString("MsgViewMaxCount"), m_R.GetString("MsgTip"),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            if (ChCfgListView.CheckedItems.Count + CompareListView.Items.Count > DEF_VALUE.MAX_CURVE_COUNT)
            {
                MessageBox.Show(m_R.GetString("MsgViewChlMaxCount"), m_R.GetString("MsgTip"),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            return true;
        }
        #endregion

        #region 初始化对比组

            /// <summary>
            /// 初始化对比组
            /// </summary>
            /// <param name="StartTime">开始时间</param>
        public void InitCompareList(DateTime StartTime)
        {
            try
            {
                ViewMeDataMain viewMeDataMain = new ViewMeDataMain();
                List<ModMeGroupDtl> modMeGroupDtlTemp = new List<ModMeGroupDtl>();
                // The new group's tag is later passed to AddComPareList as Tag-1 and used by
                // OrgMulChInfos as an index into ListMulRect. Tag n must therefore match the n-th
                // group once AddMulRectInfo below has added it.
                viewMeDataMain.Tag = m_RectManger.CreateMulRectTag();//当前图形名称                    
                // Uses the file main Id stored in the selected row's ImageKey by AddFileListView.
                viewMeDataMain.Id = int.Parse(FileListView.SelectedItems[0].ImageKey.ToString());
                viewMeDataMain.SchBeginTime = StartTime;
                viewMeDataMain.ProPath= m_ProPath;
                viewMeDataMain.RecordName = FileListView.SelectedItems[0].SubItems[0].Text;                
                viewMeDataMain.RectPath = m_ProPath + "\\" + FileListView.SelectedItems[0].Name; 
                viewMeDataMain.RecName = FileListView.SelectedItems[0].SubItems[3].Text;                
                // Opens the database through m_ComPareInfo, set by the last FileListView_Click.
                // Its RectPath names the same instrument as the row's Name, since AddFileListView
                // stored the same strDBName in both.
                string strDBNameTemp = Model.DB.HIS_DB.ACCESS_DB_DEFCONN + m_ComPareInfo.RectPath + Model.DB.HIS_DB.METER_CONFIG_PATH;                    
                // On failure the method returns before any channel is queued or any group is
                // added.
                if (!BllMeDataMain.Instance().GetViewMeDataMainById(strDBNameTemp, viewMeDataMain))//读取历史数据的所有通道信息
                {
                    MessageBox.Show(m_R.GetString("MsgBreak"), m_R.GetString("MsgTip"),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }   
                ModMeGroupDtl modMeGroupDtl = null;
                // Rebuilds each checked channel from its row texts, including the hidden subitems
                // 7 to 9. Any parse failure ends the whole loop in the catch.
                for (int i = 0; i < ChCfgListView.CheckedItems.Count; i++)
                {                        
                    modMeGroupDtl = new ModMeGroupDtl();
                    modMeGroupDtl.Id = int.Parse(ChCfgListView.CheckedItems[i].Name.ToString());
                    // Parsed as Int16 and then widened, so a channel number outside the short
                    // range throws.
                    modMeGroupDtl.HisChlNum =(int)Int16.Parse(ChCfgListView.CheckedItems[i].SubItems[0].Text);                                            
                    modMeGroupDtl.Tag = ChCfgListView.CheckedItems[i].SubItems[1].Text;
                    modMeGroupDtl.Unit = ChCfgListView.CheckedItems[i].SubItems[2].Text;
                    modMeGroupDtl.ChlRangeH = double.Parse(ChCfgListView.CheckedItems[i].SubItems[3].Text);
                    modMeGroupDtl.ChlRangeL = double.Parse(ChCfgListView.CheckedItems[i].SubItems[4].Text);
                    modMeGroupDtl.ChlDesc = ChCfgListView.CheckedItems[i].SubItems[5].Text;                        
                    modMeGroupDtl.ChlUserInfo = ChCfgListView.CheckedItems[i].SubItems[6].Text;
                    modMeGroupDtl.ChlColor = ChCfgListView.CheckedItems[i].SubItems[7].Text;
                    modMeGroupDtl.Decimals = (int)Int16.Parse(ChCfgListView.CheckedItems[i].SubItems[8].Text);
                    modMeGroupDtl.AISample = int.Parse(ChCfgListView.CheckedItems[i].SubItems[9].Text);;
                    modMeGroupDtl.RectPath=m_ProPath+"\\"+FileListView.SelectedItems[0].Name; 
                    modMeGroupDtl.RecName = viewMeDataMain.RecName;//仪表名称
                    modMeGroupDtl.FileName = viewMeDataMain.RecordName;
                    modMeGroupDtl.StartTime = viewMeDataMain.SchBeginTime;
                    // Must be appended before AddComPareList, which derives the row's ImageKey
                    // from Count-1 of this list.
                    m_GroupDtlListTemp.Add(modMeGroupDtl);
                    AddComPareList(modMeGroupDtl, viewMeDataMain.Tag-1);//添加到对比列表
                }
                // The group is registered after the loop. Its channel details are attached later
                // by OrgMulChInfos in btnView_Click.
                m_RectManger.AddMulRectInfo(viewMeDataMain, modMeGroupDtlTemp);                                                                                                                 
            }
            catch
            {
                MessageBox.Show(m_R.GetString("MsgBreak"), m_R.GetString("MsgTip"),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //删除当前仪表方案下选中的记录文件，不会删除配置文件(数据查看)
        private void 删除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The file is not removed from the database. Only its state is set to STATE.DELETE,
            // and the rows and the other two lists are cleared only if that update succeeds.
            if (FileListView.SelectedItems.Count > 0)
            {
                int MainId = int.Parse(FileListView.SelectedItems[0].ImageKey.ToString());
                // The database is chosen by the instrument column of the selected row, so deletion
                // also works in multi-instrument mode.
                if (BllMeDataMain.Instance().UpdateState(Model.DB.HIS_DB.ACCESS_DB_DEFCONN+
                    m_ProPath+"\\"+ FileListView.SelectedItems[0].SubItems[3].Text+ Model.DB.HIS_DB.METER_CONFIG_PATH, MainId, STATE.DELETE))//更改为状态为删除
                {
                    FileListView.SelectedItems[0].Remove();
                    ChCfgListView.Items.Clear();
                    CompareListView.Items.Clear();
                }                
            }
        }

        #region 点击某项
        //点击某项
        private void CompareListView_MouseUp(object sender, MouseEventArgs e)
        {
            // The context menu is attached only while a row is selected, so right-clicking empty
            // space shows no menu.
            if (((ListView)sender).SelectedItems.Count > 0)
            {
                ((ListView)sender).ContextMenuStrip = contextMenuStrip2;
            }
            else
            {
                ((ListView)sender).ContextMenuStrip = null;
            }
        }

        //删除对比中当前选中的记录文件
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Removes only the row. Its entry in m_GroupDtlListTemp stays, so the remaining rows'
            // ImageKey indices still point at their own entries.
            if (CompareListView.SelectedItems.Count > 0)
            {               
                CompareListView.Items.Remove(CompareListView.SelectedItems[0]);
            }
        }
        #endregion

        //查看对比信息
        private void btnView_Click(object sender, EventArgs e)
        {
            try
            {
                // Needs at least one queued row.
                if (CompareListView.Items.Count <= 0)
                {
                    MessageBox.Show(m_R.GetString("MsgMax"), m_R.GetString("MsgTip"),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // At most 16 queued rows may be viewed at once.
                if (CompareListView.Items.Count>16)
                {
                    MessageBox.Show(m_R.GetString("MsgMaxCurveInfo"), m_R.GetString("MsgTip"),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // Order matters. The groups are emptied, then refilled from the current rows. Only
                // then may the rows and m_GroupDtlListTemp be cleared, because OrgMulChInfos reads
                // both.
                ClearMulInfo();//查看前先情况通道信息，信息保存在MulRect中
                OrgMulChInfos();//整理成组信息
                CompareListView.Items.Clear();                
                m_GroupDtlListTemp.Clear();
                if (m_MulRectList!=null)
                {
                    m_MulRectList.Clear();
                }                              
                // The comparison window is modal and works on m_RectManger, whose groups now hold
                // the regrouped channels.
                compareInfo = new FrmCompareInfo(this, m_RectManger, m_Main);//显示界面并实例化
                compareInfo.TopMost = true;
                compareInfo.ShowDialog();
                compareInfo.Focus();
            }
            catch
            {
                MessageBox.Show(m_R.GetString("MsgBreak"), m_R.GetString("MsgTip"),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }                
        }

        #region 查看时先清空以前的通道信息
        /// <summary>
        /// Keeps every group in ListMulRect but empties its channel list, so OrgMulChInfos can
        /// refill the groups from scratch.
        /// </summary>
        public void ClearMulInfo()
        {
            for (int i = 0; i < m_RectManger.ListMulRect.Count; i++)
            {
                m_RectManger.ListMulRect[i].RectInfoList.Clear();
            }
        }
        #endregion

        #region 1整理多图中的指向
        /// <summary>
        /// 整理多图中的指向
        /// </summary>
        public void OrgMulChInfos()
        {
            // For example, a row with Tag "1" and ImageKey "4" appends m_GroupDtlListTemp[4] to
            // ListMulRect[1].RectInfoList. A Tag beyond the group count throws into
            // btnView_Click's catch.
            foreach (ListViewItem mlItemTemp in CompareListView.Items)
            {                               
                m_RectManger.ListMulRect[int.Parse(mlItemTemp.Tag.ToString())].RectInfoList.Add
                    (m_GroupDtlListTemp[int.Parse(mlItemTemp.ImageKey)]);
            }
        }
        #endregion

        //List中已选中的记录数目
        protected int GetMulRectListDtlCount()
        {
            int count = 0;
            foreach (MulRect MulRectTemp in m_RectManger.ListMulRect)
            {
                count += MulRectTemp.RectInfoList.Count;
            }
            return count;
        }

        #region 选中通道后选中
        /// <summary>
        /// 选中通道后选中
        /// </summary>
        private void ChCfgListView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Ties selection to the check state. Because MultiSelect is false, checking another
            // row moves the selection to it.
            e.Item.Selected = e.Item.Checked;
        }
        #endregion

        #region 选中当前某行通道
        private void ChCfgListView_ItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e)
        {
            // Hovering over the selected row checks it, which keeps it selected through
            // ItemChecked.
            if (e.Item.Selected)
            { 
                e.Item.Checked = true;                
            }
        }
        #endregion

        #region 清空对比通道列表
        /// <summary>
        /// 清空对比通道列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClear_Click(object sender, EventArgs e)
        {
            // Drops the queued rows and every group. m_GroupDtlListTemp keeps its entries until
            // btnView_Click, so indices for new rows continue from its current count.
            CompareListView.Items.Clear();
            m_RectManger.ListMulRect.Clear();
        }
        #endregion

        #region 删除当前选定的对比通道信息
        /// <summary>
        /// 删除当前选定的对比通道信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDel_Click(object sender, EventArgs e)
        {
            if (CompareListView.SelectedItems.Count == 0)
            {
                MessageBox.Show(m_R.GetString("MsgNULL"), m_R.GetString("MsgTip"),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // MultiSelect is false, so this removes at most one row. The removed channel's
                // entry stays in m_GroupDtlListTemp.
                foreach (ListViewItem ItemTemp in CompareListView.SelectedItems)
                {
                    CompareListView.Items.Remove(ItemTemp);
                }
            }
        }
        #endregion

        #region 全选当前的选定的对比通道信息
        /// <summary>
        /// 全选当前的选定的对比通道信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelectALL_Click(object sender, EventArgs e)
        {
            // Each check raises ItemChecked, which also selects the row. With single selection,
            // the last row ends up selected.
            for (int i = 0; i < ChCfgListView.Items.Count; i++)
            {
                ChCfgListView.Items[i].Checked = true;
            }
        }
        #endregion

        #region 反选当前的选定的对比通道信息
        private void btnDisSelectAll_Click(object sender, EventArgs e)
        {
            // Inverts the check state of every channel row. Each change raises ItemChecked, so
            // selection follows as well.
            for (int i = 0; i < ChCfgListView.Items.Count; i++)
            {
                if (ChCfgListView.Items[i].Checked)
                {
                    ChCfgListView.Items[i].Checked = false;
                }
                else
                {
                    ChCfgListView.Items[i].Checked = true;
                }
            }
        }
        #endregion

        #region 上下选择事件
        //按键事件，上下移动时判断
        private void FileListView_KeyUp(object sender, KeyEventArgs e)
        {
            // Runs on KeyUp, after the arrow key has already moved the selection, so the channel
            // list reloads for the newly selected file.
            if (e.KeyData == Keys.Up || e.KeyData == Keys.Down)
            {
                FileListView_Click(null, null);
            }
        }

        #endregion

        #region    用户录入
        private void txtFile_Leave(object sender, EventArgs e)
        {
            // Names longer than 30 characters are cut to their first 30 after a message, so at
            // most 30 characters reach the search.
            if (txtFile.Text.Length > 30)
            {
                MessageBox.Show("输入框最大字符长度为30，请重新输入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.txtFile.Text = this.txtFile.Text.Substring(0, 30);
            }
        }
       #endregion
        #endregion
    }
}
