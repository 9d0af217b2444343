/*
 * Shows per-meter progress while history data is read over several routes, and lets the user pause
 * or resume each meter. On load it builds one row of controls for each meter: a name label, a
 * status label, a progress bar, a percent label and a button. Each control's name is made of the
 * route name, a kind tag and the meter's index, so later updates can find it by name. A timer
 * calls Pass on every route in RouteManager, and each route's ProgressEvent is passed through
 * OnParseSucceed to the UI thread, which refreshes the matching controls. Minimizing moves the
 * window to a tray icon; closing marks unfinished meters, asks the user to confirm, then stops
 * communication and disposes each meter's configuration object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using General;
using Device;
using DeviceService;
using Manager;
using Assistant;
using ObdaVik.WinForm.SolutionForms;
using System.Resources;

namespace ObdaVik
{
    public class ReadHisData : Form
    {
        /// <summary>
        /// Enabled in InitializeComponent with no Interval set, so it ticks at the WinForms default
        /// of 100 ms and drives timer1_Tick on the UI thread.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// Holds every row built by AddCtrl. UpdateCommDevInfo finds controls only by scanning this
        /// collection by name.
        /// </summary>
        private Panel panel1;
        private NotifyIcon notifyIcon1;
        private System.Windows.Forms.Timer timer2;
        /// <summary>
        /// Routes given by the caller. The pause/resume buttons and both closing handlers look up
        /// meters here, while the rows are built from RouteManager.Instance.RouteList, so a
        /// button's index k only points at the right meter when both lists hold the same routes in
        /// the same order.
        /// </summary>
        public List<Route> routeList = null;
        /// <summary>
        /// Result of the latest BeginInvoke in OnParseSucceed, shared by the events of all routes;
        /// the UI-thread branch passes it to EndInvoke.
        /// </summary>
        private IAsyncResult _asyncResultResult;
        private Manager.CommManager _commManager;
        private System.ComponentModel.IContainer components = null;
        private ResourceManager m_R = null;
        public ReadHisData(List<Route> _CurAllRouteList)
        {
            m_R = new ResourceManager(typeof(ReadHisData));
            InitializeComponent();
            //创建通信系统
            _commManager = DeviceService.CommProcManager.Instance;
            routeList = _CurAllRouteList;
            m_R = new ResourceManager(typeof(ReadHisData));
            timer2.Start();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReadHisData));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.Location = new System.Drawing.Point(4, 10);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(361, 30);
            this.panel1.TabIndex = 4;
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "历史数据读取";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.Click += new System.EventHandler(this.notifyIcon1_Click);
            // 
            // timer2
            // 
            this.timer2.Interval = 3600000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // ReadHisData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(368, 47);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "ReadHisData";
            this.Text = "历史数据读取";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ReadHisData_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ReadHisData_FormClosed);
            this.Load += new System.EventHandler(this.ReadHisData_Load);
            this.SizeChanged += new System.EventHandler(this.ReadHisData_SizeChanged);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 把流程线程中的发送数据的事件通知转到主窗体线程上去执行
        /// </summary>
        /// <param name="sender"></param>
        public delegate void OnParseSucceedHandler(object sender);
        /// <summary>
        /// One-shot flag for UpdateCommDevInfo: the first ChlOut of 3 seen by this form sets it and
        /// ends that call early. It is never reset, so later calls go on past that check.
        /// </summary>
        private bool ret = false;

        /// <summary>
        /// Subscribed to every route's ProgressEvent in ReadHisData_Load, so it may run on a worker
        /// thread. Off the UI thread it posts itself through BeginInvoke with the same sender and
        /// returns at once; the posted call then takes the else branch. Senders that are not a
        /// Route are ignored, and exceptions in either branch are only logged.
        /// </summary>
        public void OnParseSucceed(object sender)
        {
            OnParseSucceedHandler delegateEventHandler = new OnParseSucceedHandler(OnParseSucceed);

            //判断执行线程
            if (this.InvokeRequired)
            {
                //调用此委托为在主窗体线程中执行
                try
                {
                    _asyncResultResult = this.BeginInvoke(delegateEventHandler, new object[] { sender });
                }
                catch (System.Exception ex)
                {
                    Syslog.Instance.AppLog(Syslog.LOG_LEVEL.EXCEPTION, ex.Message);
                }
            }
            else
            {
                //同步数据发送//委托方法//直接调用
                try
                {
                    if (sender is Route)
                    {
                        Route route = (Route)sender;

                        UpdateCommDevInfo(route);
                        if (_asyncResultResult != null && _asyncResultResult.AsyncState != null)
                        {
                            //结束委托方法
                            this.EndInvoke(_asyncResultResult);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Syslog.Instance.AppLog(Syslog.LOG_LEVEL.EXCEPTION, ex.Message);
                }
            }
        }
        /// <summary>
        /// 更新进度条
        /// </summary>
        /// <param name="route"></param>
        public void UpdateCommDevInfo(Route route)
        {
            //遍历所有读表管理对象
            for (int i = 0; i < route.MeterList.Count; i++)
            {
                // Checked before any control is touched, so the first such meter ends the whole
                // call and leaves meters after index i untouched until the next event.
                if (route.MeterList[i].ChlOut == 3 && !ret)
                {
                    ret = true;
                    return;
                }

                // Each pass of the outer loop handles meter i, but the inner loops refresh the
                // bar, percent and description of every meter j in the route. A route with n
                // meters therefore rewrites those controls up to n times in one call.
                if (((CommDevice)route.MeterList[i]).commStatistic.ReceivePercent != 0)
                {
                    //寻找读取所有表有关控件进行控件更新
                    foreach (Control ctrl in panel1.Controls)
                    {
                        if (ctrl.GetType() == typeof(ProgressBar))
                        {
                            for (int j = 0; j < route.MeterList.Count; j++)
                            {
                                if (ctrl.Name == route.RouteName + "prog" + j)
                                {
                                    ProgressBar pbar = (ProgressBar)ctrl;
                                    try
                                    {
                                        // Convert.ToInt32 rounds to the nearest whole number, e.g.
                                        // 66.6 gives 67. A value the ProgressBar rejects (outside
                                        // its default 0–100 range) or one that fails to convert
                                        // lands in the catch, which shows the bar as full.
                                        pbar.Value = System.Convert.ToInt32(((CommDevice)route.MeterList[j]).commStatistic.ReceivePercent);
                                    }
                                    catch (Exception ex)
                                    {
                                        pbar.Value = 100;
                                    }
                                }
                            }
                        }
                        if (ctrl.GetType() == typeof(Label))
                        {
                            for (int j = 0; j < route.MeterList.Count; j++)
                            {
                                if (ctrl.Name == route.RouteName + "lbPercent" + j)
                                {
                                    Label lab = (Label)ctrl;
                                    // One decimal place, e.g. 42 is shown as "42.0%".
                                    lab.Text = System.Convert.ToString((((CommDevice)route.MeterList[j]).commStatistic.ReceivePercent).ToString("f1")) + "%";
                                }
                            }
                        }
                        // The button is named with i, so every pass of the j loop tests the same
                        // name. It is enabled while meter i is below 100%, so the user can pause
                        // that meter; AddCtrl creates it disabled.
                        if (ctrl.GetType() == typeof(Button) && ((CommDevice)route.MeterList[i]).commStatistic.ReceivePercent != 100)
                        {
                            for (int j = 0; j < route.MeterList.Count; j++)
                            {
                                if (ctrl.Name == route.RouteName + "bt" + i)
                                {
                                    Button btn = (Button)ctrl;
                                    btn.Enabled = true;
                                }
                            }
                        }
                        if (ctrl.GetType() == typeof(Label))
                        {
                            for (int j = 0; j < route.MeterList.Count; j++)
                            {
                                if (ctrl.Name == route.RouteName + "lbcommDesc" + j)
                                {
                                    Label lab = (Label)ctrl;
                                    lab.Text = ((CommDevice)route.MeterList[j]).commStatistic.CommDesc;
                                }
                            }
                        }

                    }

                    // At exactly 100 the button is locked with the text "完成", which
                    // CreateBtn_click treats as a no-op.
                    if (((CommDevice)route.MeterList[i]).commStatistic.ReceivePercent == 100)
                    {
                        foreach (Control ctrl in panel1.Controls)
                        {
                            if (ctrl.GetType() == typeof(Button))
                            {
                                for (int j = 0; j < route.MeterList.Count; j++)
                                {
                                    if (ctrl.Name == route.RouteName + "bt" + i)
                                    {
                                        Button btn = (Button)ctrl;
                                        btn.Text = "完成";
                                        btn.Enabled = false;
                                    }
                                }
                            }
                        }
                    }

                }
                else
                {
                    // At 0%, this pass refreshes only the status texts, so bars and buttons keep
                    // their earlier values.
                    foreach (Control ctrl in panel1.Controls)
                    {
                        if (ctrl.GetType() == typeof(Label))
                        {
                            for (int j = 0; j < route.MeterList.Count; j++)
                            {
                                if (ctrl.Name == route.RouteName + "lbcommDesc" + j)
                                {
                                    Label lab = (Label)ctrl;
                                    lab.Text = ((CommDevice)route.MeterList[j]).commStatistic.CommDesc;
                                }
                            }
                        }
                    }
                }

            }
        }


        /// <summary>
        /// 执行按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CreateBtn_click(object sender, EventArgs e)
        {
            //取消或者继续读取当前仪表
            Button btn = (Button)sender;
            // Button names are route name + "bt" + meter index, e.g. "Line1bt2" splits into
            // "Line1" and "2". The split ignores case and cuts at every match, so route names must
            // not contain "bt" in any case, or ss[1] will not hold the index.
            string[] ss = System.Text.RegularExpressions.Regex.Split(btn.Name, "bt", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            int i = System.Convert.ToInt32(ss[1]);
            // Every route in routeList whose name equals ss[0] is handled, and meter i is taken
            // from that route's MeterList.
            foreach (Route route in routeList)
            {
                if (route.RouteName == ss[0])
                {
                    // The button's text is its state. "中断" pauses the meter and relabels the
                    // button "续读". "完成" does nothing. Any other text resumes the meter, calling
                    // ResumeComm on the shared comm manager.
                    if (btn.Text == "中断")
                    {
                        ((CommDevice)route.MeterList[i]).CommState = false;
                        _commManager.PauseComm();
                        btn.Text = "续读";
                    }
                    else if (btn.Text == "完成")
                    {
                    }
                    else
                    {
                        ((CommDevice)route.MeterList[i]).CommState = true;
                        _commManager.ResumeComm();
                        btn.Text = "中断";
                    }
                }
            }
        }

        /// <summary>
        /// 驱动各线路执行读表流程
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Runs on the UI thread at each tick and advances every route that RouteManager holds,
            // not the routeList field.
            foreach (Route one in RouteManager.Instance.RouteList)
            {
                one.Pass();
            }
        }

        private void ReadHisData_Load(object sender, EventArgs e)
        {
            // Hides the tray icon until the window is minimized.
            FrmMin();
            //添加并显示RouteManager里所有计量器对象的控件
            AddCtrl(Manager.RouteManager.Instance.RouteList);
            // Each route's comm process reports removed meters straight to
            // RouteManager.RemoveMeter.
            foreach (RouteCommProc proc in DeviceService.CommProcManager.Instance.routeCommProcList)
            {
                proc.RemoveMeter += Manager.RouteManager.Instance.RemoveMeter;
            }
            foreach (Route one in RouteManager.Instance .RouteList)
            {
                // Subscribed after AddCtrl, so the named rows already exist when the first
                // progress update looks them up.
                one.ProgressEvent += OnParseSucceed;
            }
        }
        /// <summary>
        /// 根据能开启的计量器类型，动态创建表示下位读表进度的控件
        /// </summary>
        /// <param name="routeList"></param>
        private void AddCtrl(List<Route> routeList)
        {
            // j counts rows across all routes and sets the vertical position, while k restarts for
            // each route and goes into control names. Each row is 45 px tall, e.g. row 2 puts the
            // name label at 90, the bar at 105 and the percent label at 110.
            int j = 0;//控件集合里控件的序号
            //遍历所有线路对象
            for (int i = 0; i < routeList.Count; i++)
            {
                //遍历某线路对象下属的计量器对象
                for (int k = 0; k < routeList[i].MeterList.Count; k++)
                {
                    Label lbName = new Label();
                    Label lbInfo = new Label();
                    Label lbPer = new Label();
                    Button btn = new Button();
                    ProgressBar prbar = new ProgressBar();

                    lbName.Top = j * 45;
                    lbName.AutoSize = true;
                    // With CommTypeId 0 the meter is labelled with its serial port name; any other
                    // type uses only the text after the last dot of its IPAddress.
                    if (((CommDevice)routeList[i].MeterList[k]).viewModMeterInfo.CommTypeId == 0)
                    {
                        lbName.Text = ((CommDevice)routeList[i].MeterList[k]).viewModMeterInfo.MeterName + "_" + ((CommDevice)routeList[i].MeterList[k]).viewModMeterInfo.CommPortNoName + "_" + ((CommDevice)routeList[i].MeterList[k]).viewModMeterInfo.RecAddress;//计量器编号(类型名称_)串口号_表号
                    }
                    else
                        lbName.Text = ((CommDevice)routeList[i].MeterList[k]).viewModMeterInfo.MeterName + "_" + ((CommDevice)routeList[i].MeterList[k]).viewModMeterInfo.IPAddress.Substring(((CommDevice)routeList[i].MeterList[k]).viewModMeterInfo.IPAddress.LastIndexOf(".") + 1) + "_" + ((CommDevice)routeList[i].MeterList[k]).viewModMeterInfo.RecAddress;
                    lbInfo.Top = j * 45;
                    lbInfo.Left = 200;
                    lbInfo.AutoSize = true;
                    lbInfo.Name = routeList[i].RouteName + "lbcommDesc" + k;
                    lbInfo.Text = ((CommDevice)routeList[i].MeterList[k]).commStatistic.CommDesc;
                    prbar.Top = 15 + j * 45;
                    prbar.Left = 1;
                    prbar.Width = 270;
                    prbar.Height = 25;
                    // Starting values come from ModReadHis.Percent, which is also copied into
                    // initPercent; later updates use commStatistic.ReceivePercent instead.
                    prbar.Value = System.Convert.ToInt32(routeList[i].MeterList[k].ModReadHis.Percent);
                    routeList[i].MeterList[k].initPercent = routeList[i].MeterList[k].ModReadHis.Percent;
                    prbar.Name = routeList[i].RouteName + "prog" + k;
                    lbPer.Top = 20 + j * 45;
                    lbPer.Left = 280;
                    lbPer.AutoSize = true;
                    lbPer.Name = routeList[i].RouteName + "lbPercent" + k;
                    lbPer.Text = routeList[i].MeterList[k].ModReadHis.Percent.ToString("f1") + "%";
                    btn.Top = 15 + j * 45;
                    btn.Left = 320;
                    btn.AutoSize = true;
                    // Names follow RouteName + tag + k, the same patterns UpdateCommDevInfo and
                    // CreateBtn_click match. lbName gets no name, so it is never updated.
                    btn.Name = routeList[i].RouteName + "bt" + k;
                    btn.Text = "中断";
                    btn.Click += new EventHandler(CreateBtn_click);
                    // Stays disabled until UpdateCommDevInfo sees progress above 0 and below 100.
                    btn.Enabled = false;
                    panel1.Controls.Add(lbName);
                    panel1.Controls.Add(prbar);
                    panel1.Controls.Add(lbInfo);
                    panel1.Controls.Add(lbPer);
                    panel1.Controls.Add(btn);
                    j++;
                }
            }
        }

        private void ReadHisData_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Communication stops before each meter's M_MyCom_MeterConfig is disposed. The loop
            // walks the routeList field, and meters with a null config are skipped.
            this._commManager.StopComm();
            for (int i = 0; i < routeList.Count; i++)
            {
                for (int j = 0; j < routeList[i].MeterList.Count; j++)
                {
                    if (routeList[i].MeterList[j].M_MyCom_MeterConfig != null)
                    {
                        routeList[i].MeterList[j].M_MyCom_MeterConfig.Dispose();
                    }
                }
            }
        }
        /// <summary>
        /// 最小化
        /// </summary>
        private void FrmMin()
        {
            notifyIcon1.Visible = false;
            notifyIcon1.Click += new EventHandler(notifyIcon1_Click);
            this.SizeChanged += new EventHandler(ReadHisData_SizeChanged);
        }

        private void ReadHisData_SizeChanged(object sender, EventArgs e)
        {
            // Minimizing moves the window to the tray: it leaves the taskbar, and the icon
            // reappears with a balloon whose texts come from the resource manager.
            // notifyIcon1_Click undoes this.
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.ShowInTaskbar = false;
                notifyIcon1.Visible = true;
                notifyIcon1.ShowBalloonTip(3, m_R.GetString("MsgTip"), m_R.GetString("MsgInfo"), ToolTipIcon.Info);
            }
        }


        /// <summary>
        /// 系统托盘图标单击事件
        /// </summary>
        private void notifyIcon1_Click(object sender, EventArgs e)
        {
            try
            {
                // Restores the window, brings it forward, then swaps the tray icon back for the
                // taskbar button.
                if (this.WindowState == FormWindowState.Minimized) this.WindowState = FormWindowState.Normal;
                Activate();
                notifyIcon1.Visible = false;
                this.ShowInTaskbar = true;
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// 关闭窗体前检查数据是否读取完成，未完成时提示用户
        /// </summary>
        private void ReadHisData_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Shown for the whole check; it is hidden both on the early-return path and after the
            // wait.
            WaitForm wForm = new WaitForm();//创建一个等待窗体
            wForm.Show("正在保存数据...");
            // Every meter below 100% is marked unfinished (ReadState = -1), the user is asked
            // once, and the 5 second wait below is skipped.
            bool unfinished = false;
            for (int i = 0; i < this.routeList.Count; i++)
                for (int j = 0; j < this.routeList[i].MeterList.Count; j++)
                    if (((CommDevice)routeList[i].MeterList[j]).commStatistic.ReceivePercent != 100)
                    {

                        // Written before the question is asked, so cancelling the close still
                        // leaves ReadState at -1.
                        routeList[i].MeterList[j].ModReadHis.ReadState = -1;//读取数据未完成
                        unfinished = true;
                    }
            if (unfinished)
            {
                // Cancel sets e.Cancel and keeps the form open; OK lets the close go on to
                // FormClosed, which stops communication.
                if (MessageBox.Show(m_R.GetString("MsgInfo2"), m_R.GetString("MsgTip"), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                    e.Cancel = true;

                wForm.Hide();
                return;
            }

            // Reached only when every meter in routeList is at 100. The UI thread is blocked for 5
            // seconds before closing goes on.
            Thread.Sleep(5000);
            wForm.Hide();
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
        }

    }
}
