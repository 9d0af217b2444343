/*
 * Builds and drives the docked navigation tree for one project. InitTreeViewList reads the
 * project's meter records from the project database into RectList, fills p_Manager.MeterList and
 * adds one node per meter, with extra nodes that depend on Globle._ShowModel. The select, click,
 * double-click and label-edit handlers read the chosen node's ImageIndex and Tag, set
 * p_Manager.SelectIndex, and open the matching document or dialog in the main form's dock panel.
 * Most actions first call MsgBreak to confirm that the project config database file still exists.
 * Opened views are kept in fields, reused while they are undisposed, and torn down through
 * DisposeResource; several handlers reach them through m_Main._FirstForm.m_instru rather than this
 * instance.
 */
namespace ObdaVik.WinForm.SolutionForms
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using System.Resources;
    using WeifenLuo.WinFormsUI.Docking;
    using Assistant;
    using Model.DB;
    using Bll;
    using Bll.ProjectCfg;
    using Protocol.Fenretro;
    using ProManager;
    using System.Diagnostics.Eventing.Reader;
    using Manager;
    using Model.DB.MeterCfg;
    using Model.DB.ProjectCfg;

    /// <summary>
    /// Meter nodes carry a Tag that is an index into p_Manager.MeterList, and each node's
    /// ImageIndex marks its kind. InitTreeViewList sets both, and the handlers read them back to
    /// decide what to open.
    /// </summary>
    public class FrmInstrumentTreeView : DockContent
    {
        /// <summary>
        /// Scratch object, replaced for each database row in InitTreeViewList before it is appended
        /// to MeterList.
        /// </summary>
        private MeterListInfo meter;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem ToolStripMenuItemNewRec;
        private ToolStripMenuItem ToolStripMenuItemOpen;
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem toolDelRecInfo;
        private ToolStripMenuItem ToolStripMenuItemViewFolder;
        private ToolStripMenuItem ToolStripMenuItemCfg;
        private ToolStripMenuItem ToolStripMenuItemClose;
        /// <summary>
        /// Main form that owns the dock panel and the shared views. Nearly every handler
        /// dereferences it, so it must be set before the tree is used.
        /// </summary>
        public MainForm m_Main = null;
        /// <summary>
        /// Supplies localized message and node texts by key, such as "MsgBreak", "MsgTip" and
        /// "File".
        /// </summary>
        private ResourceManager m_R = null;
        /// <summary>
        /// Rows of the project database for the current project, loaded by InitTreeViewList. It is
        /// passed as-is to the all-records, recovery and deleted-data views, so those views see the
        /// rows as of the last rebuild.
        /// </summary>
        public DataTable RectList = null;
        /// <summary>
        /// Holds the current project, the meter list and the selected meter index. InitTreeViewList
        /// replaces it on every call.
        /// </summary>
        public global::ProManager.ProManager p_Manager = null;
        public TreeView treeViewGuid;
        private ToolStripMenuItem ToolStripMenuItemReName;
        /// <summary>
        /// Reused while undisposed: FileClick calls Init on the existing view for the newly picked
        /// meter rather than opening a second document.
        /// </summary>
        public FrmSingleFileInfoMange _SingelFileInfo = null;//单文件信息管理
        public FrmFileInfoMange _FileInfo = null;//历史文件信息管理
        /// <summary>
        /// Report view. Report and DisposeResource dispose it through m_Main._FirstForm.m_instru
        /// and null it, so the next Report builds it again for the current meter.
        /// </summary>
        private FrmSumReport _Queryconditionulllock = null;//数据报表
        /// <summary>
        /// Event information view, created lazily by EventInfo and dropped by DisposeResource.
        /// </summary>
        private FrmInfo _frminfo = null;
        private IContainer components = null;

        /// <summary>
        /// Form docked on the left. It leaves m_Main null, so the handlers that use the main form
        /// only work through the other constructor.
        /// </summary>
        public FrmInstrumentTreeView()
        {
            this.InitializeComponent();
            this.m_R = new ResourceManager(typeof(FrmInstrumentTreeView));
            // Hide-on-close, no close button and no user docking keep the pane in place. Closing
            // it only hides it, so the tree and the cached views survive.
            base.HideOnClose = true;
            base.DockHandler.AllowEndUserDocking = false;
            base.DockHandler.HideOnClose = true;
            base.DockHandler.CloseButton = false;
            base.DockState = DockState.DockLeft;
        }

        /// <summary>
        /// Variant bound to the main form. It sets no DockState, so placement is left to whoever
        /// shows it.
        /// </summary>
        public FrmInstrumentTreeView(MainForm ff)
        {
            this.InitializeComponent();
            base.HideOnClose = true;
            this.m_R = new ResourceManager(typeof(FrmInstrumentTreeView));
            this.m_Main = ff;
            base.DockHandler.AllowEndUserDocking = false;
            base.DockHandler.HideOnClose = true;
            base.DockHandler.CloseButton = false;
        }

        //双击组态文件
        public void FileClick()
        {
            try
            {
                // Disposes the previous meter's curve, data, event and report views first, so none
                // of them stays open next to the newly chosen file. This happens even when the
                // rest of the method later fails.
                DisposeResource();
                if (Globle._ShowModel == 0)
                {
                    // In mode 0 a File node's parent is an instrument node, so the parent's Tag is
                    // the MeterList index. An Item node (image 2) carries its own index instead
                    // (its parent, the group node, has none).
                    if (treeViewGuid.SelectedNode.ImageIndex == 2)
                    {
                        p_Manager.SelectIndex = int.Parse(treeViewGuid.SelectedNode.Tag.ToString());
                    }
                    else
                    {
                        p_Manager.SelectIndex = int.Parse(treeViewGuid.SelectedNode.Parent.Tag.ToString());
                    }
                    // An open single-file view is re-initialized for the chosen meter and brought
                    // forward; otherwise a new document is created and docked.
                    if (_SingelFileInfo != null && !_SingelFileInfo.IsDisposed)
                    {
                        _SingelFileInfo.Init(p_Manager.MeterList[p_Manager.SelectIndex].MeterName);
                        _SingelFileInfo.Activate();
                    }
                    else
                    {
                        _SingelFileInfo = new FrmSingleFileInfoMange(m_Main, p_Manager.ModProjectMain.ShmPath, p_Manager.MeterList[p_Manager.SelectIndex].MeterName);
                        _SingelFileInfo.Show(m_Main.DockPanelMain, DockState.Document);
                        _SingelFileInfo.Activate();
                    }
                }
                else
                {
                    // A node whose parent shows image 1 opens the file view over every row of
                    // RectList instead of one meter.
                    if (treeViewGuid.SelectedNode.Parent.ImageIndex == 1)
                    {
                        if (_FileInfo != null && !_FileInfo.IsDisposed)
                        {
                            _FileInfo.Init(RectList);
                            _FileInfo.Activate();
                        }
                        else
                        {
                            _FileInfo = new FrmFileInfoMange(m_Main, p_Manager.ModProjectMain.ShmPath, RectList);
                            _FileInfo.Show(m_Main.DockPanelMain, DockState.Document);
                            _FileInfo.Activate();
                        }
                    }
                    else
                    {
                        // An image 7 node takes the meter index from its parent's Tag, and an
                        // image 2 node from its own Tag. Any other image keeps whatever
                        // SelectIndex an earlier selection left.
                        if (treeViewGuid.SelectedNode.ImageIndex == 7)
                        {
                            p_Manager.SelectIndex = int.Parse(treeViewGuid.SelectedNode.Parent.Tag.ToString());
                        }
                        else
                        {
                            if (treeViewGuid.SelectedNode.ImageIndex == 2)
                            {
                                p_Manager.SelectIndex = int.Parse(treeViewGuid.SelectedNode.Tag.ToString());
                            }
                        }
                        // The old channel table and list are cleared before Init2, so channels
                        // from the previous meter never remain beside the new ones.
                        if (_FileInfo != null && !_FileInfo.IsDisposed)
                        {
                            _FileInfo.m_TblMeterInfo = null;
                            _FileInfo.ChCfgListView.Items.Clear();
                        }
                        if (_FileInfo != null && !_FileInfo.IsDisposed)
                        {
                            // The meter config path is ShmPath + DBDiscPath + METER_CONFIG_PATH.
                            // For example, a DBDiscPath of "\M1" (trimmed in InitTreeViewList)
                            // points into the M1 folder under the project path.
                            _FileInfo.Init2(p_Manager.ModProjectMain.ShmPath + p_Manager.MeterList[p_Manager.SelectIndex].ModProjectDB.DBDiscPath + HIS_DB.METER_CONFIG_PATH, p_Manager.MeterList[p_Manager.SelectIndex].MeterName);
                            _FileInfo.Activate();
                        }
                        else
                        {
                            _FileInfo = new FrmFileInfoMange(m_Main, p_Manager.ModProjectMain.ShmPath,
                                p_Manager.ModProjectMain.ShmPath + p_Manager.MeterList[p_Manager.SelectIndex].ModProjectDB.DBDiscPath + HIS_DB.METER_CONFIG_PATH, p_Manager.MeterList[p_Manager.SelectIndex].MeterName);
                            _FileInfo.Show(m_Main.DockPanelMain, DockState.Document);
                            _FileInfo.Activate();
                        }
                    }
                }
            }
            catch
            {
            }
        }

        //启动数据恢复
        public void RecoverFile()
        {
            // Stops quietly after the message when the project config database is missing.
            bool b = MsgBreak();
            if (!b)
            {
                return;
            }

            // Recovery is refused while a process named StartExe.RTexe is running.
            // Process.ProcessName has no ".exe" suffix, so the match depends on RTexe being stored
            // in that form.
            Process[] processes = Process.GetProcesses();
            foreach (Process process in processes)
            {
                if (process.ProcessName == StartExe.RTexe)
                {
                    MessageBox.Show(m_R.GetString("MsgExist"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }

            // Shown modally, so the tree cannot be used until recovery finishes.
            FrmRecoverFile _frmRecover = new FrmRecoverFile(m_Main, p_Manager.ModProjectMain.ShmPath, RectList);
            _frmRecover.ShowDialog();
        }
        //数据报表
        private void Report()
        {
            bool b = MsgBreak();
            if (!b)
            {
                return;
            }

            // Drops the report held by the first form's instrument view. When that view is this
            // one, the field becomes null and the check below builds a fresh report for the
            // current SelectIndex.
            if (m_Main._FirstForm.m_instru._Queryconditionulllock != null)
            {
                m_Main._FirstForm.m_instru._Queryconditionulllock.Dispose();
                m_Main._FirstForm.m_instru._Queryconditionulllock = null;
            }
            if (_Queryconditionulllock == null || _Queryconditionulllock.IsDisposed)
            {
                // Uses SelectIndex, which FileClick has just set from the clicked node when the
                // report is opened from the tree.
                _Queryconditionulllock = new FrmSumReport(m_Main, p_Manager.ModProjectMain.ShmPath, p_Manager.MeterList[p_Manager.SelectIndex].MeterName);
            }
            _Queryconditionulllock.Show(m_Main.DockPanelMain, DockState.Document);
        }

        //查询条件
        private void QueryClick()
        {
            bool b = MsgBreak();
            if (!b)
            {
            }
            else
            {
                // The query dialog gets both the project folder and the full path of the project
                // config database.
                Querycondition _querytool = new Querycondition(m_Main, p_Manager.ModProjectMain.ShmPath, p_Manager.ModProjectMain.ShmPath + HIS_DB.PROJECT_CONFIG_PATH);
                _querytool.ShowDialog();
            }
        }

        //查看已删除数据
        private void DelDataClick()
        {
            bool b = MsgBreak();
            if (!b)
            {
                return;
            }

            // RectList reflects the rows as of the last InitTreeViewList, not any later database
            // change.
            FrmHaveDelData _frmHaveDelData = new FrmHaveDelData(p_Manager.ModProjectMain.ShmPath, RectList, m_Main);
            _frmHaveDelData.ShowDialog();
        }

        //曲线组
        private void ShowGroupClick()
        {
            bool b = MsgBreak();
            if (!b)
            {
                return;
            }
            // Modal group dialog for the project folder.
            Group _gp = new Group(m_Main, p_Manager.ModProjectMain.ShmPath);
            _gp.ShowDialog();
        }

        /// <summary>
        /// Returns false, after telling the user, when the project config database file at ShmPath
        /// + PROJECT_CONFIG_PATH is gone. The handlers use it as a guard before touching project
        /// data. It needs p_Manager.ModProjectMain to be set, which InitTreeViewList does.
        /// </summary>
        public bool MsgBreak()
        {
            if (!File.Exists(p_Manager.ModProjectMain.ShmPath + HIS_DB.PROJECT_CONFIG_PATH))
            {
                MessageBox.Show(m_R.GetString("MsgBreak"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }
        //右键菜单项单击事件
        //新建
        private void ToolStripMenuItemNewRec_Click(object sender, EventArgs e)
        {
            bool b = MsgBreak();
            if (!b)
            {
                return;
            }

            // The add dialog receives the project and this view.
            FrmAddInstrument _frmAddInstrument = new FrmAddInstrument(p_Manager.ModProjectMain, this);
            _frmAddInstrument.ShowDialog();
        }

        //打开仪表文件夹
        private void ToolStripMenuItemOpen_Click(object sender, EventArgs e)
        {
            bool b = MsgBreak();
            if (!b)
            {
                return;
            }
            // Opens Explorer on the project folder.
            Process.Start("explorer.exe", p_Manager.ModProjectMain.ShmPath + "");
        }

        //删除仪表信息
        private void toolDel_Click(object sender, EventArgs e)
        {
            bool b = MsgBreak();
            if (!b)
            {
                return;
            }
            // When CheckRealSoftAndHisSoft returns true, deletion is abandoned without any further
            // prompt.
            if (m_Main.CheckRealSoftAndHisSoft())
            {
                return;
            }

            if (treeViewGuid.SelectedNode == null)
            {
                return;
            }

            // Nothing is deleted unless the user confirms with Yes.
            b = MessageBox.Show(m_R.GetString("MsgDel"), m_R.GetString("MsgTip"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
            if (b)
            {
               
                // SelectIndex was set by AfterSelect or NodeMouseClick for the meter node that
                // carries this menu, so the folder and the record below belong to that meter.
                b = Directory.Exists(p_Manager.ModProjectMain.ShmPath + p_Manager.MeterList[p_Manager.SelectIndex].ModProjectDB.DBDiscPath);
                if (b)
                {
                    try
                    {
                        // Deletes the meter folder recursively with everything inside it.
                        Directory.Delete(p_Manager.ModProjectMain.ShmPath + p_Manager.MeterList[p_Manager.SelectIndex].ModProjectDB.DBDiscPath, true);
                        // If the single-file view shows the meter just deleted, its fields and
                        // lists are emptied and the related views are disposed, so no view keeps
                        // showing removed data.
                        if (p_Manager.MeterList[p_Manager.SelectIndex].MeterName == m_Main._FirstForm.m_instru._SingelFileInfo.txtRectName.Text)
                        {
                            if (m_Main._FirstForm.m_instru._SingelFileInfo != null)
                            {
                                m_Main._FirstForm.m_instru._SingelFileInfo.txtProName.Clear();
                                m_Main._FirstForm.m_instru._SingelFileInfo.txtRectName.Clear();
                                m_Main._FirstForm.m_instru._SingelFileInfo.FileListView.Items.Clear();
                                m_Main._FirstForm.m_instru._SingelFileInfo.ChCfgListView.Items.Clear();
                                m_Main._FirstForm.m_instru.DisposeResource();
                            }
                        }
                    }
                    catch (System.Exception ex)
                    {
                        // A failed folder deletion is only logged; the database record is still
                        // removed below.
                        Syslog.Instance.AppLog(Syslog.LOG_LEVEL.ERROR, "treeViewGuid_MouseDoubleClick" + ex.Message);
                    }
                }
                // The record is deleted by its DBKey even when the folder was missing, and the
                // tree is then rebuilt from the database so the node disappears.
                BllProjectDB.Instance().DeleteByDBKey(HIS_DB.ACCESS_DB_DEFCONN + p_Manager.ModProjectMain.ShmPath + HIS_DB.PROJECT_CONFIG_PATH, p_Manager.MeterList[p_Manager.SelectIndex].ModProjectDB.DBKey);
                this.InitTreeViewList(p_Manager.ModProjectMain);
            }
        }

        //仪表文件夹
        private void ToolStripMenuItemViewFolder_Click(object sender, EventArgs e)
        {
            if (!MsgBreak())
            {
                return;
            }
            if (treeViewGuid.SelectedNode != null)
            {
                // Opens Explorer on the selected meter's folder, ShmPath + DBDiscPath.
                Process.Start("explorer.exe", p_Manager.ModProjectMain.ShmPath + p_Manager.MeterList[p_Manager.SelectIndex].ModProjectDB.DBDiscPath + "");
            }
        }

        //组态信息
        private void ToolStripMenuItemCFG_Click(object sender, EventArgs e)
        {
            bool b = MsgBreak();
            if (!b)
            {
                return;
            }
            // The main form refreshes its computer defaults before the configuration dialog reads
            // them.
            m_Main.InitComputerDef();
            // The dialog gets this view and the current p_Manager, including SelectIndex.
            FrmRectInfo _form = new FrmRectInfo(this, p_Manager, false);
            _form.ShowDialog();
        }

        private void ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {

        }

        private void treeViewGuid_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // With no selection there is no context menu.
            if (treeViewGuid.SelectedNode == null)
            {
                treeViewGuid.ContextMenuStrip = null;
                return;
            }
            // Copies the image into SelectedImageIndex, so a selected node keeps its own icon
            // instead of the control default of 0.
            e.Node.SelectedImageIndex = e.Node.ImageIndex;
            // Meter nodes (image 2 under a parent) get the meter menu and make their Tag the
            // current SelectIndex, so the menu actions act on that meter.
            if (e.Node.Parent != null && e.Node.ImageIndex == 2)
            {
                treeViewGuid.ContextMenuStrip = this.contextMenuStrip2;
                p_Manager.SelectIndex = int.Parse(e.Node.Tag.ToString());
            }
            // Only the root node with image 0 gets the project menu.
            if (e.Node.Parent == null && e.Node.ImageIndex == 0)
            {
                treeViewGuid.ContextMenuStrip = this.contextMenuStrip1;
            }
            // These node kinds show no menu. Images not listed here keep whatever menu was set
            // before.
            if (e.Node.ImageIndex == 1 ||
                e.Node.ImageIndex == 3 ||
                e.Node.ImageIndex == 4 ||
                e.Node.ImageIndex == 5 ||
                e.Node.ImageIndex == 6 ||
                e.Node.ImageIndex == 7)
            {
                treeViewGuid.ContextMenuStrip = null;
            }

        }

        //释放资源
        public void DisposeResource()
        {
            // The order matters: the curve view's channel window is disposed before the curve view
            // itself. Each disposed reference is nulled so later code recreates it. An exception
            // swallowed here skips every disposal after the failing one.
            try
            {
                if (m_Main._Curve != null)
                {
                    m_Main._Curve.frmChinfo.Dispose();
                    m_Main._Curve.Dispose();
                    m_Main._Curve = null;
                }
                if (m_Main._Data != null)
                {
                    m_Main._Data.Dispose();
                    m_Main._Data = null;
                }
                if (m_Main._mulCurve != null)
                {
                    m_Main._mulCurve.Dispose();
                    m_Main._mulCurve = null;
                }
                if (m_Main._FirstForm.m_instru._frminfo != null)
                {
                    m_Main._FirstForm.m_instru._frminfo.Dispose();
                    m_Main._FirstForm.m_instru._frminfo = null;
                }
                if (m_Main._FirstForm.m_instru._Queryconditionulllock != null)
                {
                    m_Main._FirstForm.m_instru._Queryconditionulllock.Dispose();
                    m_Main._FirstForm.m_instru._Queryconditionulllock = null;
                }
            }
            catch
            {
            }
        }

        //设置右键菜单可用状态
        public void contextMenuStrip(ModProjectMain m_Project)
        {
            // A project in state TEMP_PR0 cannot create, configure, delete or rename meters; the
            // open-folder item stays enabled.
            if (m_Project.State == STATE.TEMP_PR0)
            {
                ToolStripMenuItemNewRec.Enabled = false;
                ToolStripMenuItemCfg.Enabled = false;
                ToolStripMenuItemNewRec.Enabled = false;
                toolDelRecInfo.Enabled = false;
                ToolStripMenuItemReName.Enabled = false;
            }
            else
            {
                ToolStripMenuItemNewRec.Enabled = true;
                ToolStripMenuItemCfg.Enabled = true;
                ToolStripMenuItemNewRec.Enabled = true;
                toolDelRecInfo.Enabled = true;
                ToolStripMenuItemReName.Enabled = true;
            }
        }

        //初始化导航栏
        public void InitTreeViewList(ModProjectMain m_Project)
        {
            // A fresh manager on each call resets MeterList and SelectIndex, so the tree and the
            // list are rebuilt together.
            p_Manager = new global::ProManager.ProManager();
            treeViewGuid.Enabled = true;
            treeViewGuid.Nodes.Clear();
            p_Manager.ModProjectMain = m_Project;
            treeViewGuid.Enabled = true;

            // A null project leaves an empty tree and a manager without a project.
            if (m_Project == null)
            {
                treeViewGuid.Nodes.Clear();
                return;
            }
            // The main menus are enabled only for projects whose state is not TEMP_PR0.
            m_Main.SetMenuAndToolMenuEnable(false);
            if (m_Project.State != STATE.TEMP_PR0)
            {
                m_Main.SetMenuAndToolMenuEnable(true);
            }
            else
            {
                m_Main.SetMenuAndToolMenuEnable(false);
            }
            treeViewGuid.Nodes.Clear();
            // The status strip shows the project name, with "--" for the two meter fields until a
            // meter is opened.
            m_Main.upDatestoolstrip(m_Project.ProName, "--", "--");
            treeViewGuid.Nodes.Add(ImageIco.Project.ToString(), m_Project.ProName, (int)ImageIco.Project);

            // In mode 1 an all-data group with its own File child takes Nodes[0] under the root,
            // so meter nodes start at index 1.
            if (Globle._ShowModel == 1)
            {
                treeViewGuid.Nodes[0].Nodes.Add(ImageIco.AllData.ToString(), m_R.GetString("AllData"), (int)ImageIco.AllData);
                treeViewGuid.Nodes[0].Nodes[0].Nodes.Add(ImageIco.File.ToString(), m_R.GetString("File"), (int)ImageIco.File);
            }

            try
            {
                // Loads only the rows whose ProjectMainId matches the current project.
                this.RectList = ((Bll.Base.ProjectCfg.BllProjectDB)BllProjectDB.Instance()).GetSelectList(HIS_DB.ACCESS_DB_DEFCONN + m_Project.ShmPath + HIS_DB.PROJECT_CONFIG_PATH, 0, "", "ProjectMainId=" + p_Manager.ModProjectMain.Id, "");
                if (this.RectList.Rows.Count > 0)
                {
                    for (int i = 0; i < this.RectList.Rows.Count; i++)
                    {
                        meter = new MeterListInfo();
                        // Keeps the folder part of the stored path; for example "\M1\data.mdb"
                        // becomes "\M1". A value without a backslash makes LastIndexOf return -1,
                        // Substring throw, and the catch below take over.
                        meter.ModProjectDB.DBDiscPath = RectList.Rows[i]["DBDiscPath"].ToString().Substring(0, RectList.Rows[i]["DBDiscPath"].ToString().LastIndexOf("\\"));
                        meter.ModProjectDB.DBName = RectList.Rows[i]["DBName"].ToString();
                        meter.ModProjectDB.Id = Int32.Parse(RectList.Rows[i]["Id"].ToString());
                        meter.MeterName = meter.ModProjectDB.DBName;
                        meter.ModProjectDB.DBKey = RectList.Rows[i]["DBKey"].ToString();
                        meter.ModProjectDB.IsEvent = Convert.ToInt16(RectList.Rows[i]["IsEvent"].ToString());

                        // A meter whose config file is missing gets the cancel icon. The whole
                        // tree and the main menus are then disabled, and the tree is expanded so
                        // the broken entry is visible.
                        if (File.Exists(p_Manager.ModProjectMain.ShmPath + "\\" + meter.ModProjectDB.DBName + HIS_DB.METER_CONFIG_PATH))
                        {
                            treeViewGuid.Nodes[0].Nodes.Add(meter.ModProjectDB.DBKey, meter.ModProjectDB.DBName, (int)ImageIco.Item);
                        }
                        else
                        {
                            treeViewGuid.Nodes[0].Nodes.Add(meter.ModProjectDB.DBKey, meter.ModProjectDB.DBName, (int)ImageIco.Cacel);
                            treeViewGuid.Enabled = false;
                            m_Main.SetMenuAndToolMenuEnable(false);
                            treeViewGuid.ExpandAll();
                        }
                        // Tag i is stored at node index i + 1 here because of the all-data group;
                        // mode 0 uses index i.
                        if (Globle._ShowModel == 1)
                        {
                            treeViewGuid.Nodes[0].Nodes[i + 1].Tag = i;
                            treeViewGuid.Nodes[0].Nodes[i + 1].Nodes.Add(ImageIco.File.ToString(), m_R.GetString("File"), (int)ImageIco.File);
                        }
                        else
                        {
                            treeViewGuid.Nodes[0].Nodes[i].Tag = i;
                            treeViewGuid.Nodes[0].Nodes[i].Nodes.Add(ImageIco.File.ToString(), m_R.GetString("File"), (int)ImageIco.File);

                            // Event info and report children appear only when at least one of the
                            // info, log or power database files exists in the meter folder.
                            if (File.Exists(m_Project.ShmPath + "\\" + meter.MeterName + "\\" + HIS_DB.INFO_METER_DB_PATH)
                                || File.Exists(m_Project.ShmPath + "\\" + meter.MeterName + "\\" + HIS_DB.LOG_DB_PATH)
                                || File.Exists(m_Project.ShmPath + "\\" + meter.MeterName + "\\" + HIS_DB.POWER_DB_PATH))
                            {
                                treeViewGuid.Nodes[0].Nodes[i].Nodes.Add(ImageIco.EventInfo.ToString(), m_R.GetString("EventInfo"), (int)ImageIco.EventInfo);
                                treeViewGuid.Nodes[0].Nodes[i].Nodes.Add(ImageIco.Report.ToString(), m_R.GetString("Report"), (int)ImageIco.Report);
                            }
                        }
                        // Meters are appended in row order, matching the Tag i given to their
                        // nodes.
                        p_Manager.MeterList.Add(meter);
                    }
                }

                // Mode 0 adds the deleted-data node and the recovery node. The recovery node uses
                // the literal image 11, which the double-click switch matches.
                if (Globle._ShowModel == 0)
                {
                    treeViewGuid.Nodes[0].Nodes.Add(ImageIco.Delete.ToString(), m_R.GetString("HaveDel"), (int)ImageIco.Delete);
                    treeViewGuid.Nodes[0].Nodes.Add(ImageIco.File.ToString(), m_R.GetString("RecoveryData"), 11);
                }
                // The node key is ImageIco.Delete, but dispatch goes by the image, which is
                // Querycondition, so this node opens the query dialog.
                treeViewGuid.Nodes[0].Nodes.Add(ImageIco.Delete.ToString(), m_R.GetString("QueryCondition"), (int)ImageIco.Querycondition);

                if (Globle._ShowModel == 1)
                {
                    treeViewGuid.Nodes[0].Nodes.Add(ImageIco.Curve.ToString(), m_R.GetString("GroupShow"), (int)ImageIco.Curve);
                }
                contextMenuStrip(m_Project);
                treeViewGuid.ExpandAll();
            }
            catch
            {
                // Any failure, such as an unreadable database or a malformed DBDiscPath, reports
                // the broken project and disables the tree and the menus. Nodes added before the
                // failure stay visible.
                MessageBox.Show(m_R.GetString("MsgBreak"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_Main.SetMenuAndToolMenuEnable(false);
                treeViewGuid.Enabled = false;
                treeViewGuid.ExpandAll();
            }
        }

        //重命名
        private void ToolStripMenuItemReName_Click(object sender, EventArgs e)
        {
            bool b = MsgBreak();
            if (!b)
            {
                return;
            }
            if (m_Main.CheckRealSoftAndHisSoft())
            {
                return;
            }
            // Label editing is switched on only for this edit; AfterLabelEdit turns it off again
            // on each exit path.
            treeViewGuid.LabelEdit = true;
            treeViewGuid.SelectedNode.BeginEdit();
        }


        private void treeViewGuid_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            string msg2 = string.Empty;
            // While data or curve views are open, renaming needs confirmation. No cancels the
            // edit, and Yes disposes those views first.
            if (m_Main._Data != null || m_Main._Curve != null || m_Main._mulCurve != null)
            {
                if (Globle._ShowModel == 0)
                {
                    msg2 = m_R.GetString("MsgTips");
                }
                else
                {
                    msg2 = m_R.GetString("MsgTips2");
                }
                if (MessageBox.Show(msg2, m_R.GetString("MsgTip"), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
                {
                    e.CancelEdit = true;
                    treeViewGuid.LabelEdit = false;
                    return;
                }
                DisposeResource();

            }

            // A null label means the user ended the edit without changing the text.
            if (e.Label == null)
            {
                treeViewGuid.LabelEdit = false;
                return;
            }

            // The name must pass HISCurrFun.Test.
            if (!HISCurrFun.Test(e.Label))
            {
                e.CancelEdit = true;
                MessageBox.Show(m_R.GetString("MsgCheck"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                treeViewGuid.LabelEdit = false;
                return;
            }

            // Names are limited to 30 characters, so a 31-character name is rejected.
            if (e.Label.Length > 30)
            {
                e.CancelEdit = true;
                MessageBox.Show(this, m_R.GetString("Msglong"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                treeViewGuid.LabelEdit = false;
                return;
            }

            // GetRecName returning true means another record already uses this name.
            if (BllProjectDB.Instance().GetRecName(HIS_DB.ACCESS_DB_DEFCONN + p_Manager.ModProjectMain.ShmPath + HIS_DB.PROJECT_CONFIG_PATH, e.Label))
            {
                e.CancelEdit = true;
                MessageBox.Show(m_R.GetString("MsgInfo2"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                treeViewGuid.LabelEdit = false;
                return;
            }

            // The control's own label change is cancelled; the tree is rebuilt from the database
            // instead.
            e.CancelEdit = true;
            treeViewGuid.LabelEdit = false;
            // The folder moves from ShmPath + DBDiscPath to ShmPath + "\" + new name, for example
            // from "...\M1" to "...\Pump".
            string OldFolder = p_Manager.ModProjectMain.ShmPath + p_Manager.MeterList[p_Manager.SelectIndex].ModProjectDB.DBDiscPath;
            string NewFolder = p_Manager.ModProjectMain.ShmPath + "\\" + e.Label;
            bool b = HISCurrFun.ReNameMeterName(p_Manager.MeterList[p_Manager.SelectIndex].ModProjectDB.Id, OldFolder, NewFolder, p_Manager.MeterList[p_Manager.SelectIndex].MeterName, e.Label);
            if (!b)
            {
                MessageBox.Show(m_R.GetString("MsgInfo3"), m_R.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            // The in-memory meter takes the new name and the folder "\" + name.
            p_Manager.MeterList[p_Manager.SelectIndex].ModProjectDB.DBName = e.Label;
            p_Manager.MeterList[p_Manager.SelectIndex].MeterName = e.Label;
            p_Manager.MeterList[p_Manager.SelectIndex].ModProjectDB.DBDiscPath = "\\" + e.Label;
            // Rebuilding replaces p_Manager and every node.
            this.InitTreeViewList(p_Manager.ModProjectMain);
            treeViewGuid.SelectedNode = e.Node;
            // The file view is reopened only when one was already open, picking the meter from the
            // edited node's Tag.
            if (Globle._ShowModel == 0)
            {
                if (m_Main._FirstForm.m_instru._SingelFileInfo != null)
                {
                    m_Main._FirstForm.m_instru._SingelFileInfo.Dispose();
                    m_Main._FirstForm.m_instru._SingelFileInfo = null;
                    p_Manager.SelectIndex = int.Parse(e.Node.Tag.ToString());
                    _SingelFileInfo = new FrmSingleFileInfoMange(m_Main, p_Manager.ModProjectMain.ShmPath, p_Manager.MeterList[p_Manager.SelectIndex].MeterName);
                    _SingelFileInfo.Show(m_Main.DockPanelMain, DockState.Document);
                }
            }
            else
            {

                if (m_Main._FirstForm.m_instru._FileInfo != null)
                {
                    m_Main._FirstForm.m_instru._FileInfo.Dispose();
                    m_Main._FirstForm.m_instru._FileInfo = null;
                    if (e.Node.ImageIndex == 1)
                    {
                        _FileInfo = new FrmFileInfoMange(m_Main, p_Manager.ModProjectMain.ShmPath, RectList);
                        _FileInfo.Show(m_Main.DockPanelMain, DockState.Document);

                    }
                    else
                    {
                        p_Manager.SelectIndex = int.Parse(e.Node.Tag.ToString());
                        _FileInfo = new FrmFileInfoMange(m_Main, p_Manager.ModProjectMain.ShmPath,
                            p_Manager.ModProjectMain.ShmPath + p_Manager.MeterList[p_Manager.SelectIndex].ModProjectDB.DBDiscPath + HIS_DB.METER_CONFIG_PATH, p_Manager.MeterList[p_Manager.SelectIndex].MeterName);
                        _FileInfo.Show(m_Main.DockPanelMain, DockState.Document);
                    }
                }
            }
        }

        private void treeViewGuid_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Only left-button double-clicks act.
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            try
            {
                if (treeViewGuid.Parent == null && treeViewGuid.SelectedNode.Parent == null && treeViewGuid.SelectedNode.Parent.Parent == null)
                {
                    treeViewGuid.ExpandAll();
                    return;
                }

                // Dispatch goes by the node image: query, deleted data, recovery (image 11) and
                // curve group each open their modal dialog. Other images do nothing on
                // double-click.
                switch (treeViewGuid.SelectedNode.ImageIndex)
                {
                    case (int)ImageIco.Querycondition:
                        QueryClick();
                        break;
                    case (int)ImageIco.Delete:
                        DelDataClick();
                        break;
                    case 11:
                        RecoverFile();
                        break;
                    case (int)ImageIco.Curve:
                        ShowGroupClick();
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                Syslog.Instance.AppLog(Syslog.LOG_LEVEL.ERROR, "treeViewGuid_MouseDoubleClick" + ex.Message);
            }

        }


        private void EventInfo()
        {
            bool b = MsgBreak();
            if (!b)
            {
                return;
            }
            // An undisposed event view is reused; otherwise one is built for the meter at
            // SelectIndex.
            if (_frminfo != null && !_frminfo.IsDisposed)
            {
            }
            else
            {
                _frminfo = new FrmInfo(m_Main, p_Manager.ModProjectMain.ShmPath, p_Manager.MeterList[p_Manager.SelectIndex].MeterName);
            }

            // Docks the event view as a document in the main form.
            _frminfo.Show(m_Main.DockPanelMain, DockState.Document);
        }

        private void treeViewGuid_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Selects the node under the pointer first, so a right-click picks that node before
            // its context menu opens. The menu choice below is the same as in AfterSelect.
            treeViewGuid.SelectedNode = e.Node;
            if (treeViewGuid.SelectedNode == null)
            {
                treeViewGuid.ContextMenuStrip = null;
                return;
            }
            e.Node.SelectedImageIndex = e.Node.ImageIndex;
            if (e.Node.Parent != null && e.Node.ImageIndex == 2)
            {
                treeViewGuid.ContextMenuStrip = this.contextMenuStrip2;
                p_Manager.SelectIndex = int.Parse(e.Node.Tag.ToString());
            }
            if (e.Node.Parent == null && e.Node.ImageIndex == 0)
            {
                treeViewGuid.ContextMenuStrip = this.contextMenuStrip1;
            }
            if (e.Node.ImageIndex == 1 ||
                e.Node.ImageIndex == 3 ||
                e.Node.ImageIndex == 4 ||
                e.Node.ImageIndex == 5 ||
                e.Node.ImageIndex == 6 ||
                e.Node.ImageIndex == 7)
            {
                treeViewGuid.ContextMenuStrip = null;
            }
        }

        private void treeViewGuid_MouseClick(object sender, MouseEventArgs e)
        {
            // .NET raises NodeMouseClick, which selects the node, before MouseClick; Mono raises
            // MouseClick first, so the node under the pointer is selected here.
            treeViewGuid.SelectedNode = treeViewGuid.GetNodeAt(e.Location) ?? treeViewGuid.SelectedNode;
            try
            {
                if (treeViewGuid.Parent == null && treeViewGuid.SelectedNode.Parent == null && treeViewGuid.SelectedNode.Parent.Parent == null)
                {
                    treeViewGuid.ExpandAll();
                    return;
                }
                // File and meter nodes open their file view. The event and report nodes run
                // FileClick first, which disposes the old views and, in mode 0, takes SelectIndex
                // from the parent meter node before the new view opens.
                if (treeViewGuid.SelectedNode.ImageIndex == (int)ImageIco.File || treeViewGuid.SelectedNode.ImageIndex == (int)ImageIco.Item)
                {
                    FileClick();
                }
                if (treeViewGuid.SelectedNode.ImageIndex == (int)ImageIco.EventInfo)
                {
                    FileClick();
                    EventInfo();
                }
                if (treeViewGuid.SelectedNode.ImageIndex == (int)ImageIco.Report)
                {
                    FileClick();
                    Report();
                }
            }
            catch (Exception ex)
            {
                Syslog.Instance.AppLog(Syslog.LOG_LEVEL.ERROR, "treeViewGuid_MouseDoubleClick" + ex.Message);
            }
        }

        /// <summary>
        /// Window message numbers and hit-test results used by WndProc.
        /// </summary>
        internal static int WM_NCHITTEST = 132;
        internal static IntPtr HTCLIENT = new IntPtr(1);
        internal static IntPtr HTCAPTION = new IntPtr(2);
        protected override void WndProc(ref Message m)
        {
            // A hit-test answer of "client area" is changed to "caption", so Windows treats a
            // press inside the pane like a press on its title bar.
            if (m.Msg == WM_NCHITTEST)
            {
                base.WndProc(ref m);
                if (m.Result == HTCLIENT)
                {
                    m.Result = HTCAPTION;
                }
            }
            else
            {
                base.WndProc(ref m);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the menus and image list registered in components, then the form.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
     
        /// <summary>
        /// The handlers compare node ImageIndex with literals and ImageIco values, so the order of
        /// the 14 images loaded here is part of how the tree behaves.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ImageList imageList1;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmInstrumentTreeView));
            this.treeViewGuid = new System.Windows.Forms.TreeView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItemNewRec = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItemCfg = new System.Windows.Forms.ToolStripMenuItem();
            this.toolDelRecInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemViewFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemReName = new System.Windows.Forms.ToolStripMenuItem();
            imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.SuspendLayout();
            // imageList1
            BlankImages.Load(imageList1, resources.GetObject("imageList1.ImageStream"), 14);
            imageList1.TransparentColor = System.Drawing.Color.Transparent;
            imageList1.Images.SetKeyName(0, "application.png");
            imageList1.Images.SetKeyName(1, "coins.png");
            imageList1.Images.SetKeyName(2, "MR3600彩色宽屏无纸记录仪 右边小图 蓝色.png");
            imageList1.Images.SetKeyName(3, "coins_delete.png");
            imageList1.Images.SetKeyName(4, "system_search.gif");
            imageList1.Images.SetKeyName(5, "page_white_gear.png");
            imageList1.Images.SetKeyName(6, "application_osx_cascade.png");
            imageList1.Images.SetKeyName(7, "page_copy.png");
            imageList1.Images.SetKeyName(8, "folder.png");
            imageList1.Images.SetKeyName(9, "cancel.bmp");
            imageList1.Images.SetKeyName(10, "删除方案.png");
            imageList1.Images.SetKeyName(11, "brick_go.png");
            imageList1.Images.SetKeyName(12, "chart_pie.png");
            imageList1.Images.SetKeyName(13, "application_lightning.png");
            // treeViewGuid
            this.treeViewGuid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewGuid.ImageIndex = 0;
            this.treeViewGuid.ImageList = imageList1;
            this.treeViewGuid.Location = new System.Drawing.Point(0, 0);
            this.treeViewGuid.Name = "treeViewGuid";
            this.treeViewGuid.SelectedImageIndex = 0;
            this.treeViewGuid.Size = new System.Drawing.Size(262, 396);
            this.treeViewGuid.TabIndex = 0;
            this.treeViewGuid.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeViewGuid_AfterLabelEdit);
            this.treeViewGuid.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewGuid_AfterSelect);
            this.treeViewGuid.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewGuid_NodeMouseClick);
            this.treeViewGuid.MouseClick += new System.Windows.Forms.MouseEventHandler(this.treeViewGuid_MouseClick);
            this.treeViewGuid.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.treeViewGuid_MouseDoubleClick);
            // contextMenuStrip1
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemNewRec,
            this.ToolStripMenuItemOpen,
            this.ToolStripMenuItemClose});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(173, 70);
            // ToolStripMenuItemNewRec
            this.ToolStripMenuItemNewRec.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripMenuItemNewRec.Image")));
            this.ToolStripMenuItemNewRec.Name = "ToolStripMenuItemNewRec";
            this.ToolStripMenuItemNewRec.Size = new System.Drawing.Size(172, 22);
            this.ToolStripMenuItemNewRec.Text = "新建仪表";
            this.ToolStripMenuItemNewRec.Click += new System.EventHandler(this.ToolStripMenuItemNewRec_Click);
            // ToolStripMenuItemOpen
            this.ToolStripMenuItemOpen.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripMenuItemOpen.Image")));
            this.ToolStripMenuItemOpen.Name = "ToolStripMenuItemOpen";
            this.ToolStripMenuItemOpen.Size = new System.Drawing.Size(172, 22);
            this.ToolStripMenuItemOpen.Text = "打开仪表组文件夹";
            this.ToolStripMenuItemOpen.Click += new System.EventHandler(this.ToolStripMenuItemOpen_Click);
            // ToolStripMenuItemClose
            this.ToolStripMenuItemClose.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripMenuItemClose.Image")));
            this.ToolStripMenuItemClose.Name = "ToolStripMenuItemClose";
            this.ToolStripMenuItemClose.Size = new System.Drawing.Size(172, 22);
            this.ToolStripMenuItemClose.Text = "关闭";
            this.ToolStripMenuItemClose.Visible = false;
            this.ToolStripMenuItemClose.Click += new System.EventHandler(this.ToolStripMenuItemClose_Click);
            // contextMenuStrip2
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemCfg,
            this.toolDelRecInfo,
            this.ToolStripMenuItemViewFolder,
            this.ToolStripMenuItemReName});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(161, 92);
            // ToolStripMenuItemCfg
            this.ToolStripMenuItemCfg.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripMenuItemCfg.Image")));
            this.ToolStripMenuItemCfg.Name = "ToolStripMenuItemCfg";
            this.ToolStripMenuItemCfg.Size = new System.Drawing.Size(160, 22);
            this.ToolStripMenuItemCfg.Text = "组态信息";
            this.ToolStripMenuItemCfg.Click += new System.EventHandler(this.ToolStripMenuItemCFG_Click);
            // toolDelRecInfo
            this.toolDelRecInfo.Image = ((System.Drawing.Image)(resources.GetObject("toolDelRecInfo.Image")));
            this.toolDelRecInfo.Name = "toolDelRecInfo";
            this.toolDelRecInfo.Size = new System.Drawing.Size(160, 22);
            this.toolDelRecInfo.Text = "删除仪表信息";
            this.toolDelRecInfo.Click += new System.EventHandler(this.toolDel_Click);
            // ToolStripMenuItemViewFolder
            this.ToolStripMenuItemViewFolder.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripMenuItemViewFolder.Image")));
            this.ToolStripMenuItemViewFolder.Name = "ToolStripMenuItemViewFolder";
            this.ToolStripMenuItemViewFolder.Size = new System.Drawing.Size(160, 22);
            this.ToolStripMenuItemViewFolder.Text = "查看仪表文件夹";
            this.ToolStripMenuItemViewFolder.Click += new System.EventHandler(this.ToolStripMenuItemViewFolder_Click);
            // ToolStripMenuItemReName
            this.ToolStripMenuItemReName.Name = "ToolStripMenuItemReName";
            this.ToolStripMenuItemReName.Size = new System.Drawing.Size(160, 22);
            this.ToolStripMenuItemReName.Text = "重命名";
            this.ToolStripMenuItemReName.Click += new System.EventHandler(this.ToolStripMenuItemReName_Click);
            // FrmInstrumentTreeView
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode= System.Windows.Forms.AutoScaleMode.Font;
           
            this.ClientSize = new System.Drawing.Size(262, 396);
            this.ControlBox = false;
            this.Controls.Add(this.treeViewGuid);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmInstrumentTreeView";
            this.ShowInTaskbar = false;
            this.TabText = "导航栏";
            this.Text = "导航栏";
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
