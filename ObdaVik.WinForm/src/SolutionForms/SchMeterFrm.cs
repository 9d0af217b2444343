/*
 * Probes a range of receiver addresses for meters and lists the ones that answer. Over a serial
 * port it uses one port for all addresses. Over the network it opens a UDP channel to each
 * last-octet value between the start and end IP for every address. The constructor starts Search
 * on a background thread. Stop sets retStop and saves the position in startAddr and startIpAddr,
 * and Continue or Re-search start a new thread from there. Each answering meter is appended to
 * searchMeterList and redrawn into ListMeter in the same order. Next hands that list to FrmList,
 * Back reopens the query settings form, and closing aborts the thread and closes the channel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ProManager;
using Model.DB;
using Device;
using Comm.Media;
using Model.Meter;
using CommProc;
using General;
using Protocol.Fenretro;
using Protocol.Modbus;
using Assistant;
using Model.DB.Structure;
using System.Resources;
using Bll.HisCfg;
using System.Threading;

namespace ObdaVik.WinForm.SolutionForms
{
    /// <summary>
    /// 添加仪表窗口
    /// </summary>
    public partial class SchMeterFrm : Form
    {
        #region 变量
        /// <summary>
        /// Search checks this flag before each probe and returns as soon as it is true; the
        /// stop/continue button sets and clears it.
        /// </summary>
        private bool retStop = false;
        /// <summary>
        /// The address where Search's outer loop begins. It starts at AddStart, advances during a
        /// serial scan, and is set to RecAddr on stop so that Continue resumes there.
        /// </summary>
        private int startAddr;
        /// <summary>
        /// The last address probed, which the stop button copies into startAddr.
        /// </summary>
        private int RecAddr = 0;
        private MainForm m_Main = null;
        /// <summary>
        /// Search parameters; a CommType of 0 selects the serial scan, and any other value selects
        /// the UDP scan.
        /// </summary>
        private Model.DB.MeterSchPara m_SchPara = null;
        /// <summary>
        /// Holds one entry per meter that answered, in discovery order. ListMeter rows use the same
        /// order, so a row index is also an index into this list for FrmChMeterType and FrmList.
        /// </summary>
        private List<SearchMeter> searchMeterList = new List<SearchMeter>();
        private QueryPraSetting m_frmQ = null;
        /// <summary>
        /// A single Meter reused for every probe; RecAddress is set before each ReadCfg, and the
        /// frames fill in its info from the reply.
        /// </summary>
        private Meter meter = new Meter(new DeviceInfo());
        private System.Threading.ManualResetEvent _successEvent = new System.Threading.ManualResetEvent(false);
        /// <summary>
        /// The open channel: one serial port for a whole serial scan, or a new UDP channel for each
        /// IP. The button and closing handlers close it too.
        /// </summary>
        private ICommMedia _media = null;
        /// <summary>
        /// The last octet where the inner IP loop begins. It comes from StartIP, is set to IPAddr
        /// on stop, and is reset to StartIP's octet after each address.
        /// </summary>
        private int startIpAddr;
        /// <summary>
        /// StartIP's last octet, captured once in the constructor and used as the base for the
        /// progress calculation.
        /// </summary>
        private int midIpAddr;
        /// <summary>
        /// The endpoint of the UDP channel being probed; ReadCfg copies it into any meter found
        /// there.
        /// </summary>
        private string curIP = "127.0.0.1";
        private int curPortNO = 0;
        private int Index;
        private ResourceManager m_R = null;
        private Thread sh = null;
        /// <summary>
        /// The last IP octet probed, which the stop button copies into startIpAddr.
        /// </summary>
        private int IPAddr = 0;
        /// <summary>
        /// The most recent FrameCommProc, kept so that the button handlers can call StopComm on an
        /// exchange that is still in progress.
        /// </summary>
        private FrameCommProc _proc = null;
        /// <summary>
        /// Set by Next and Cancel; once it is true, Search stops writing to the progress bar and
        /// percentage label.
        /// </summary>
        public bool btnNextRet = false;
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="mainFrom">主界面</param>
        /// <param name="schPara">搜索参数</param>
        public SchMeterFrm(MainForm mainFrom, Model.DB.MeterSchPara schPara,int Type,QueryPraSetting que)
        {
            InitializeComponent();
            // The designer keeps the layout in typed resources, which the neutral ones lack: the
            // list on top, the progress under it, the buttons in a row at the bottom.
            ClientSize = new System.Drawing.Size(520, 335);
            ListMeter.SetBounds(12, 12, 496, 250);
            progSearch.SetBounds(12, 272, 430, 20);
            schPercent.SetBounds(452, 275, 56, 16);
            // The buttons are laid out left to right, 103 pixels apart. For example, i = 4 gives x
            // = 424, and with a width of 84 the last button ends at 508, level with the list's
            // right edge at 12 + 496.
            Button[] buttons = { btnSer, btStop, btnLast, btnNext, btnCancel };
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].SetBounds(12 + i * 103, 302, 84, 23);
            }
            // Search changes the progress bar, label, buttons and list from its worker thread;
            // turning off this check stops WinForms from throwing for those calls.
            Control.CheckForIllegalCrossThreadCalls = false;//检测非法线程
            //保存查询参数主窗口
            m_frmQ = que;
            //语言资源 
            m_R = new ResourceManager(typeof(SchMeterFrm));
            //添加要现显示的IP表
            if (Type == 0)
            {
                // m_R must be created before this point because the column headers are read from
                // it. Type 0 builds six serial columns, and any other value builds five network
                // columns.
                GetListMeterViewHeadByCom();
            }
            else
            {
                GetListMeterViewHeadByNet();
            }
            //添加主窗口
            m_Main = mainFrom;
            //添加搜索参数
            m_SchPara = schPara;
            startAddr = m_SchPara.AddStart;
            if (m_SchPara.StartIP != string.Empty)
            {
                midIpAddr = Convert.ToInt32(m_SchPara.StartIP.Substring(m_SchPara.StartIP.LastIndexOf(".") + 1, m_SchPara.StartIP.Length - (m_SchPara.StartIP.LastIndexOf(".") + 1)));
                startIpAddr = Convert.ToInt32(m_SchPara.StartIP.Substring(m_SchPara.StartIP.LastIndexOf(".") + 1, m_SchPara.StartIP.Length - (m_SchPara.StartIP.LastIndexOf(".") + 1)));
            }
            //加载资源
            LoadResource();
            //初始化控件值
            InitCtlValue();
            //将搜索表显示窗口控件为空
            ListMeter.Items.Clear();
            searchMeterList.Clear();
            btnSer.Enabled = false;
            // The list was cleared just above, so this always disables Next; Search enables it
            // when a run ends with at least one result.
            if (searchMeterList.Count >= 1)
            {
                btnNext.Enabled = true;
            }
            else
            {
                btnNext.Enabled = false;
            }
            // The search starts as soon as the form is constructed. Because the thread is a
            // background thread, it does not keep the process alive once the window is gone.
            sh = new Thread(Search);
            sh.IsBackground = true;
            sh.Start();
        }
        #endregion
        #region 函数

        /// <summary>
        /// 获取表视图列头信息
        /// </summary>
        public void GetListMeterViewHeadByCom()
        {
            // The six columns match the order of the serial row in UpdateForm: meter type, comm
            // type, port, baud rate, parity and receiver address.
            this.ListMeter.Columns.Clear();
            ListMeter.Columns.Add(m_R.GetString("ListMeterType"), 80, System.Windows.Forms.HorizontalAlignment.Left);
            ListMeter.Columns.Add(m_R.GetString("ListCommType"), 80, System.Windows.Forms.HorizontalAlignment.Left);
            ListMeter.Columns.Add(m_R.GetString("ListCommPortNo"), 80, System.Windows.Forms.HorizontalAlignment.Left);
            ListMeter.Columns.Add(m_R.GetString("ListBaudRate"), 80, System.Windows.Forms.HorizontalAlignment.Left);
            ListMeter.Columns.Add(m_R.GetString("ListParity"), 80, System.Windows.Forms.HorizontalAlignment.Left);
            ListMeter.Columns.Add(m_R.GetString("ListRecAddress"), 80, System.Windows.Forms.HorizontalAlignment.Left);
        }
        /// <summary>
        /// The five columns match the order of the network row in UpdateForm, with a wider column
        /// for the IP address.
        /// </summary>
        public void GetListMeterViewHeadByNet()
        {
            this.ListMeter.Columns.Clear();
            ListMeter.Columns.Add(m_R.GetString("ListMeterType"), 80, System.Windows.Forms.HorizontalAlignment.Left);
            ListMeter.Columns.Add(m_R.GetString("ListCommType"), 80, System.Windows.Forms.HorizontalAlignment.Left);
            ListMeter.Columns.Add(m_R.GetString("ListIPAddress"), 120, System.Windows.Forms.HorizontalAlignment.Left);
            ListMeter.Columns.Add(m_R.GetString("ListCommPort"), 80, System.Windows.Forms.HorizontalAlignment.Left);
            ListMeter.Columns.Add(m_R.GetString("ListRecAddress"), 80, System.Windows.Forms.HorizontalAlignment.Left);
        }


        /// <summary>
        /// 加载资源
        /// </summary>
        protected void LoadResource()
        {
        }

        /// <summary>
        /// 初始化控件值
        /// </summary>
        protected void InitCtlValue()
        {

        }
        /// <summary>
        /// 查找表
        /// </summary>
        public void Search()
        {
            // Closes any channel left from an earlier run before the loops below create a new one.
            if (_media != null)
            {
                _media.Close();
                _media = null;
            }
            #region 查找表

            if (m_SchPara.CommType == 0)
            {
                // The parity comes from casting ParityBit to System.IO.Ports.Parity; data bits are
                // fixed at 8 and stop bits at one.
                _media = new SerialMedia(m_SchPara.ComNO, m_SchPara.BaudRate, (System.IO.Ports.Parity)m_SchPara.ParityBit,8,System.IO.Ports.StopBits.One);
                // The range AddStart to AddEnd is inclusive, but the loop begins at startAddr,
                // which can be a resume point saved by the stop button.
                for (int i = startAddr; i <= m_SchPara.AddEnd; i++)
                {
                    
                    // Convert.ToInt16 throws an OverflowException for addresses above 32767.
                    meter.viewModMeterInfo.RecAddress = Convert.ToInt16(i);
                    // When stop has been requested, the thread returns here without closing
                    // _media; the Cancel, Back and closing handlers close it.
                    if (!retStop)
                    {
                        ReadCfg(meter, _media);
                        startAddr = i;
                        RecAddr = i;
                    }
                    else
                    { return; }

                    try
                    {
                        if (!btnNextRet)
                        {
                            // The percentage is based on addresses done out of all addresses. For
                            // example, with AddStart 1, AddEnd 4 and i = 2, the result is 2 * 100
                            // / 4 = 50. Any exception from these control updates is swallowed.
                            progSearch.Value = (i - m_SchPara.AddStart + 1) * 100 / (m_SchPara.AddEnd - m_SchPara.AddStart + 1);
                            schPercent.Text = progSearch.Value.ToString() + "%";
                        }
                    }
                    catch (Exception ex)
                    { }
                    // After the last address, Search and Back are enabled again, Stop is disabled,
                    // and Next is enabled only if at least one meter answered.
                    if (i == m_SchPara.AddEnd)
                    {
                        btnSer.Enabled = true;
                        btStop.Enabled = false;
                        btnLast.Enabled = true;
                        if (searchMeterList.Count >= 1)
                        {
                            btnNext.Enabled = true;
                        }
                        else
                        {
                            btnNext.Enabled = false;
                        }
                    }
                }
                // The serial port is closed only after a full run, because an early return above
                // skips this step.
                if (_media != null)
                {
                    _media.Close();
                    _media = null;
                }
            }
            else
            {
                // In the network scan, each receiver address is tried against every IP in the
                // range.
                for (int i = startAddr; i <= m_SchPara.AddEnd; i++)
                {
                    meter.viewModMeterInfo.RecAddress = Convert.ToInt16(i);
                    int startip = Convert.ToInt32(m_SchPara.StartIP.Substring(m_SchPara.StartIP.LastIndexOf(".") + 1, m_SchPara.StartIP.Length - (m_SchPara.StartIP.LastIndexOf(".") + 1)));
                    int endip = Convert.ToInt32(m_SchPara.EndIP.Substring(m_SchPara.EndIP.LastIndexOf(".") + 1, m_SchPara.EndIP.Length - (m_SchPara.EndIP.LastIndexOf(".") + 1)));
                    string ip = m_SchPara.StartIP.Remove(m_SchPara.StartIP.LastIndexOf(".") + 1);
                    // The inner loop starts at startIpAddr, which is StartIP's octet or a saved
                    // resume point, and runs to endip inclusive.
                    for (int j = startIpAddr; j <= endip; j++)
                    {
                        // A new UDP channel is opened for each IP; the previous one is closed
                        // first so that only one stays open.
                        if (_media != null)
                        {
                            _media.Close();
                            _media = null;
                        }
                        _media = new UDPMedia(ip + j.ToString(), m_SchPara.PortNO);
                        curIP = ip + j.ToString();
                        curPortNO = m_SchPara.PortNO;
                        // RecAddr and IPAddr are written only after the probe finishes, so on stop
                        // they point at the last IP actually tried.
                        if (!retStop)
                        {
                            ReadCfg(meter, _media);
                            RecAddr = i;
                            IPAddr = j;
                        }
                        else
                        { return; }

                        try
                        {
                            if (!btnNextRet)
                            {
                                // The count is addresses completed times IPs per address, plus IPs
                                // done in the current address, over the total. For example, with
                                // addresses 1 to 2 and IPs .10 to .12, i = 2 and j = 11 give (1 *
                                // 3 + 2) * 100 / 6 = 83.
                                progSearch.Value = ((i - m_SchPara.AddStart) * (endip - startIpAddr + 1) + (j - midIpAddr + 1)) * 100 / ((m_SchPara.AddEnd - m_SchPara.AddStart + 1) * (endip - startip + 1));
                                schPercent.Text = progSearch.Value.ToString() + "%";
                            }
                        }
                        catch (Exception ex)
                        { }
                        // Buttons are reset only after the last IP of the last address, not at the
                        // end of each address.
                        if (i == m_SchPara.AddEnd && j == endip)
                        {
                            btnSer.Enabled = true;
                            btStop.Enabled = false;
                            btnLast.Enabled = true;
                            if (searchMeterList.Count >= 1)
                            {
                                btnNext.Enabled = true;
                            }
                            else
                            {
                                btnNext.Enabled = false;
                            }
                            Thread.Sleep(50);
                        }
                    }
                    // Resets the inner start, so an address that resumed partway through the IP
                    // range is followed by full ranges for the remaining addresses.
                    startIpAddr = Convert.ToInt32(m_SchPara.StartIP.Substring(m_SchPara.StartIP.LastIndexOf(".") + 1, m_SchPara.StartIP.Length - (m_SchPara.StartIP.LastIndexOf(".") + 1)));
                }
            }
            #endregion
        }

        /// <summary>
        /// 更新界面表格
        /// </summary>
        /// <param name="searchMeterList">搜索表的信息</param>
        private void UpdateForm(List<SearchMeter> searchMeterList)
        {
            // The whole list is rebuilt from searchMeterList each time, which keeps row i tied to
            // entry i for the double-click handler.
            ListMeter.Items.Clear();
            if (m_SchPara.CommType == 0)
            {
                for (int i = 0; i < searchMeterList.Count; i++)
                {
                    string[] items = { searchMeterList[i].MeterType, searchMeterList[i].CommType, searchMeterList[i].CommPortNo, searchMeterList[i].BaudRate.ToString(), searchMeterList[i].ParityName, searchMeterList[i].RecAddress.ToString(), null };
                    ListViewItem lvi = new ListViewItem(items, 0);
                    // Serial rows whose type contains "1000" get image 0 and attach imageList to
                    // the view; all other serial rows get image index 1. Network rows set no
                    // image.
                    if (searchMeterList[i].MeterType.Contains("1000"))
                    {
                        ListMeter.SmallImageList = imageList;
                        lvi.ImageIndex = 0;
                    }
                    else
                    {
                        lvi.ImageIndex = 1;
                    }
                    ListMeter.Items.Add(lvi);
                }
            }
            else
            {
                for (int i = 0; i < searchMeterList.Count; i++)
                {
                    string[] items = { searchMeterList[i].MeterType, searchMeterList[i].CommType, searchMeterList[i].IPAddress, searchMeterList[i].CommPort.ToString(), searchMeterList[i].RecAddress.ToString() };
                    ListViewItem lvi = new ListViewItem(items, 0);
                    ListMeter.Items.Add(lvi);
                }
            }
        }
        
        /// <summary>
        /// 读取组配置态参数
        /// </summary>
        /// <param name="meter">仪表数据结构</param>
        /// <param name="media">通讯类</param>
        /// <returns>true有仪表,false无仪表</returns>
        protected bool ReadCfg(Meter meter, ICommMedia media)
        {
            // Sends two frames on the same channel. The config read decides whether a meter is
            // present, and the second frame is tried only after that succeeds, to obtain the
            // display name.
            SearchMeter sch = new SearchMeter();
            Frame frame = new ConfigReadFrame08(meter);
            Frame frame1 = new ReadAIFrame03(meter);

            media.Open();
            FrameCommProc proc = new FrameCommProc(frame, media);
            _proc = proc;
            if (proc.Send(m_SchPara.BaudRate))
            {
                // On a serial port the channel is closed and reopened between the two frames; the
                // UDP channel is opened again without being closed.
                if (m_SchPara.CommType == 0)
                {
                    media.Close();
                }

                media.Open();
                FrameCommProc proc1 = new FrameCommProc(frame1, media);
                _proc = proc1;
                // If the second frame is answered, the meter's own name is used. Otherwise, OEM 0
                // with type "5000" gives "mR5000", and any other case joins the series and type
                // descriptions, so series "A" with type "B" gives "AB".
                if (proc1.Send(m_SchPara.BaudRate))
                {
                    sch.MeterType = meter.viewModMeterInfo.RecInfoName;
                }
                else
                {
                    if ((General.XMLConfig.Instance.OEM.OEM == 0) && (meter.generalInfo.typeDesc == "5000"))//别动5000，客户不想换这个型号名
                    {
                        sch.MeterType = "mR5000";
                    }
                    else
                    {
                        sch.MeterType = meter.generalInfo.seriesDesc + meter.generalInfo.typeDesc;
                    }
                    
                }

                // Serial entries record the port, baud rate and parity used for the search.
                // Network entries record the IP and port being probed. Both are appended and the
                // list is redrawn immediately, from the worker thread.
                if (m_SchPara.CommType == 0)
                {
                    sch.Series = meter.generalInfo.seriesDesc;
                    sch.Type = meter.generalInfo.typeDesc;
                    sch.CommType = m_R.GetString("Comm");
                    sch.RecAddress = meter.viewModMeterInfo.RecAddress;
                    sch.Parity = Convert.ToInt16(m_SchPara.ParityBit);
                    sch.ParityName = m_SchPara.ParityBitName;
                    sch.BaudRate = Convert.ToInt32(m_SchPara.BaudRate);
                    sch.CommPortNo = m_SchPara.ComNO;
                    sch.CommTypeId = (short)CommUnits.CommType.center;
                    searchMeterList.Add(sch);
                    UpdateForm(searchMeterList);
                }
                else
                {
                    sch.Series = meter.generalInfo.seriesDesc;
                    sch.Type = meter.generalInfo.typeDesc;
                    sch.RecAddress = meter.viewModMeterInfo.RecAddress;
                    sch.CommType = m_R.GetString("Eth");
                    sch.IPAddress = curIP;
                    sch.CommPort = Convert.ToInt16(curPortNO);
                    sch.CommTypeId = (short)CommUnits.CommType.ethernet;
                    searchMeterList.Add(sch);
                    UpdateForm(searchMeterList);
                }
                Assistant.Syslog.Instance.AppLog(Syslog.LOG_LEVEL.MSG, "读取组态参数成功！");               
                // Returns true whenever the config frame was answered, even if the name frame
                // failed; false means no entry was added.
                return true;
            }
            else
            {
                Syslog.Instance.AppLog(Syslog.LOG_LEVEL.MSG, "读取组态参数失败！");               
                return false;
            }
        }


        #endregion

        #region 事件

        /// <summary>
        /// 重新搜索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSer_Click(object sender, EventArgs e)
        {
            try
            {
                // Sets the buttons to their running state; the stop button gets the "TimeOut"
                // text, which btStop_Click reads as "currently searching".
                btnSer.Enabled = false;
                btnNext.Enabled = false;
                btStop.Enabled = true;
                btnLast.Enabled = false;
                btStop.Text = m_R.GetString("TimeOut");
                if (_proc != null)
                {
                    _proc.StopComm();
                }
                progSearch.Value = 0;
                schPercent.Text = progSearch.Value.ToString() + "%";
                // Resets both loop starts to the beginning of the range, so the new thread scans
                // everything again.
                startAddr = m_SchPara.AddStart;
                if (m_SchPara.StartIP != string.Empty)
                {
                    startIpAddr = Convert.ToInt32(m_SchPara.StartIP.Substring(m_SchPara.StartIP.LastIndexOf(".") + 1, m_SchPara.StartIP.Length - (m_SchPara.StartIP.LastIndexOf(".") + 1)));
                }
                ListMeter.Items.Clear();
                searchMeterList.Clear();
                sh = new Thread(Search);
                sh.IsBackground = true;
                sh.Start();
            }
            catch
            {
                // If anything above throws, the dialog closes and the query settings form is shown
                // again.
                MessageBox.Show("通讯失败，请检查硬件是否损坏！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
                m_frmQ.Show();
            }
            finally
            {
            }

        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Setting btnNextRet keeps a still-running Search from touching the progress bar;
            // closing the form then triggers FormClosing, which aborts the thread.
            btnNextRet=true;
            if (_proc != null)
            {
                _proc.StopComm();
            }
            if (_media != null)
            {
                _media.Close();
                _media = null;
            }
            this.Close();
        }

        /// <summary>
        /// 下一步
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                if (sh != null)
                {
                    // The worker is aborted before the list is handed over, so no new entries are
                    // added while FrmList uses searchMeterList.
                    sh.Abort();
                }
            }
            catch
            { }

            if (_proc != null)
            {
                _proc.StopComm();
            }
            btnNextRet = true;
            // FrmList receives the main form, the live result list and this dialog itself, and the
            // dialog is hidden while FrmList runs modally.
            FrmList frmList = new FrmList(m_Main, searchMeterList,this);
            this.Hide();
            frmList.TopMost = true;
            frmList.ShowDialog();     
            // Closed unless FrmList showed it again (under Mono a hidden modal form keeps its
            // owner disabled).
            if (!this.Visible)
            {
                this.Close();
            }
        }

        /// <summary>
        /// 暂停搜索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btStop_Click(object sender, EventArgs e)
        {
            // The button acts as a toggle whose state is its text, compared against the two
            // resource strings.
            if (btStop.Text == m_R.GetString("TimeOut"))
            {
                // Because both loops start inclusively, Continue probes the saved address and IP
                // again. For example, stopping after address 5 resumes at 5.
                startAddr = RecAddr;
                startIpAddr = IPAddr;
                Thread.Sleep(500);
                // Search sees retStop before its next probe and returns; StopComm below also ends
                // an exchange that is still in progress.
                retStop = true;
                btnLast.Enabled = true;
                btStop.Text = m_R.GetString("Continue");
                if (searchMeterList.Count >= 1)
                {
                    btnNext.Enabled = true;
                }
                if (_proc != null)
                {
                    _proc.StopComm();
                }
            }
            else if (btStop.Text == m_R.GetString("Continue"))
            {
                Thread.Sleep(500);
                // A fresh thread is started because the previous one has already returned on
                // retStop; it resumes from startAddr and startIpAddr.
                retStop = false;
                btnLast.Enabled = false;
                btStop.Text = m_R.GetString("TimeOut");
                btnNext.Enabled = false;
                sh = new Thread(Search);
                sh.IsBackground = true;
                sh.Start();
            }
        }

        /// <summary>
        /// 串口重连
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLast_Click(object sender, EventArgs e)
        {
            try
            {
                // Closes the channel and any exchange in progress, then returns to the query
                // settings form so the parameters can be changed.
                if (_media != null)
                {
                    _media.Close();
                    _media = null;
                }
                if (_proc != null)
                {
                    _proc.StopComm();
                }
                this.Close();
                m_frmQ.Show();
            }
            catch
            {
                MessageBox.Show("通讯失败，请检查硬件是否损坏！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                _proc.StopComm();
                this.Close();
                m_frmQ.Show();
            }
            finally
            {
            }
        }

        /// <summary>
        /// 双击表视图事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ListMeter_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The selected row index is also the index into searchMeterList, because UpdateForm
            // adds rows in list order.
            if (ListMeter.SelectedItems.Count > 0)
            {
                string type = ListMeter.SelectedItems[0].SubItems[0].Text;
                Index = ListMeter.SelectedItems[0].Index;
                // Only "1000" types open FrmChMeterType, which is given the list and index so it
                // can edit that entry; the list is redrawn afterwards to show any change.
                if (searchMeterList[Index].MeterType.Contains("1000"))
                {
                    FrmChMeterType fm = new FrmChMeterType(type, searchMeterList, Index);
                    fm.TopMost = true;
                    fm.ShowDialog();
                }
                UpdateForm(searchMeterList);
            }
        }



        /// <summary>
        /// 关闭窗口事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SchMeterFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Aborts the worker and closes the channel; every exception is swallowed so the form
            // always finishes closing.
            try
            {
                try
                {
                    if (sh != null)
                    {
                        sh.Abort();
                    }
                }
                catch
                {
                }
                if (_media != null)
                {
                    _media.Close();
                    _media = null;
                }
            }
            catch
            {
            }
        }

        #endregion
    }
}
