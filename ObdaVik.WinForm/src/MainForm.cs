/*
 * Hosts the application's main window: a docking shell whose menu and toolbar handlers open
 * dialogs for meter groups, meters, imported data files and data collection, most of them acting
 * on the group held by _FirstForm.m_instru. Startup runs in stages: the constructor localizes the
 * UI and disables the group-dependent commands, Load shows the splash, keeps a command-line file
 * path and registers serial ports, and timer1's tick hides the splash and calls OpenFile. OpenFile
 * is also reached when another process sends WM_COPYDATA carrying a path, so the static
 * XcfFilePath is the hand-off for the file to open. Clock sync runs on a worker thread and talks
 * to each meter of the group over serial or UDP.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.Threading;
using System.Globalization;
using System.Diagnostics;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.IO.Ports;

using Assistant;
using Model.DB;
using Model.DB.HisCfg;
using Model.DB.ProjectCfg;
using Model.Meter;
using General;
using Bll.Base.ProjectCfg;
using Bll.ProjectCfg;
using System.IO;
using Bll.Base.HisCfg;
using Bll.HisCfg;
using ObdaVik.WinForm.SolutionForms;
using Bll.MeterCfg;
using Model.DB.MeterCfg;
using Device;
using Comm.Media;
using System.Data;
using Protocol.Fenretro;
using CommProc;
using Bll;

namespace ObdaVik.WinForm
{
    /// <summary>
    /// Serves as the MDI container and the owner of the dock panel; FirstForm, the curve windows
    /// and the dialogs all receive this instance, and many of its handlers assume _FirstForm and
    /// _FirstForm.m_instru already exist.
    /// </summary>
    public class MainForm : Form
    {
        #region AppPara
        /// <summary>
        /// 程序参数字段
        /// </summary>
        private AppPara _appPara = null;

        /// <summary>
        /// 程序参数对象
        /// </summary>
        public AppPara g_AppPara
        {
            // The instance is created on first read and kept, so InitAppPara's writes and the
            // constructor's later read of Language reach the same object.
            get
            {
                if (_appPara == null)
                {
                    _appPara = new AppPara();
                }
                return _appPara;
            }
        }

        #endregion

        #region const

        /// <summary>
        /// Posted by KillMessageBox to a window found by its title, which asks that window to
        /// close.
        /// </summary>
        public const int WM_CLOSE = 0x0010;

        #endregion

        #region 变量

        /// <summary>
        /// 资源管理器
        /// </summary>
        private ResourceManager m_Rm = null;

        /// <summary>
        /// 曲线对象
        /// </summary>
        public SolutionForms.FrmCurve _Curve = null;

        /// <summary>
        /// 多文件曲线对象
        /// </summary>
        public SolutionForms.FrmMulCurve _mulCurve = null;

        /// <summary>
        /// 起始页面
        /// </summary>
        public FirstForm _FirstForm = null;

        /// <summary>
        /// 数据表格
        /// </summary>
        public SolutionForms.FrmData _Data = null;

        /// <summary>
        /// 信息窗体
        /// </summary>
        public SolutionForms.FrmInfo _frmInfo = null;

        /// <summary>
        /// 累积报表
        /// </summary>
        public SolutionForms.FrmSumReport _frmSumReport = null;

        /// <summary>
        /// 当前项目返回 从曲线返回显示项目
        /// </summary>
        public bool boolTempPro = false;

        /// <summary>
        /// 临时选中的项目
        /// </summary>
        public int ProSelectIndex = 0;

        /// <summary>
        /// 欢迎界面
        /// </summary>
        private Splash splashForm = new Splash();

        /// <summary>
        /// 串口
        /// </summary>
        private ICommMedia _media = null;

        #endregion

        #region struct

        /// <summary>
        /// 消息
        /// </summary>
        public struct COPYDATASTRUCT
        {
            /// <summary>
            /// Field order and types follow the native COPYDATASTRUCT so that Message.GetLParam can
            /// marshal the block a sender passes with WM_COPYDATA.
            /// </summary>
            public IntPtr dwData;
            /// <summary>
            /// DefWndProc reads only lpData, so this byte count is not checked against the string.
            /// </summary>
            public int cbData;
            /// <summary>
            /// The data pointer is decoded as a null-terminated ANSI string, so a sender must pass
            /// the path in that encoding for XcfFilePath to come out right.
            /// </summary>
            [MarshalAs(UnmanagedType.LPStr)]
            public string lpData;
        }

        #endregion

        #region 格式化

        /// <summary>
        /// 外部开启文件路径
        /// </summary>
        public static string XcfFilePath = String.Empty;

        /// <summary>
        /// 是否从界面1里面导过来的
        /// </summary>
        public static bool boolLeftAndRight = false;

        /// <summary>
        /// 判断是否多文件
        /// </summary>
        public static bool boolViewMulCurve = false;

        /// <summary>
        /// 判断是否数字文件
        /// </summary>
        public static bool boolFileEnd = false;

        /// <summary>
        /// 双击文件开启
        /// </summary>
        public static bool IsDoubleClikFile = false;

        #endregion

        #region 主窗体

        /// <summary>
        /// 主窗体
        /// </summary>
        public MainForm()
        {
            // Must run first, because it creates DockPanelMain, the menus, the status strip and
            // timer1, which the following lines use.
            InitializeComponent();
            // The theme is set before any content is shown in the panel.
            DockPanelMain.Theme = new DockTheme.MonoTheme();
            // The start page opens the group's file page while it is itself being docked, before the
            // panel has laid out its document area (still 200x100). The area starts at the panel's
            // size, so the page is not first laid out in a tiny pane, where Mono's anchoring would
            // shrink its lists for good.
            DockPanelMain.DockWindows[WeifenLuo.WinFormsUI.Docking.DockState.Document].Size = DockPanelMain.Size;
            // Runs before the culture line below, because that line reads the Language value this
            // call stores in g_AppPara.
            InitAppPara();
            // The UI culture has to be in place before any m_Rm.GetString call, so LoadResource
            // and every later message box pick the configured language.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo(g_AppPara.Language);
            m_Rm = new ResourceManager(typeof(MainForm));
            // Replaces the designer's fixed Chinese texts with the localized strings, and applies
            // the OEM title and company name.
            LoadResource();
            // Passing "--" for the meter and file makes upDatestoolstrip show only the group
            // label, with "--" as the group name until one is loaded.
            upDatestoolstrip("--", "--", "--");
            // Commands that need a loaded group start disabled; they stay so until something calls
            // SetMenuAndToolMenuEnable(true).
            SetMenuAndToolMenuEnable(false);
            // 0 means single-file mode and 1 compare mode, as the two mode handlers set it;
            // OpenFile refuses HDA/HIS imports while it is 1.
            Globle._ShowModel = 0;
            ToolStripSeparator toolsepTemp1 = new ToolStripSeparator();
            ToolStripSeparator toolsepTemp2 = new ToolStripSeparator();
            ToolStripSeparator toolsepTemp3 = new ToolStripSeparator();
            // Each insert shifts the later items by one, so after this and the next insert the
            // strip reads toolCompany, separator, toolstripMode, separator, toolPro,
            // toolStripStatusLabel3.
            statusStrip1.Items.Insert(1, toolsepTemp1);
            statusStrip1.Items.Insert(3, toolsepTemp2);
            statusStrip1.Items.Insert(5, toolsepTemp2);
            // With the check off, SameTime's worker thread can set toolStripTime.Enabled without
            // the InvalidOperationException WinForms otherwise raises for access from another
            // thread.
            Control.CheckForIllegalCrossThreadCalls = false;
        }

        /// <summary>
        /// 初始化应用程序配置文件
        /// </summary>
        protected void InitAppPara()
        {
            // LangType is derived from the language value just stored, so the two always describe
            // the same language.
            g_AppPara.Language = ConfigAppCode.LANGUAGE;
            g_AppPara.LangType = CharDeal.GetLanguageTypeByValue(g_AppPara.Language);
        }

        /// <summary>
        /// 赋值资源
        /// </summary>
        protected void LoadResource()
        {
            // Several resource keys differ from the control names (NewToolStripMenuItem uses
            // NewProjectToolStripMenuItem, for example), so renaming a control does not change
            // which string it gets.
            FileToolStripMenuItem.Text = m_Rm.GetString("FileToolStripMenuItem");
            ViewToolStripMenuItem.Text = m_Rm.GetString("ViewToolStripMenuItem");
            HelpToolStripMenuItem.Text = m_Rm.GetString("HelpToolStripMenuItem");
            //菜单          
            NewToolStripMenuItem.Text = m_Rm.GetString("NewProjectToolStripMenuItem");//新建仪表组         
            OpenManageToolStripMenuItem.Text = m_Rm.GetString("OpenProjectToolStripMenuItem");//打开仪表组
            OpenFileToolStripMenuItem.Text = m_Rm.GetString("OpenHISToolStripMenuItem");
            FindToolStripMenuItem.Text = m_Rm.GetString("SearchToolStripMenuItem");
            ExitToolStripMenuItem.Text = m_Rm.GetString("ExitToolStripMenuItem");

            CompareModeToolStripMenuItem.Text = m_Rm.GetString("CompareToolStripMenuItem");
            SingleModeToolStripMenuItem.Text = m_Rm.GetString("SingleToolStripMenuItem");
            NavigationToolStripMenuItem.Text = m_Rm.GetString("NavigationToolStripMenuItem");
            FirstPageToolStripMenuItem.Text = m_Rm.GetString("FirstPageToolStripMenuItem");
            RealDataToolStripMenuItem.Text = m_Rm.GetString("RealTimeToolStripMenuItem");
            HisDataToolStripMenuItem.Text = m_Rm.GetString("HISDataToolStripMenuItem");
            UserHelpToolStripMenuItem.Text = m_Rm.GetString("UserToolStripMenuItem");
            AboutHISToolStripMenuItem.Text = m_Rm.GetString("AboutToolStripMenuItem");//关于
            //工具栏
            toolNew.Text = m_Rm.GetString("ToolNew");
            toolOpen.Text = m_Rm.GetString("ToolOpen");
            toolComeback.Text = m_Rm.GetString("toolComeback");
            toolSerch.Text = m_Rm.GetString("ToolSerch");
            toolStripGetHisData.Text = m_Rm.GetString("ToolStripGetHisData");
            toolEventList.Text = m_Rm.GetString("ToolRealGetData");
            toolAbout.Text = m_Rm.GetString("ToolAbout");

            // The window title and company label come from the OEM section of XMLConfig, not from
            // the resource file.
            Text = XMLConfig.newInstance.OEM.softName;
            toolCompany.Text = XMLConfig.newInstance.OEM.CompaneName;

            // This assignment replaces the text set from ToolRealGetData above, so the button
            // shows the toolEvent string.
            toolEventList.Text = m_Rm.GetString("toolEvent");
            // The event-list button is visible only when the OEM value is 0; any other value hides
            // it.
            if (XMLConfig.newInstance.OEM.OEM == 0)
            {
                toolEventList.Visible = true;
            }
            else
            {
                toolEventList.Visible = false;
            }

        }

        /// <summary>
        /// 窗口 重绘
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dockPanel1_Resize(object sender, EventArgs e)
        {
            // Forces the dock panel to repaint after a resize of the panel.
            DockPanelMain.Invalidate();
        }

        /// <summary>
        /// 新建仪表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolNew_Click(object sender, EventArgs e)
        {
            NewMeter();
        }

        /// <summary>
        /// 新建仪表
        /// </summary>
        public void NewMeter()
        {
            // Without a loaded group the MsgNew3 notice is shown and no meter dialog opens.
            if (!IsCheckIns())
            {
                MessageBox.Show(m_Rm.GetString("MsgNew3"), m_Rm.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The add-meter dialog receives the current group's project record and the tree view,
            // so both must exist before this runs.
            SolutionForms.FrmAddInstrument frmaddin = new SolutionForms.FrmAddInstrument(_FirstForm.m_instru.p_Manager.ModProjectMain, _FirstForm.m_instru);
            frmaddin.ShowDialog();
        }

        /// <summary>
        /// 判断是否打开或者新建仪表组
        /// </summary>
        // <returns></returns>
        public bool IsCheckIns()
        {
            if (_FirstForm.m_instru.treeViewGuid.Nodes != null)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 新建项目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Modal; the handler returns only after the new-group dialog closes, and it passes
            // this form so the dialog can call back into it.
            FrmNewProject frmpro = new FrmNewProject(this);
            frmpro.ShowDialog();
        }

        /// <summary>
        /// 新建项目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LbNewProject_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Same dialog as the File menu's new-group entry, reached from a link label.
            FrmNewProject frmpro = new FrmNewProject(this);
            frmpro.ShowDialog();
        }

        /// <summary>
        /// 打开项目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolOpen_Click(object sender, System.EventArgs e)
        {
            OpenPro();
        }

        /// <summary>
        /// 打开项目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OpenManageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenPro();
        }

        /// <summary>
        /// 导入文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolComeback_Click(object sender, EventArgs e)
        {
            ImportHDAandHis();
        }

        /// <summary>
        /// 打开文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OpenFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ImportHDAandHis();
        }

        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Application.Exit raises FormClosing, so the exit confirmation in
            // MainForm_FormClosing still applies and can cancel the exit.
            Application.Exit();
        }

        /// <summary>
        /// 搜素仪表文件夹
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolSerch_Click(object sender, EventArgs e)
        {
            try
            {
                // A true result means an external collection program is running; the check has
                // already told the user, so the handler just stops.
                if (CheckRealSoftAndHisSoft())
                {
                    return;
                }

                // Unlike the menu entry below, the toolbar button rescans serial ports first, so
                // ports plugged in since startup are in the port table before the search dialog
                // opens.
                InitComputerDef();
                QueryPraSetting pro = new QueryPraSetting(this);
                pro.ShowDialog();
            }
            catch (Exception ee)
            {
                // The exception is only logged; the user sees no message.
                Syslog.Instance.AppLog(Assistant.Syslog.LOG_LEVEL.EXCEPTION, "FrmMainForm.cs toolSerch_Click:" + ee.Message.ToString());
            }
        }

        /// <summary>
        /// 搜素仪表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FindToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (CheckRealSoftAndHisSoft())
                {
                    return;
                }

                // Opens the search dialog with whatever ports were registered at startup or by the
                // last rescan.
                QueryPraSetting pro = new QueryPraSetting(this);
                pro.ShowDialog();
            }
            catch (Exception ee)
            {
                Syslog.Instance.AppLog(Assistant.Syslog.LOG_LEVEL.EXCEPTION, "FrmMainForm.cs toolSerch_Click:" + ee.Message.ToString());
            }
        }

        /// <summary>
        /// 导航
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NavigationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The navigation tree is rebuilt when it was never made or has been closed, because a
            // disposed DockContent cannot be shown again.
            if (_FirstForm.m_instru == null || _FirstForm.m_instru.IsDisposed)
            {
                _FirstForm.m_instru = new FrmInstrumentTreeView(this);
            }
            // Shown as an auto-hide pane on the left edge of the dock panel.
            _FirstForm.m_instru.Show(DockPanelMain, WeifenLuo.WinFormsUI.Docking.DockState.DockLeftAutoHide);
        }

        /// <summary>
        /// 关于HIS
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AboutHISToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmAbout fabout = new FrmAbout();
            fabout.ShowDialog();
        }

        /// <summary>
        /// 多文件模式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompareModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Answering anything but Yes leaves the mode, menus and _ShowModel unchanged.
            if (MessageBox.Show(m_Rm.GetString("MsgFileComp"), m_Rm.GetString("MsgTip"),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) != DialogResult.Yes)
            {
                return;
            }
            // Import is disabled in compare mode, which matches OpenFile rejecting HDA/HIS files
            // while _ShowModel is 1.
            CompareModeToolStripMenuItem.Checked = true;
            SingleModeToolStripMenuItem.Checked = false;
            toolComeback.Enabled = false;
            OpenFileToolStripMenuItem.Enabled = false;
            Globle._ShowModel = 1;
            toolstripMode.Text = m_Rm.GetString("ToolStripCompareMode");
            // When the group list has items but none is selected, the item at ProSelectIndex is
            // selected so OpenPro2 has a group to reopen; ProSelectIndex must be below Items.Count
            // or the indexer throws.
            if (_FirstForm.listViewMain.Items.Count > 0)
            {
                if (_FirstForm.listViewMain.SelectedItems.Count == 0)
                {
                    _FirstForm.listViewMain.Items[ProSelectIndex].Selected = true;
                }
            }
            // Called after _ShowModel changes, so the group is reopened under the new mode.
            _FirstForm.OpenPro2();
            // Brings the compare-mode file page to the front when one exists.
            if (_FirstForm.m_instru._FileInfo != null)
            {
                _FirstForm.m_instru._FileInfo.DockHandler.Activate();
            }
        }

        /// <summary>
        /// 单文件模式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SingleModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(m_Rm.GetString("MsgFileSingle"), m_Rm.GetString("MsgTip"),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) != DialogResult.Yes)
            {
                return;
            }
            // The mirror of the compare-mode handler: import comes back and _ShowModel returns to
            // 0.
            CompareModeToolStripMenuItem.Checked = false;
            SingleModeToolStripMenuItem.Checked = true;
            toolComeback.Enabled = true;
            OpenFileToolStripMenuItem.Enabled = true;
            Globle._ShowModel = 0;
            toolstripMode.Text = m_Rm.GetString("ToolStripSingleMode");
            if (_FirstForm.listViewMain.Items.Count > 0)
            {
                if (_FirstForm.listViewMain.SelectedItems.Count == 0)
                {
                    _FirstForm.listViewMain.Items[ProSelectIndex].Selected = true;
                }
            }
            _FirstForm.OpenPro2();
            // Brings the single-file page to the front when one exists.
            if (_FirstForm.m_instru._SingelFileInfo != null)
            {
                _FirstForm.m_instru._SingelFileInfo.DockHandler.Activate();
            }
        }

        /// <summary>
        /// 曲线Y刻度设定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CurveYSetToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 关于
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolAbout_Click(object sender, EventArgs e)
        {
            FrmAbout fabout = new FrmAbout();
            fabout.ShowDialog();
        }

        /// <summary>
        /// 显示起始页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FirstPageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // _FirstForm must already have been created (OpenFile does this); a closed start page
            // is rebuilt because a disposed form cannot be shown again.
            if (_FirstForm.IsDisposed)
            {
                _FirstForm = new FirstForm(this);
            }
            _FirstForm.Show(DockPanelMain, WeifenLuo.WinFormsUI.Docking.DockState.Document);
        }

        /// <summary>
        /// 打开项目
        /// </summary>
        public void OpenPro()
        {
            // The filter and title come from resources; the chosen file goes through FileDropShm
            // with false, the same call OpenFile makes for a group file passed to the program.
            OpenFileDialog ofile = new OpenFileDialog();//声明打开项目文件关系
            ofile.Filter = m_Rm.GetString("ProFilter");
            ofile.Title = m_Rm.GetString("OpenPro");//载入仪表组
            if (ofile.ShowDialog() == DialogResult.OK)
            {
                string dragName = ofile.FileName;
                _FirstForm.FileDropShm(dragName, false);
                // The group list is refreshed after the load so it includes the group just opened.
                _FirstForm.RefurbishListView();//仪表组列表                           
            }
        }

        /// <summary>
        /// 设置Tool 和 Menu可用性
        /// </summary>
        /// <param name="State"></param>
        public void SetMenuAndToolMenuEnable(bool State)
        {
            // One switch for every command that needs a loaded group; the separator before the
            // About button is hidden rather than disabled.
            RealDataToolStripMenuItem.Enabled = State;
            HisDataToolStripMenuItem.Enabled = State;
            toolEventList.Enabled = State;
            ToolStripReadInfoMenuItem.Enabled = State;
            toolStripButton1.Enabled = State;
            toolStripSeparator11.Visible = State;
            toolStripGetHisData.Enabled = State;
            HisDataToolStripMenuItem.Enabled = State;
            RealDataToolStripMenuItem.Enabled = State;
            toolNew.Enabled = State;
            NewMeterToolStripMenuItem.Enabled = State;
            CompareModeToolStripMenuItem.Enabled = State;
            toolStripTime.Enabled = State;
        }

        /// <summary>
        /// 历史数据采集
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripGetHisData_Click(object sender, EventArgs e)
        {
            bool bIns = false;
            // Collection is refused while the external history or real-time program runs, since
            // both would use the same meters.
            if (CheckRealSoftAndHisSoft())
            {
                return;
            }
            if (bIns)
            {
                if (MessageBox.Show(m_Rm.GetString("MsgRead"), m_Rm.GetString("MsgTip"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    FrmGetHisData frmGetHisData = new FrmGetHisData(this, _FirstForm.m_instru.p_Manager.ModProjectMain, _FirstForm.m_instru.RectList);
                    frmGetHisData.MdiParent = this;
                    frmGetHisData.ShowDialog();
                }
            }
            else
            {
                // The history dialog gets this form, the group's project record and the tree's
                // RectList, and runs modally.
                FrmGetHisData frmGetHisData = new FrmGetHisData(this, _FirstForm.m_instru.p_Manager.ModProjectMain, _FirstForm.m_instru.RectList);
                frmGetHisData.ShowDialog();
            }
        }

        /// <summary>
        /// 实时数据采集
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolRealData_Click(object sender, EventArgs e)
        {
            // The toolbar's event-list button reads the cumulative report and information list,
            // the same as the menu's read-info entry.
            ReadInfo();
        }

        /// <summary>
        /// 实时数据采集
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RealDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Starts real-time collection from the menu, the same path as the toolbar's real-time
            // button.
            StartRealTimeSoft();
        }

        /// <summary>
        /// 检查软件启动状态
        /// </summary>
        /// <returns></returns>
        public bool CheckRealSoftAndHisSoft()
        {
            // Scans every running process; the first whose name equals StartExe.HISEXE or
            // StartExe.RTexe exactly, case included, triggers the MsgExist box and a true result,
            // and false means none matched.
            Process[] processes = Process.GetProcesses();
            foreach (Process p in processes)
            {
                // Mono reads a process's name only here, and throws for one that has ended since.
                string name;
                try
                {
                    name = p.ProcessName;
                }
                catch (InvalidOperationException)
                {
                    continue;
                }
                // ProcessName has no ".exe" suffix, so the StartExe names are compared in that
                // form.
                if (name == StartExe.HISEXE || name == StartExe.RTexe)
                {
                    MessageBox.Show(m_Rm.GetString("MsgExist"), m_Rm.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 实时数据
        /// </summary>
        private void StartRealTimeSoft()
        {
            if (CheckRealSoftAndHisSoft())
            {
                return;
            }
            // Real-time collection runs in a modal dialog over the current group's meters.
            FrmGetRealData frg = new FrmGetRealData(_FirstForm.m_instru.p_Manager.ModProjectMain, _FirstForm.m_instru.RectList);
            frg.ShowDialog();
        }

        /// <summary>
        /// 历史数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HisDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool bIns = false;
            if (CheckRealSoftAndHisSoft())
            {
                return;
            }
            if (bIns)
            {
                if (MessageBox.Show(m_Rm.GetString("MsgRead"), m_Rm.GetString("MsgTip"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    FrmGetHisData frmGetHisData = new FrmGetHisData(this, _FirstForm.m_instru.p_Manager.ModProjectMain, _FirstForm.m_instru.RectList);
                    frmGetHisData.ShowDialog();
                }
            }
            else
            {
                FrmGetHisData frmGetHisData = new FrmGetHisData(this, _FirstForm.m_instru.p_Manager.ModProjectMain, _FirstForm.m_instru.RectList);
                frmGetHisData.ShowDialog();
            }
        }

        /// <summary>
        /// 读取累积报表和信息列表
        /// </summary>
        private void ReadInfo()
        {
            if (CheckRealSoftAndHisSoft())
            {
                return;
            }
            // Reads the cumulative report and information list for the current group's meters in a
            // modal dialog.
            FrmReadInfo frg = new FrmReadInfo(_FirstForm.m_instru.p_Manager.ModProjectMain, _FirstForm.m_instru.RectList);
            frg.ShowDialog();
        }

        /// <summary>
        /// 用户帮助
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserHelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 恢复仪表组
        /// </summary>
        public void ReCoverPro()
        {
            // Delegates to the start page, which owns the group list.
            _FirstForm.ReCoverPro();
        }

        /// <summary>
        /// 导入HDA和HIS文件
        /// </summary>
        public void ImportHDAandHis()
        {
            // FileName is cleared so the dialog opens with an empty name rather than the last
            // choice or the designer's value.
            OFDlgInput.Filter = m_Rm.GetString("TxtOFDlgInput");
            OFDlgInput.Title = m_Rm.GetString("TxtOFDlgInput2");
            OFDlgInput.FileName = "";
            if (OFDlgInput.ShowDialog() == DialogResult.OK)
            {
                //窗体跳转
                string dropName = OFDlgInput.FileName;
                // The extension keeps its dot, e.g. "D:\data\run1.HDA" gives ".HDA"; a name with
                // no dot makes LastIndexOf return -1 and Substring throw
                // ArgumentOutOfRangeException.
                string ext = dropName.Substring(dropName.LastIndexOf("."));
                // An existing, undisposed m_form1 is reused as it stands; the newly chosen
                // dropName and ext reach only a newly constructed form.
                if (_FirstForm.m_form1 == null || _FirstForm.m_form1.IsDisposed)
                {
                    _FirstForm.m_form1 = new SolutionForms.FrmDropForm1(dropName, ext, this);
                }
                // The join option is checked by default and TopMost keeps the non-modal window
                // above the docked content.
                _FirstForm.m_form1.rdbJoin.Checked = true;
                _FirstForm.m_form1.TopMost = true;
                _FirstForm.m_form1.Show();
            }
        }

        /// <summary>
        /// 窗体载入 确定默认仪表组
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // The splash appears before the load work; timer1, enabled with a 3000 ms interval,
            // hides it later.
            splashForm.Show();
            splashForm.ShowInTaskbar = false;

            //获取文件参数
            string[] args = Environment.GetCommandLineArgs();
            // GetCommandLineArgs puts the program path at index 0, so exactly two entries means
            // one argument, the file to open; with more arguments none is taken.
            if (args.GetLength(0) == 2)
            {
                XcfFilePath = args[1];
            }

            // Serial ports are registered before the first dialog that may list them.
            InitComputerDef();
            this.ControlBox = true;
            // The main window stays hidden behind the splash until OpenFile calls Show.
            this.Hide();
        }

        /// <summary>
        /// 扫描串口表
        /// </summary>
        public void InitComputerDef()
        {
            //扫描串口
            Dictionary<int, string> dicCom = Assistant.CommPara.getSerialPortNames();
            // For each port the system reports, a row is added only when its name is not yet in
            // the port table, so rescans add no duplicates.
            foreach (KeyValuePair<int, string> comInfo in dicCom)
            {
                //图形建立连接
                ModCommPortNoType modCommPortNoType = new ModCommPortNoType();
                modCommPortNoType.CommPortNoName = comInfo.Value;
                // New rows get LanguageId 0.
                modCommPortNoType.LanguageId = 0;
                if (!Bll.HisCfg.BllCommPortNoType.Instance().isExistCom(Model.DB.HIS_DB.GetHisSqlConn(), comInfo.Value))
                {
                    // The new row takes the next TypeId after the table's largest, e.g. a maximum
                    // of 4 gives 5.
                    modCommPortNoType.TypeId = Bll.HisCfg.BllCommPortNoType.Instance().GetMaxComTypeId(Model.DB.HIS_DB.GetHisSqlConn()) + 1;
                    Bll.HisCfg.BllCommPortNoType.Instance().Add(Model.DB.HIS_DB.GetHisSqlConn(), modCommPortNoType);
                }
            }
        }

        /// <summary>
        /// 关闭欢迎界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The null check and the reset keep the splash from being hidden twice; stopping the
            // timer makes this tick's OpenFile call happen only once.
            if (splashForm != null)
            {
                splashForm.Hide();
                splashForm = null;
            }
            timer1.Stop();
            OpenFile();
        }

        /// <summary>
        /// 创建默认项目配置文档
        /// </summary>
        public void CreatDefPro()
        {
            // Builds the record of the default group with both timestamps in "yyyy-MM-dd HH:mm:ss"
            // format and a generated ShmKey of KEY_HIS.RANDOM_PROJECT_LENGTH characters.
            AppPara appPara = new AppPara();
            ModProjectMain modProMain = new ModProjectMain();
            modProMain.CreateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            modProMain.ModifyTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            modProMain.ShmKey = CharDeal.GenerateCheckCode(KEY_HIS.RANDOM_PROJECT_LENGTH);
            modProMain.State = STATE.DEF_PRO;
            modProMain.ShmPath = appPara.DefProjectPath + "\\默认仪表组";
            modProMain.ProName = "默认仪表组";
            string saveViewPath = modProMain.ShmPath + HIS_DB.PROJECT_CONFIG_PATH;//视图         
            // When the folder already exists CreateDirectory loads the group there instead and
            // returns false, so nothing below is copied or added twice.
            if (!CreateDirectory(modProMain.ShmPath, "默认仪表组", modProMain, true))
            {
                return;
            }
            // The template config database is copied into the group folder, replacing any file
            // already there, before records are written into the copy.
            File.Copy(appPara.DefProjectConfigDBPath, saveViewPath, true);
            // The record goes first into the HIS config database, then, with Id set to -1, into
            // the group's own copied database.
            Bll.ProjectCfg.BllProjectMain.Instance().Add(appPara.HisConfigSqlConn, modProMain);
            modProMain.Id = -1;
            Bll.ProjectCfg.BllProjectMain.Instance().AddProMainInfo(HIS_DB.ACCESS_DB_DEFCONN + saveViewPath, modProMain);
            // Refreshes the start page's list so the new default group appears.
            _FirstForm.RefurbishListView();
        }

        /// <summary>
        /// 创建文档路径
        /// </summary>
        /// <param name="FilePath">将要创建的项目文档路径</param>
        /// <param name="ProjectName">项目的名字</param>
        /// <param name="isFirstDef">判断是否使用默认项目 true使用， false 不使用</param>
        /// <returns>false 为创建路径失败</returns>
        public bool CreateDirectory(string FilePath, string ProjectName, ModProjectMain modProMain, bool isFirstDef)
        {
            //包括文件创建
            try
            {
                // The group file sits inside the group folder and is named after the group, e.g.
                // FilePath "D:\Groups\G1" and name "G1" give "D:\Groups\G1\G1" plus the
                // FILE_BACK.SHM extension.
                string shmPath = FilePath + "\\" + ProjectName + FILE_BACK.SHM;//shm路径                
                // A missing folder is created and a fresh group file is written into it; an
                // existing folder is treated as an existing group, whose file is loaded through
                // FileDropShm before false is returned.
                if (!System.IO.Directory.Exists(FilePath))
                {
                    System.IO.Directory.CreateDirectory(FilePath);
                    // Right after the folder is created, a group file there makes the method
                    // return false without overwriting it.
                    if (System.IO.File.Exists(shmPath))
                    {
                        return false;
                    }
                    else
                    {
                        HISCurrFun.CreatXmlFile(modProMain.ProName, modProMain.ShmKey, shmPath, modProMain.CreateTime, modProMain.ModifyTime);//创建shm文件
                    }
                }
                else
                {
                    // isFirstDef reaches FileDropShm unchanged; CreatDefPro passes true.
                    _FirstForm.FileDropShm(shmPath, isFirstDef);
                    return false;
                }
            }
            catch
            {
                // Any exception, from creating the folder or writing the file, is swallowed and
                // reported only as false.
                return false;
            }
            return true;
        }

        /// <summary>
        /// 杀死弹出窗体
        /// </summary>
        private void KillMessageBox()
        {
            // FindWindow looks for a top-level window whose title equals the localized MsgTip
            // string; only the first match is closed, and PostMessage does not wait for it to go
            // away.
            IntPtr ptrWnd = FindWindow(null, m_Rm.GetString("MsgTip"));
            if (ptrWnd != IntPtr.Zero)
            {
                PostMessage(ptrWnd, WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
            }
        }

        /// <summary>
        /// 文件打开
        /// </summary>
        private void OpenFile()
        {
            // FindWindow and PostMessage come from user32.dll; where that library or entry point
            // is missing the call throws one of these two types, which is ignored so opening the
            // file goes on.
            try { KillMessageBox(); } catch (Exception e) when (e is EntryPointNotFoundException || e is DllNotFoundException) { }
            // XcfFilePath holds the command-line path from Load or the path sent in WM_COPYDATA.
            string dropName = XcfFilePath;

            // With no file to open the window is shown with a new start page, and when the HIS
            // config database has no default group one is created and opened.
            if (dropName == String.Empty)
            {
                Show();
                _FirstForm = new FirstForm(this);
                _FirstForm.Show(DockPanelMain, WeifenLuo.WinFormsUI.Docking.DockState.Document);
                if (!Bll.ProjectCfg.BllProjectMain.Instance().BoolisExitDef(HIS_DB.GetSqlConn(g_AppPara.DirectoryPath + HIS_DB.DB_TP_PATH + HIS_DB.HIS_CONFIG_PATH)))
                {
                    CreatDefPro(); //创建默认仪表
                    _FirstForm.OpenPro2();
                }
                return;
            }
            // Same extension split as in ImportHDAandHis, so a path with no dot throws here and
            // the exception leaves OpenFile.
            string ext = dropName.Substring(dropName.LastIndexOf("."));
            // The start page is created if needed, because every branch below uses it.
            if (_FirstForm == null)
            {
                _FirstForm = new FirstForm(this);
            }
            // HDA and HIS extensions are compared upper-cased, while the group-file check below
            // uses lower case, so the FileTypes constants are expected in those cases.
            if (ext.ToUpper() == FileTypes.HDA_FILE || ext.ToUpper() == FileTypes.HIS_FILE)
            {
                FrmDropForm1 drop = new FrmDropForm1(dropName, ext, this);
                // While the start page is hidden the drop dialog runs modally, and
                // IsDoubleClikFile tells the block at the end of this method to reopen the group
                // once it closes.
                if (_FirstForm.IsHidden)
                {
                    drop.rdbJoin.Enabled = true;
                    IsDoubleClikFile = true;
                    drop.TopMost = true;
                    drop.ShowDialog();
                }
                else
                {
                    //如果是多文件,那么判断一下现在是单文件还是多文件
                    if (Globle._ShowModel == 0)//单文件
                    {
                        // In single-file mode with a drop form already created, the window is only
                        // maximized and the new file is not shown.
                        if (_FirstForm.m_form1 != null)
                        {
                            this.WindowState = FormWindowState.Maximized;
                            return;
                        }
                        drop.TopMost = true;
                        IsDoubleClikFile = false;
                        drop.rdbJoin.Checked = true;//默认勾选对比曲线
                        drop.Show();
                    }
                    else
                    {
                        // Compare mode does not accept an imported data file, so the user is told
                        // and nothing opens.
                        this.WindowState = FormWindowState.Maximized;
                        MessageBox.Show(m_Rm.GetString("MsgFile"), m_Rm.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }
            }
            // A group file is loaded as a group; an HDA or HIS file that reached here also goes on
            // to show the window.
            if (ext.ToLower() == FileTypes.SHM_FILE)//导入文档
            {
                _FirstForm.FileDropShm(dropName, false);
            }
            //双击的是文件则显示窗体界面
            Show();
            // Docks the start page as a document, which docks it if it was not shown yet.
            _FirstForm.Show(DockPanelMain, WeifenLuo.WinFormsUI.Docking.DockState.Document);

            // The flag is cleared first so the reopen below runs once per file.
            if (IsDoubleClikFile)
            {
                IsDoubleClikFile = false;
                // boolTempPro is read and reset here: when set, the group list is reloaded, its
                // last item is selected with image 0 and opened, and any curve window is brought
                // to the front.
                if (boolTempPro)
                {
                    _FirstForm.GetListViewData();
                    if (_FirstForm.listViewMain.Items.Count > 0)
                    {
                        _FirstForm.listViewMain.Items[_FirstForm.listViewMain.Items.Count - 1].Selected = true;
                        _FirstForm.listViewMain.Items[_FirstForm.listViewMain.Items.Count - 1].ImageIndex = 0;
                    }
                    _FirstForm.OpenPro2();
                    if (_Curve != null)
                    {
                        _Curve.DockHandler.Activate();
                    }
                    boolTempPro = false;
                }
            }
        }

        /// <summary>
        /// 调整TOOLSTRIP内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DockPanelMain_ActiveDocumentChanged(object sender, EventArgs e)
        {
            try
            {
                // While the curve window exists, its channel panel docks right and the tree
                // auto-hides only while that window is the active document; otherwise the panel
                // hides and the tree docks left.
                if (_Curve != null)
                {
                    // The match is on the form's Name string, so renaming that form breaks this
                    // test; when no document is active ActiveDocument is null and the
                    // NullReferenceException goes to the catch below.
                    if (DockPanelMain.ActiveDocument.DockHandler.Form.Name != "FrmCurve")
                    {
                        _Curve.frmChinfo.DockState = WeifenLuo.WinFormsUI.Docking.DockState.Hidden;
                        _FirstForm.m_instru.DockState = WeifenLuo.WinFormsUI.Docking.DockState.DockLeft;
                    }
                    else
                    {
                        _Curve.frmChinfo.DockState = WeifenLuo.WinFormsUI.Docking.DockState.DockRight;
                        _FirstForm.m_instru.DockState = WeifenLuo.WinFormsUI.Docking.DockState.DockLeftAutoHide;
                    }
                }

                // Same rule for the multi-file curve window; when both curve windows exist this
                // block runs last, so its tree state wins.
                if (_mulCurve != null)
                {
                    if (DockPanelMain.ActiveDocument.DockHandler.Form.Name != "FrmMulCurve")
                    {
                        _mulCurve.m_frmchl.DockState = WeifenLuo.WinFormsUI.Docking.DockState.Hidden;
                        _FirstForm.m_instru.DockState = WeifenLuo.WinFormsUI.Docking.DockState.DockLeft;
                    }
                    else
                    {
                        _mulCurve.m_frmchl.DockState = WeifenLuo.WinFormsUI.Docking.DockState.DockRight;
                        _FirstForm.m_instru.DockState = WeifenLuo.WinFormsUI.Docking.DockState.DockLeftAutoHide;
                    }
                }
            }
            catch (Exception ex)
            {
                Syslog.Instance.AppLog(Assistant.Syslog.LOG_LEVEL.EXCEPTION, "FrmMainForm.cs DockPanelMain_ActiveDocumentChanged: " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// 新建
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 新建仪表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            NewMeter();
        }

        /// <summary>
        /// 时间同步
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripTime_Click(object sender, EventArgs e)
        {
            // The button is disabled at once so a second click cannot start another sync; each
            // early return and both exits of SameTime enable it again.
            toolStripTime.Enabled = false;
            if (CheckRealSoftAndHisSoft())
            {
                toolStripTime.Enabled = true;
                return;
            }
            // proPath is written here on the UI thread before the worker starts, because SameTime
            // reads it rather than taking a parameter.
            proPath = _FirstForm.m_instru.p_Manager.ModProjectMain.ShmPath;//项目路径
            // The group's config database must exist, because SameTime reads the meter list from
            // it.
            if (!File.Exists(proPath + HIS_DB.PROJECT_CONFIG_PATH))
            {
                MessageBox.Show(proPath + HIS_DB.PROJECT_CONFIG_PATH + m_Rm.GetString("MsgNoExists"), m_Rm.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                toolStripTime.Enabled = true;
                return;
            }
            // Thread defaults to foreground, so the process stays alive until the sync finishes
            // even if the window closes.
            Thread thr = new Thread(SameTime);
            thr.Start();
        }

        /// <summary>
        /// 项目路径
        /// </summary>
        string proPath;

        /// <summary>
        /// 时间同步
        /// </summary>
        public void SameTime()
        {
            try
            {
                //仪表数据
                string sqlConnHis = g_AppPara.DirectoryPath + HIS_DB.DB_TP_PATH + HIS_DB.HIS_CONFIG_PATH;
                // These arguments, with "id" below, are passed to GetAllMeterList as they stand.
                int projectId = 0;//默认仪表子目录
                string MeterClassName = "*";
                string MeterName = "";

                //项目对应模板路径
                string sqlConnPro = HIS_DB.GetSqlConn(proPath + HIS_DB.PROJECT_CONFIG_PATH);
                // The template table comes from the group's own database and is handed to the
                // meter-list query.
                DataTable dtTmplNameId = BllPubOperate.Instance().GetAllMeterDBName(sqlConnPro);
                List<DeviceInfo> lstMID = Bll.Base.MeterCfg.BllViewModMeterInfo.Instance().GetAllMeterList(proPath, sqlConnHis, projectId, MeterClassName, MeterName, "id", dtTmplNameId);

                for (int i = 0; i < lstMID.Count; i++)
                {
                    // Meters with CommType "Comm" get a serial port built from their stored
                    // settings; every other value is treated as UDP to IPAddress and FenreTroPort.
                    if (lstMID[i].viewModMeterInfo.CommType == "Comm")//串口
                    {
                        // Parity and stop bits are cast from numbers, e.g. ParityTypeId 2 gives
                        // Parity.Even and StopBitName "1" gives StopBits.One; a baud rate that is
                        // not a number makes int.Parse throw, which ends the loop and shows
                        // MsgInfo5.
                        _media = new SerialMedia(lstMID[i].viewModMeterInfo.CommPortNoName, int.Parse(lstMID[i].viewModMeterInfo.BaudRateName),
                        (Parity)(int)lstMID[i].viewModMeterInfo.ParityTypeId, Convert.ToInt32(lstMID[i].viewModMeterInfo.DataBitsName), (StopBits)Convert.ToInt32(lstMID[i].viewModMeterInfo.StopBitName));
                        // Each meter gets its own media in _media, which the overload closes and
                        // clears after sending.
                        SameTime(_media, lstMID[i].viewModMeterInfo);
                    }
                    else//网口
                    {
                        _media = new UDPMedia(lstMID[i].viewModMeterInfo.IPAddress, (int)lstMID[i].viewModMeterInfo.FenreTroPort);
                        SameTime(_media, lstMID[i].viewModMeterInfo);
                    }
                }
                // Waits 500 ms after the last meter before the completion message.
                System.Threading.Thread.Sleep(500);
                // The message box and the button change run on the worker thread, relying on the
                // cross-thread check the constructor turned off.
                MessageBox.Show(m_Rm.GetString("MsgInfo"), m_Rm.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                toolStripTime.Enabled = true;
            }
            catch
            {
                // Any failure for any meter stops the loop, so meters after it are not synced, and
                // the button is enabled again.
                MessageBox.Show(m_Rm.GetString("MsgInfo5"), m_Rm.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                toolStripTime.Enabled = true;
            }
        }

        /// <summary>
        /// 时间同步
        /// </summary>
        /// <param name="_media"></param>
        /// <param name="viewModMeterInfo"></param>
        /// <returns></returns>
        protected bool SameTime(ICommMedia media, Model.DB.MeterCfg.ViewModMeterInfo viewModMeterInfo)
        {
            // Builds a broadcast frame whose comm device comes from the meter's configuration and
            // sends it once over the given media; the returned true only means Send did not throw.
            Meter meter = null;
            Frame frame = new BroadCastFrame00(meter);
            frame.commDevice = new General.CommDevice(viewModMeterInfo);
            frame.commDevice.viewModMeterInfo = viewModMeterInfo;
            FrameCommProc cp = new FrameCommProc(frame, media);
            try
            {
                // The finally block runs even if Send throws, and the exception then goes on to
                // the caller's catch.
                cp.Send(9600);
            }
            finally
            {
                // The close acts on the _media field, which the calling loop has just set to the
                // same media it passed in.
                if (_media != null)
                {
                    _media.Close();
                    _media = null;
                }
            }
            return true;
        }

        /// <summary>
        /// 通讯
        /// </summary>
        /// <param name="m"></param>
        protected override void DefWndProc(ref System.Windows.Forms.Message m)
        {
            // Only WM_COPYDATA is handled here; every other message goes to the base class.
            switch (m.Msg)
            {
                case 0x004A://自定义WM_COPYDATA值
                    {
                        // GetLParam marshals the sender's block into the struct; the path is then
                        // opened through OpenFile, the same way as a path passed on the command
                        // line.
                        COPYDATASTRUCT cds = (COPYDATASTRUCT)m.GetLParam(typeof(COPYDATASTRUCT));
                        XcfFilePath = cds.lpData;
                        OpenFile();
                        break;
                    }
                default:
                    {
                        base.DefWndProc(ref m);
                        break;
                    }
            }
        }

        /// <summary>
        /// 恢复参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same restore as ReCoverPro, routed through the start page.
            _FirstForm.ReCoverPro();
        }

        /// <summary>
        /// 参数备份
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BakToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Group backup is handled by the start page.
            _FirstForm.SaveProjectEvent();
        }

        /// <summary>
        /// 更新状态条
        /// </summary>
        /// <param name="ProName"></param>
        /// <param name="MeterName"></param>
        /// <param name="FileName"></param>
        public void upDatestoolstrip(string ProName, string MeterName, string FileName)
        {
            // The group label is always written; "--" for the meter or file leaves that part out,
            // e.g. ("G1", "M1", "--") gives CurrentPro + "G1   " + CurrentMeter + "M1   ".
            toolPro.Text = m_Rm.GetString("CurrentPro") + ProName + "   ";
            if (MeterName != "--")
            {
                toolPro.Text += m_Rm.GetString("CurrentMeter") + MeterName + "   ";
            }
            if (FileName != "--")
            {
                toolPro.Text += m_Rm.GetString("CurrentFile") + FileName;
            }
        }

        /// <summary>
        /// 打开帮助文档
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserHelpToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            try
            {
                // The manual is looked up in the program directory; its path keeps the leading
                // backslash because DirectoryPath is joined by plain concatenation.
                string helpPath = @"\使用说明.pdf";
                if (File.Exists(g_AppPara.DirectoryPath + helpPath))
                {
                    ProcessStartInfo hlepInfo = new ProcessStartInfo(g_AppPara.DirectoryPath + helpPath);
                    // Process.Start with a document path opens it in the program the system
                    // associates with PDF files; failure there reaches the catch and shows Msgpdf.
                    Process.Start(hlepInfo);
                }
                else
                {
                    MessageBox.Show(m_Rm.GetString("MsgViewFile"), m_Rm.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch
            {
                MessageBox.Show(m_Rm.GetString("Msgpdf"), m_Rm.GetString("MsgTip"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 窗体关闭事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // DefaultDesktopOnly shows the confirmation on the active desktop; Yes lets the close
            // go on and any other answer cancels it.
            if (MessageBox.Show(m_Rm.GetString("MsgClose"), m_Rm.GetString("MsgTip"), MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                   MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly) == DialogResult.Yes)
            {
                e.Cancel = false;
                return;
            }
            e.Cancel = true;
        }

        /// <summary>
        /// 实时采集
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Same path as the real-time menu entry.
            StartRealTimeSoft();
        }

        /// <summary>
        /// 仪表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 仪表MToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 读取信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 读取信息ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same read as the toolbar's event-list button.
            ReadInfo();
        }

        #endregion

        #region  组件生成的代码

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds timer1 among others, so disposing it also stops and releases the
            // timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.FileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenManageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BakToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ReToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.ExitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.仪表MToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NewMeterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FindToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.OpenFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HisDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RealDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripReadInfoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CompareModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SingleModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NavigationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FirstPageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.UserHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AboutHISToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolNew = new System.Windows.Forms.ToolStripButton();
            this.toolOpen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolComeback = new System.Windows.Forms.ToolStripButton();
            this.toolSerch = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripGetHisData = new System.Windows.Forms.ToolStripButton();
            this.toolEventList = new System.Windows.Forms.ToolStripButton();
            this.toolStripTime = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.toolAbout = new System.Windows.Forms.ToolStripButton();
            this.OFDlgInput = new System.Windows.Forms.OpenFileDialog();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolCompany = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolstripMode = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolPro = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.DockPanelMain = new WeifenLuo.WinFormsUI.Docking.DockPanel();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.SystemColors.Control;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileToolStripMenuItem,
            this.仪表MToolStripMenuItem,
            this.SetToolStripMenuItem,
            this.ViewToolStripMenuItem,
            this.HelpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(992, 25);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // FileToolStripMenuItem
            // 
            this.FileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NewToolStripMenuItem,
            this.OpenManageToolStripMenuItem,
            this.BakToolStripMenuItem,
            this.ReToolStripMenuItem,
            this.toolStripSeparator3,
            this.ExitToolStripMenuItem});
            this.FileToolStripMenuItem.Name = "FileToolStripMenuItem";
            this.FileToolStripMenuItem.Size = new System.Drawing.Size(58, 21);
            this.FileToolStripMenuItem.Text = "文件(&F)";
            // 
            // NewToolStripMenuItem
            // 
            this.NewToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("NewToolStripMenuItem.Image")));
            this.NewToolStripMenuItem.Name = "NewToolStripMenuItem";
            this.NewToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.NewToolStripMenuItem.Text = "新建仪表组(&N)";
            this.NewToolStripMenuItem.Click += new System.EventHandler(this.NewToolStripMenuItem_Click);
            // 
            // OpenManageToolStripMenuItem
            // 
            this.OpenManageToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("OpenManageToolStripMenuItem.Image")));
            this.OpenManageToolStripMenuItem.Name = "OpenManageToolStripMenuItem";
            this.OpenManageToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.OpenManageToolStripMenuItem.Text = "载入仪表组(&O)";
            this.OpenManageToolStripMenuItem.Click += new System.EventHandler(this.OpenManageToolStripMenuItem_Click);
            // 
            // BakToolStripMenuItem
            // 
            this.BakToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("BakToolStripMenuItem.Image")));
            this.BakToolStripMenuItem.Name = "BakToolStripMenuItem";
            this.BakToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.BakToolStripMenuItem.Text = "备份仪表组(&B)";
            this.BakToolStripMenuItem.Click += new System.EventHandler(this.BakToolStripMenuItem_Click);
            // 
            // ReToolStripMenuItem
            // 
            this.ReToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ReToolStripMenuItem.Image")));
            this.ReToolStripMenuItem.Name = "ReToolStripMenuItem";
            this.ReToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.ReToolStripMenuItem.Text = "恢复仪表组(&R)";
            this.ReToolStripMenuItem.Click += new System.EventHandler(this.ReToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(151, 6);
            // 
            // ExitToolStripMenuItem
            // 
            this.ExitToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ExitToolStripMenuItem.Image")));
            this.ExitToolStripMenuItem.Name = "ExitToolStripMenuItem";
            this.ExitToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.ExitToolStripMenuItem.Text = "退出(&X)";
            this.ExitToolStripMenuItem.Click += new System.EventHandler(this.ExitToolStripMenuItem_Click);
            // 
            // 仪表MToolStripMenuItem
            // 
            this.仪表MToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NewMeterToolStripMenuItem,
            this.FindToolStripMenuItem,
            this.toolStripSeparator5,
            this.OpenFileToolStripMenuItem,
            this.HisDataToolStripMenuItem,
            this.RealDataToolStripMenuItem,
            this.ToolStripReadInfoMenuItem});
            this.仪表MToolStripMenuItem.Name = "仪表MToolStripMenuItem";
            this.仪表MToolStripMenuItem.Size = new System.Drawing.Size(64, 21);
            this.仪表MToolStripMenuItem.Text = "仪表(&M)";
            this.仪表MToolStripMenuItem.Click += new System.EventHandler(this.仪表MToolStripMenuItem_Click);
            // 
            // NewMeterToolStripMenuItem
            // 
            this.NewMeterToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("NewMeterToolStripMenuItem.Image")));
            this.NewMeterToolStripMenuItem.Name = "NewMeterToolStripMenuItem";
            this.NewMeterToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.NewMeterToolStripMenuItem.Text = "新建仪表(&N)";
            this.NewMeterToolStripMenuItem.Click += new System.EventHandler(this.新建仪表ToolStripMenuItem_Click);
            // 
            // FindToolStripMenuItem
            // 
            this.FindToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("FindToolStripMenuItem.Image")));
            this.FindToolStripMenuItem.Name = "FindToolStripMenuItem";
            this.FindToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.FindToolStripMenuItem.Text = "搜索仪表(&Q)";
            this.FindToolStripMenuItem.Click += new System.EventHandler(this.FindToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(162, 6);
            // 
            // OpenFileToolStripMenuItem
            // 
            this.OpenFileToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("OpenFileToolStripMenuItem.Image")));
            this.OpenFileToolStripMenuItem.Name = "OpenFileToolStripMenuItem";
            this.OpenFileToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.OpenFileToolStripMenuItem.Text = "导入文件(&I)";
            this.OpenFileToolStripMenuItem.Click += new System.EventHandler(this.OpenFileToolStripMenuItem_Click);
            // 
            // HisDataToolStripMenuItem
            // 
            this.HisDataToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("HisDataToolStripMenuItem.Image")));
            this.HisDataToolStripMenuItem.Name = "HisDataToolStripMenuItem";
            this.HisDataToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.HisDataToolStripMenuItem.Text = "历史数据采集(&H)";
            this.HisDataToolStripMenuItem.Click += new System.EventHandler(this.HisDataToolStripMenuItem_Click);
            // 
            // RealDataToolStripMenuItem
            // 
            this.RealDataToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("RealDataToolStripMenuItem.Image")));
            this.RealDataToolStripMenuItem.Name = "RealDataToolStripMenuItem";
            this.RealDataToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.RealDataToolStripMenuItem.Text = "实时数据采集(&R)";
            this.RealDataToolStripMenuItem.Click += new System.EventHandler(this.RealDataToolStripMenuItem_Click);
            // 
            // ToolStripReadInfoMenuItem
            // 
            this.ToolStripReadInfoMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripReadInfoMenuItem.Image")));
            this.ToolStripReadInfoMenuItem.Name = "ToolStripReadInfoMenuItem";
            this.ToolStripReadInfoMenuItem.Size = new System.Drawing.Size(165, 22);
            this.ToolStripReadInfoMenuItem.Text = "信息采集(&E)";
            this.ToolStripReadInfoMenuItem.Click += new System.EventHandler(this.读取信息ToolStripMenuItem_Click);
            // 
            // SetToolStripMenuItem
            // 
            this.SetToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CompareModeToolStripMenuItem,
            this.SingleModeToolStripMenuItem});
            this.SetToolStripMenuItem.Name = "SetToolStripMenuItem";
            this.SetToolStripMenuItem.Size = new System.Drawing.Size(60, 21);
            this.SetToolStripMenuItem.Text = "查看(&V)";
            // 
            // CompareModeToolStripMenuItem
            // 
            this.CompareModeToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("CompareModeToolStripMenuItem.Image")));
            this.CompareModeToolStripMenuItem.Name = "CompareModeToolStripMenuItem";
            this.CompareModeToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.CompareModeToolStripMenuItem.Text = "多文件模式(&C)";
            this.CompareModeToolStripMenuItem.Click += new System.EventHandler(this.CompareModeToolStripMenuItem_Click);
            // 
            // SingleModeToolStripMenuItem
            // 
            this.SingleModeToolStripMenuItem.Checked = true;
            this.SingleModeToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.SingleModeToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("SingleModeToolStripMenuItem.Image")));
            this.SingleModeToolStripMenuItem.Name = "SingleModeToolStripMenuItem";
            this.SingleModeToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.SingleModeToolStripMenuItem.Text = "单文件模式(&S)";
            this.SingleModeToolStripMenuItem.Click += new System.EventHandler(this.SingleModeToolStripMenuItem_Click);
            // 
            // ViewToolStripMenuItem
            // 
            this.ViewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NavigationToolStripMenuItem,
            this.FirstPageToolStripMenuItem});
            this.ViewToolStripMenuItem.Name = "ViewToolStripMenuItem";
            this.ViewToolStripMenuItem.Size = new System.Drawing.Size(60, 21);
            this.ViewToolStripMenuItem.Text = "视图(&V)";
            this.ViewToolStripMenuItem.Visible = false;
            // 
            // NavigationToolStripMenuItem
            // 
            this.NavigationToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("NavigationToolStripMenuItem.Image")));
            this.NavigationToolStripMenuItem.Name = "NavigationToolStripMenuItem";
            this.NavigationToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.NavigationToolStripMenuItem.Text = "导航栏(&M)";
            this.NavigationToolStripMenuItem.Click += new System.EventHandler(this.NavigationToolStripMenuItem_Click);
            // 
            // FirstPageToolStripMenuItem
            // 
            this.FirstPageToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("FirstPageToolStripMenuItem.Image")));
            this.FirstPageToolStripMenuItem.Name = "FirstPageToolStripMenuItem";
            this.FirstPageToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.FirstPageToolStripMenuItem.Text = "起始页(&F)";
            this.FirstPageToolStripMenuItem.Click += new System.EventHandler(this.FirstPageToolStripMenuItem_Click);
            // 
            // HelpToolStripMenuItem
            // 
            this.HelpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.UserHelpToolStripMenuItem,
            this.AboutHISToolStripMenuItem});
            this.HelpToolStripMenuItem.Name = "HelpToolStripMenuItem";
            this.HelpToolStripMenuItem.Size = new System.Drawing.Size(61, 21);
            this.HelpToolStripMenuItem.Text = "帮助(&H)";
            // 
            // UserHelpToolStripMenuItem
            // 
            this.UserHelpToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("UserHelpToolStripMenuItem.Image")));
            this.UserHelpToolStripMenuItem.Name = "UserHelpToolStripMenuItem";
            this.UserHelpToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.UserHelpToolStripMenuItem.Text = "使用说明(&V)";
            this.UserHelpToolStripMenuItem.Click += new System.EventHandler(this.UserHelpToolStripMenuItem_Click_1);
            // 
            // AboutHISToolStripMenuItem
            // 
            this.AboutHISToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("AboutHISToolStripMenuItem.Image")));
            this.AboutHISToolStripMenuItem.Name = "AboutHISToolStripMenuItem";
            this.AboutHISToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.AboutHISToolStripMenuItem.Text = "关于Inscan HIS(&A)";
            this.AboutHISToolStripMenuItem.Click += new System.EventHandler(this.AboutHISToolStripMenuItem_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolNew,
            this.toolOpen,
            this.toolStripSeparator1,
            this.toolComeback,
            this.toolSerch,
            this.toolStripSeparator2,
            this.toolStripButton1,
            this.toolStripGetHisData,
            this.toolEventList,
            this.toolStripTime,
            this.toolStripSeparator11,
            this.toolAbout});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStrip1.Location = new System.Drawing.Point(0, 25);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(992, 46);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolNew
            // 
            this.toolNew.Image = ((System.Drawing.Image)(resources.GetObject("toolNew.Image")));
            this.toolNew.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolNew.Name = "toolNew";
            this.toolNew.Size = new System.Drawing.Size(36, 37);
            this.toolNew.Text = "新建";
            this.toolNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolNew.ToolTipText = "新建仪表";
            this.toolNew.Click += new System.EventHandler(this.toolNew_Click);
            // 
            // toolOpen
            // 
            this.toolOpen.Image = ((System.Drawing.Image)(resources.GetObject("toolOpen.Image")));
            this.toolOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolOpen.Name = "toolOpen";
            this.toolOpen.Size = new System.Drawing.Size(36, 37);
            this.toolOpen.Text = "删除";
            this.toolOpen.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolOpen.Visible = false;
            this.toolOpen.Click += new System.EventHandler(this.toolOpen_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 23);
            // 
            // toolComeback
            // 
            this.toolComeback.Image = ((System.Drawing.Image)(resources.GetObject("toolComeback.Image")));
            this.toolComeback.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolComeback.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolComeback.Name = "toolComeback";
            this.toolComeback.Size = new System.Drawing.Size(36, 37);
            this.toolComeback.Text = "导入";
            this.toolComeback.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolComeback.ToolTipText = "导入文件";
            this.toolComeback.Click += new System.EventHandler(this.toolComeback_Click);
            // 
            // toolSerch
            // 
            this.toolSerch.Image = ((System.Drawing.Image)(resources.GetObject("toolSerch.Image")));
            this.toolSerch.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolSerch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolSerch.Name = "toolSerch";
            this.toolSerch.Size = new System.Drawing.Size(36, 37);
            this.toolSerch.Text = "搜索";
            this.toolSerch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolSerch.ToolTipText = "搜索仪表";
            this.toolSerch.Click += new System.EventHandler(this.toolSerch_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 23);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(36, 37);
            this.toolStripButton1.Text = "实时";
            this.toolStripButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton1.ToolTipText = "实时采集";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripGetHisData
            // 
            this.toolStripGetHisData.Image = ((System.Drawing.Image)(resources.GetObject("toolStripGetHisData.Image")));
            this.toolStripGetHisData.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripGetHisData.Name = "toolStripGetHisData";
            this.toolStripGetHisData.Size = new System.Drawing.Size(36, 37);
            this.toolStripGetHisData.Text = "历史";
            this.toolStripGetHisData.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripGetHisData.ToolTipText = "历史采集";
            this.toolStripGetHisData.Click += new System.EventHandler(this.toolStripGetHisData_Click);
            // 
            // toolEventList
            // 
            this.toolEventList.Image = ((System.Drawing.Image)(resources.GetObject("toolEventList.Image")));
            this.toolEventList.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolEventList.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolEventList.Name = "toolEventList";
            this.toolEventList.Size = new System.Drawing.Size(36, 37);
            this.toolEventList.Text = "信息";
            this.toolEventList.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolEventList.ToolTipText = "读取累积报表和信息列表";
            this.toolEventList.Click += new System.EventHandler(this.toolRealData_Click);
            // 
            // toolStripTime
            // 
            this.toolStripTime.Image = ((System.Drawing.Image)(resources.GetObject("toolStripTime.Image")));
            this.toolStripTime.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripTime.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripTime.Name = "toolStripTime";
            this.toolStripTime.Size = new System.Drawing.Size(36, 37);
            this.toolStripTime.Text = "同步";
            this.toolStripTime.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripTime.ToolTipText = "同步时钟";
            this.toolStripTime.Click += new System.EventHandler(this.toolStripTime_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 23);
            // 
            // toolAbout
            // 
            this.toolAbout.Image = ((System.Drawing.Image)(resources.GetObject("toolAbout.Image")));
            this.toolAbout.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolAbout.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolAbout.Name = "toolAbout";
            this.toolAbout.Size = new System.Drawing.Size(36, 37);
            this.toolAbout.Text = "关于";
            this.toolAbout.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolAbout.Click += new System.EventHandler(this.toolAbout_Click);
            // 
            // OFDlgInput
            // 
            this.OFDlgInput.FileName = "OFDlgInput";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolCompany,
            this.toolstripMode,
            this.toolPro,
            this.toolStripStatusLabel3});
            this.statusStrip1.Location = new System.Drawing.Point(0, 720);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(992, 22);
            this.statusStrip1.TabIndex = 20;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolCompany
            // 
            this.toolCompany.Name = "toolCompany";
            this.toolCompany.Size = new System.Drawing.Size(116, 17);
            this.toolCompany.Text = "上位机数据管理软件";
            // 
            // toolstripMode
            // 
            this.toolstripMode.Name = "toolstripMode";
            this.toolstripMode.Size = new System.Drawing.Size(128, 17);
            this.toolstripMode.Text = "当前模式：单文件模式";
            // 
            // toolPro
            // 
            this.toolPro.Name = "toolPro";
            this.toolPro.Size = new System.Drawing.Size(0, 17);
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(0, 17);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 3000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // DockPanelMain
            // 
            this.DockPanelMain.ActiveAutoHideContent = null;
            this.DockPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DockPanelMain.Location = new System.Drawing.Point(0, 71);
            this.DockPanelMain.Name = "DockPanelMain";
            this.DockPanelMain.Size = new System.Drawing.Size(992, 649);
            this.DockPanelMain.TabIndex = 11;
            this.DockPanelMain.ActiveDocumentChanged += new System.EventHandler(this.DockPanelMain_ActiveDocumentChanged);
            // 
            // MainForm
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(992, 742);
            this.Controls.Add(this.DockPanelMain);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(1000, 726);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// CharSet.Auto resolves to the wide-character FindWindow on Windows; a null class name
        /// matches a window of any class.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "FindWindow", CharSet = CharSet.Auto)]
        private extern static IntPtr FindWindow(String lpClassName, String lpWindowName);
        /// <summary>
        /// PostMessage queues the message and returns at once, so the target closes later on its
        /// own thread.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "PostMessage", CharSet = CharSet.Auto)]
        public static extern int PostMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);
        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem HelpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem UserHelpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AboutHISToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        public System.Windows.Forms.ToolStripButton toolNew;
        public System.Windows.Forms.ToolStripButton toolComeback;
        public System.Windows.Forms.ToolStripButton toolSerch;
        public System.Windows.Forms.ToolStripButton toolEventList;
        public System.Windows.Forms.ToolStripButton toolAbout;
        private System.Windows.Forms.ToolStripMenuItem ViewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem NavigationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem FirstPageToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.OpenFileDialog OFDlgInput;
        private System.Windows.Forms.ToolStripMenuItem SetToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CompareModeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SingleModeToolStripMenuItem;
        /// <summary>
        /// Public, so code outside this class can dock its windows into the main panel.
        /// </summary>
        public WeifenLuo.WinFormsUI.Docking.DockPanel DockPanelMain;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolCompany;
        private System.Windows.Forms.ToolStripStatusLabel toolstripMode;
        /// <summary>
        /// upDatestoolstrip writes the group, meter and file text into this label.
        /// </summary>
        public System.Windows.Forms.ToolStripStatusLabel toolPro;
        private System.Windows.Forms.ToolStripButton toolOpen;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripMenuItem FileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem NewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem OpenManageToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem ExitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 仪表MToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem NewMeterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem FindToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem HisDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem RealDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem OpenFileToolStripMenuItem;
        /// <summary>
        /// SameTime's worker thread enables this button again once the sync ends.
        /// </summary>
        public System.Windows.Forms.ToolStripButton toolStripTime;
        public System.Windows.Forms.ToolStripButton toolStripGetHisData;
        public System.Windows.Forms.ToolStripMenuItem BakToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem ReToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        public System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripReadInfoMenuItem;
    }
}
