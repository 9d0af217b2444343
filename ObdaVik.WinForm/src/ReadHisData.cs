/*
 * Shows one row per meter of every route, each with a label, a progress bar and a button, and lets
 * the user pause, resume or stop communication from those buttons. On load, AddCtrl builds the
 * rows from RouteManager's route list. The form then hooks each route's ProgressEvent to
 * OnParseSucceed and each RouteCommProc's RemoveMeter to RouteManager, and undoes both hooks when
 * it closes. Progress events may arrive off the UI thread, so they are re-posted to it and passed
 * to UpdateCommDevInfo, which finds controls by the names AddCtrl gave them. A timer calls Pass on
 * every route, and button clicks recover the route name and meter index from the button's name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using General;
using Manager;
using Device;
using Protocol.Modbus;
using Protocol.Fenretro;
using DeviceService;
using Assistant;
using CommProc;

namespace ObdaVik.WinForm
{
    public partial class ReadHisData : Form
    {
        /// <summary>
        /// Matches OnParseSucceed's signature so that method can queue itself on the UI thread
        /// through BeginInvoke.
        /// </summary>
        public delegate void ProgressHandler(object sender);

        /// <summary>
        /// Holds the result of the latest BeginInvoke, which the UI-thread pass of OnParseSucceed
        /// hands to EndInvoke.
        /// </summary>
        private IAsyncResult _asyncResultResult;
        
        private CommManager _commManager;

        /// <summary>
        /// Routes searched when a button is clicked; it comes from the constructor argument, while
        /// AddCtrl builds the rows from RouteManager's list.
        /// </summary>
        public List<Route> routeList = null;

        public ReadHisData(List<Route> _CurAllRouteList)
        {
            InitializeComponent();

            _commManager = CommProcManager.Instance;
            routeList = _CurAllRouteList;
        }
        /// <summary>
        /// 窗口加载事件
        /// </summary>
        private void ReadHisData_Load(object sender, EventArgs e)
        {
            // The controls have to exist before progress events are hooked, because
            // UpdateCommDevInfo finds them by name.
            AddCtrl(RouteManager.Instance.RouteList);
            foreach (RouteCommProc d in CommProcManager.Instance.routeCommProcList)
            {
                d.RemoveMeter += RouteManager.Instance.RemoveMeter;
            }
            foreach (Route route in RouteManager.Instance.RouteList)
            {
                route.ProgressEvent += OnParseSucceed;   //传递线程传过来的值
            }
            // Removing the handlers on close stops the singleton managers from calling into a
            // closed form.
            this.FormClosed += (s, ev) =>
            {
                foreach (RouteCommProc d in CommProcManager.Instance.routeCommProcList)
                {
                    d.RemoveMeter -= RouteManager.Instance.RemoveMeter;
                }
                foreach (Route route in RouteManager.Instance.RouteList)
                {
                    route.ProgressEvent -= OnParseSucceed;
                }
            };

        }

        /// <summary>
        /// 显示数据
        /// </summary>
        public void OnParseSucceed(object sender)
        {
            ProgressHandler ph = OnParseSucceed;
            try
            {
            // On a worker thread the same method is queued on the UI thread with the same sender
            // and returns at once; the queued call then takes the else branch.
            if (this.InvokeRequired)
            {
                this._asyncResultResult = this.BeginInvoke(ph, new object[] { sender });
            }
            else
            {
                    // Senders that are not a Route are ignored.
                    if (sender is Route)
                {
                    Route route = (Route)sender;
                    UpdateCommDevInfo(route);

                    if (this._asyncResultResult != null && this._asyncResultResult.AsyncState != null)
                    {
                        this.EndInvoke(this._asyncResultResult);
                    }
                }
                }
            }catch(Exception ex)
            {
                // Exceptions from the update, such as a progress value outside the bar's default 0
                // to 100 range, are logged and not rethrown.
                Syslog.Instance.AppLog(Syslog.LOG_LEVEL.ERROR, ex.Message);
            }
        }

        /// <summary>
        /// 更新进度条
        /// </summary>
        /// <param name="route"></param>
        public void UpdateCommDevInfo(Route route)
        {
            // Index i lines up with the suffix AddCtrl used, because both walk MeterList in order.
            // For example, meter 2 of route "R1" at 45 percent sets bar "R1prog2" to 45 and
            // enables button "R1bt2".
            for (int i = 0; i < route.MeterList.Count; i++)
            {
                // Meters still at 0 percent are skipped, so their buttons stay disabled as AddCtrl
                // created them.
                if (((General.CommDevice)route.MeterList[i]).commStatistic.ReceivePercent != 0)
                {
                    foreach (Control ctrl in this.panel1.Controls)
                    {
                        if (ctrl.GetType() == typeof(ProgressBar))
                        {
                            if (ctrl.Name == route.RouteName + "prog" + i)
                            {
                                ProgressBar Progress = (ProgressBar)ctrl;
                                Progress.Value = Convert.ToInt32(((General.CommDevice)route.MeterList[i]).commStatistic.ReceivePercent);
                            }

                        }
                        if (ctrl.GetType() == typeof(Button))
                        {
                            if (ctrl.Name == route.RouteName + "bt" + i)
                            {
                                Button button = (Button)ctrl;
                                button.Enabled = true;
                            }
                        }
                    }
                    // At 100 percent the button shows 完成 and is disabled, which ends user control
                    // of that meter.
                    if (((General.CommDevice)route.MeterList[i]).commStatistic.ReceivePercent == 100)
                    {
                        foreach (Control ctrl in this.panel1.Controls)
                        {
                            if (ctrl.GetType() == typeof(Button))
                            {
                                if (ctrl.Name == route.RouteName + "bt" + i)
                                {
                                    Button button = (Button)ctrl;
                                    button.Text = "完成";
                                    button.Enabled = false;
                                }
                            }
                        }
                    }
                }
            }
        }

        void CreateBtn_click(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            // For example, "R1bt3" splits into "R1" and "3", so m is 3 and the route named "R1" is
            // searched for.
            string[] str = System.Text.RegularExpressions.Regex.Split(button.Name, "bt", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            int m = Convert.ToInt32(str[1]);
            foreach (Route route in routeList)
            {
                if (route.RouteName == str[0])
                {
                    // The button text doubles as its state: 中断 pauses, 完成 stops, and any other
                    // text (续读) resumes.
                    if (button.Text == "中断")
                    {
                        ((General.CommDevice)route.MeterList[m]).CommState = false;
                        // The meter's CommState flag is set first, then the comm manager pauses
                        // communication.
                        _commManager.PauseComm();
                        button.Text = "续读";
                    }
                    else if (button.Text == "完成")
                    {
                        _commManager.StopComm();
                        button.Enabled = false;
                    }
                    else
                    {
                        ((General.CommDevice)route.MeterList[m]).CommState = true;
                        _commManager.ResumeComm();
                        button.Text = "中断";
                    }
                }
            }
        }
        
        private void timer1_Tick(object sender, EventArgs e)
        {
            foreach (Route route in RouteManager.Instance.RouteList)
            {
                // No Interval is set, so the WinForms default of 100 ms applies. The timer is
                // enabled from construction, so Pass runs on the UI thread about ten times a
                // second.
                route.Pass();
            }
        }

        /// <summary>
        /// 添加控件//添加进度条和按钮
        /// </summary>
        private void AddCtrl(List<Route> routeList)
        {
            // The row count runs across all routes, so meters of later routes stack below those of
            // earlier ones.
            int row = 0;
            for (int i = 0; i < routeList.Count; i++)
            {
                for (int j = 0; j < routeList[i].MeterList.Count; j++)
                {
                    Label label = new Label();
                    Button button = new Button();
                    ProgressBar Progress = new ProgressBar();

                    // Rows are 30 pixels apart and counted across all routes, so each meter of
                    // every route gets its own row.
                    label.Top = 5 + row * 30;
                    label.AutoSize = true;
                    label.Text = ((General.CommDevice)routeList[i].MeterList[j]).viewModMeterInfo.MeterName;

                    // The bar is 25 pixels high at row*30, and the label's extra 5 pixels bring
                    // its text roughly level with the bar. For example, row 2 puts the bar at 60
                    // and the label at 65.
                    Progress.Top = row * 30;
                    Progress.Left = 56;
                    Progress.Width = 210;
                    Progress.Height = 25;
                    Progress.Value = 0;
                    // This name is the key that UpdateCommDevInfo matches on to find the bar
                    // again.
                    Progress.Name = routeList[i].RouteName + "prog" + j;

                    button.Top = row * 30;
                    button.Left = 275;
                    button.AutoSize = true;
                    button.Name = routeList[i].RouteName + "bt" + j;
                    button.Text = "中断";
                    button.Click += CreateBtn_click;
                    // The button stays disabled until the meter first reports nonzero progress.
                    button.Enabled = false;

                    this.panel1.Controls.Add(label);
                    this.panel1.Controls.Add(Progress);
                    this.panel1.Controls.Add(button);
                    row++;
                }
            }
        }
    }
}
