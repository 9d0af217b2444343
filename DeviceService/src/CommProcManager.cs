/*
 * Builds and controls meter communication for every route. A single instance is created on first
 * access. Init creates one RouteCommProc per route, sends each meter its startup probes and
 * subscribes the route's proc to incoming data, so Init must run before StartComm walks that list.
 * StartComm, StopComm, PauseComm and ResumeComm pass the request to each route and record it in
 * _commThreadState. ExitHelperThread reads that state and stops the history and timed-save helpers
 * only when it is STOP. AddReadHISDataFrame sends history-read frames for Ethernet meters to a
 * separate HISDataCommProc, which gives each meter its own UDP channel. Frames for any other meter
 * go to the route proc that owns the meter.
 */
using Assistant;
using CommProc;
using Device;
using General;
using Comm.Media;
using Manager;
using Model.DB;
using Model.DB.MeterCfg;
using Model.Meter;
using Protocol.Fenretro;
using Protocol.Modbus;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading;


namespace DeviceService
{
    public class CommProcManager:Manager.CommManager
    {
        #region Singleton
        /// <summary>
        /// Created on the first read of Instance and reused after that.
        /// </summary>
        private static CommProcManager _instance = null;

        public static CommProcManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new CommProcManager();
                }
                return _instance;
            }
        }

        #endregion

        #region Data Member
        /// <summary>
        /// Holds one entry per route, in the order Init received the routes. GetCommProc searches
        /// this list by meter reference.
        /// </summary>
        List<RouteCommProc> _routeCommProcList = new List<RouteCommProc>();

        /// <summary>
        /// Initialised with every route in InitHelperThread. It is exited only when
        /// ExitHelperThread runs in the STOP state.
        /// </summary>
        HISDataMonitor _hisDataMonitor = new HISDataMonitor();

        /// <summary>
        /// Runs its own thread and handles history reads for meters on Ethernet media, one UDP
        /// channel per meter.
        /// </summary>
        HISDataCommProc _hisDataCommProc = new HISDataCommProc();

        //定时数据保存
        DataSaveManager _dataSaveManager = new DataSaveManager();

        /// <summary>
        /// StartComm sets IDLE, StopComm sets STOP, ResumeComm sets RCV_FRAME and PauseComm sets
        /// NONE. ExitHelperThread acts only on STOP.
        /// </summary>
        private COMM_THREAD_STATE _commThreadState = COMM_THREAD_STATE.STOP;
        #endregion

        #region Property
        public List<RouteCommProc> routeCommProcList
        {
            get { return _routeCommProcList; }
        }
        #endregion

        #region Method

        /// <summary>
        /// For each route, gets a comm media for each meter and stores it in route.Media, so after
        /// the loop route.Media holds the last meter's media. It then sends each meter its probe
        /// frames. It returns true unless a probe throws, for example on an unknown record type or
        /// an unparseable baud rate.
        /// </summary>
        public bool Init(List<Route> routeList) 
        {
            foreach (Route route in routeList)
            {
                RouteCommProc routeCommProc = new RouteCommProc(route);

                for (int i = 0; i < route.MeterList.Count; i++)
                {
                    route.Media = MediaManager.Instance.GetCommMedia(route.MeterList[i], route);
                    // When history comm is enabled, a meter whose history ReadState is 0 gets a
                    // media-type probe and also a request for its history start time.
                    if (route.MeterList[i].ModReadHis.ReadState == 0 && XMLConfig.Instance.controlerPara.HISCommEnable == 1)
                    {
                        GetMediaType(route.MeterList[i]);
                        GetStatrTime(route.MeterList[i]);
                    }
                    else
                    {
                        // For these three record types, which GetStatrTime handles with a fixed
                        // end time, a nonzero ReadState still gets the media-type probe but no
                        // start-time request.
                        if ((route.MeterList[i].viewModMeterInfo.RecInfoName == "U6-200" || route.MeterList[i].viewModMeterInfo.RecInfoName == "AR6000" || route.MeterList[i].viewModMeterInfo.RecInfoName == "C6000") && XMLConfig.Instance.controlerPara.HISCommEnable == 1)
                        {
                            GetMediaType(route.MeterList[i]);
                        }              
                    }
                    
                }

                // Only the first meter's media is subscribed, so every reply on the route arrives
                // through it. A route with no meters has no media to subscribe.
                if (routeCommProc.route.MeterList.Count > 0)
                {
                    routeCommProc.route.MeterList[0].media.ReceiveDataEvent += routeCommProc.OnReceiveData;
                }
                // OnParseSucceed has an empty body, so this subscription has no effect for now.
                routeCommProc.ParseSucceedEvent += OnParseSucceed;
                _routeCommProcList.Add(routeCommProc);
                
            }

            return true;
        }

        /// <summary>
        /// 启动历史数据开始时间
        /// </summary>
        /// <returns></returns>
        public bool GetStatrTime(Meter meter)
        {
            // Chooses the start-time frame class from the meter's record type name. Each group of
            // types uses a different frame class. StartTime and EndTime go through
            // Convert.ToDateTime, so they must be parseable dates. An unknown record type throws,
            // and the message carries MeterName rather than the record type.
            Frame frame = null;
            switch (meter.viewModMeterInfo.RecInfoName)//记录类型
            {
                case "C3900":
                case "E6500":
                case "U6-2001":
                case "AR3000":
                case "AR4000":
                case "F1000E":
                case "C1000E":
                case "R1000E":
                case "AR3500":
                case "AR4500":
                case "AR3100":
                case "AR4100":
                case "CPR3000":
                case "CPR4000":
                case "C3100":
                case "C4100":
                case "C3200":
                case "C4200":
                case "CPC3200":
                case "CPC4200":
                case "C3500":
                case "AR60001":
                case "C60001":
                case "CPC3500":
                case "C3600":
                case "mL1500":
                case "mR1500":
                case "mC1500":
                case "mF1500":
                case "mR3300":
                case "mR4300":
                case "mR3600":
                case "mR4600":
                    frame = new GetHisStartTimeFrame64_06(meter, 0, Convert.ToDateTime(meter.ModReadHis.StartTime), Convert.ToDateTime(meter.ModReadHis.EndTime));
                    break;
                case "C3000":
                case "R3100":
                case "R4100":
                case "R4500":
                    frame = new GetHisStartTimeFrame64_02(meter, 0, Convert.ToDateTime(meter.ModReadHis.StartTime), Convert.ToDateTime(meter.ModReadHis.EndTime));
                    break;
                case "C1000":
                case "R3000":
                case "R4000":
                case "R5000":
                case "R1000":
                case "F1000":
                case "mR3000":
                case "mR4000":
                case "mR5000":
                    frame = new GetHisStartTimeFrame16(meter, 0, Convert.ToDateTime(meter.ModReadHis.StartTime), Convert.ToDateTime(meter.ModReadHis.EndTime));
                    break;
                case "U6-200":
                case "AR6000":
                case "C6000":
                    // These three types ignore ModReadHis.EndTime and use a fixed constant end
                    // time.
                    frame = new GetHisStartTimeFrame64_06(meter, 0, Convert.ToDateTime(meter.ModReadHis.StartTime), Convert.ToDateTime("2099/1/1 11:00:00"));
                    break;
                default:
                    throw new Exception("无法识别的仪表型号代码：" + meter.viewModMeterInfo.MeterName);
            }

            FrameCommProc fcp = new FrameCommProc(frame, meter.media);
            // A meter with CommTypeId 0 has its media closed and then reopened. Other types are
            // only opened. The baud rate comes from Int32.Parse, which throws on text that is not
            // a number.
            if (meter.viewModMeterInfo.CommTypeId == 0)
            {
                meter.media.Close();
            }
            meter.media.Open();
            // The method returns whatever FrameCommProc.Send reports.
            if (fcp.Send(Int32.Parse(meter.viewModMeterInfo.BaudRateName)))
            {
                return true;
            }
            return false;
        }

        public void GetMediaType(Meter meter)
        {
            Frame frame = null;
            // Sends a single ReadAIFrame03 probe and ignores the result of Send. The open/close
            // handling matches GetStatrTime.
            frame = new ReadAIFrame03(meter);
            FrameCommProc fcp = new FrameCommProc(frame, meter.media);
            if (meter.viewModMeterInfo.CommTypeId == 0)
            {
                meter.media.Close();
            }
            meter.media.Open();
            fcp.Send(Int32.Parse(meter.viewModMeterInfo.BaudRateName));
        }

        public void OnParseSucceed(object sender)
        {
        }

        public override bool StartComm()
        {
            // Starts every route, then sets IDLE, and only after that starts the helpers.
            foreach (RouteCommProc p in _routeCommProcList)
            {
                p.StartComm();
            }
            _commThreadState = COMM_THREAD_STATE.IDLE;
            InitHelperThread();
            return true;
        }

        public override bool StopComm()
        {
            foreach (RouteCommProc p in _routeCommProcList)
            {
                p.StopComm();
            }
            // STOP must be set before ExitHelperThread is called, because ExitHelperThread does
            // nothing in any other state.
            _commThreadState = COMM_THREAD_STATE.STOP;
            ExitHelperThread();
            return true;
        }
        /// <summary>
        /// 继续通讯
        /// </summary>
        /// <returns></returns>
        public override bool ResumeComm()
        {
            foreach (RouteCommProc p in _routeCommProcList)
            {
                // p.ResumeComm is called once for each meter whose CommState is true. A route with
                // two such meters is therefore resumed twice, and a route with none is not
                // resumed.
                for (int i = 0; i < p.route.MeterList.Count; i++)
                {
                    if (p.route.MeterList[i].CommState)
                    {
                        p.ResumeComm();

                    }
                }
            }
            _commThreadState = COMM_THREAD_STATE.RCV_FRAME;
            // Only the history comm proc is restarted here. The monitor and the save manager are
            // left as they are.
            ResumeCommThread();
            return true;
        }
        /// <summary>
        /// 暂停通讯
        /// </summary>
        /// <returns></returns>
        public override bool PauseComm()
        {
            foreach (RouteCommProc p in _routeCommProcList)
            {
                for (int i = 0; i < p.route.MeterList.Count; i++)
                {
                    // A route is paused once for each meter whose CommState is false.
                    if (!p.route.MeterList[i].CommState)
                    {
                        p.PauseComm();
                    }
                }

            }
            // Because the state is NONE, the ExitHelperThread call below finds no STOP and leaves
            // the history and save helpers running.
            _commThreadState = COMM_THREAD_STATE.NONE;
            ExitHelperThread();
            return true;
        }
        /// <summary>
        /// 初始化辅助线程，主要包括历史数据读取线程与定时保存线程
        /// </summary>
        /// <returns></returns>
        private void InitHelperThread()
        {
            MeterManager meterManager = MeterManager.Instance;

            //启动历史数据通讯
            if (XMLConfig.Instance.controlerPara.HISCommEnable == 1)
            {
                Syslog.Instance.AppLog(Syslog.LOG_LEVEL.INFO, "启动仪表历史数据读取。");
                _hisDataMonitor.Init(RouteManager.Instance.RouteList);
                _hisDataCommProc.StartComm();
            }
            if (XMLConfig.Instance.controlerPara.saveTime != 0)
            {
                _dataSaveManager.Init(meterManager.MeterList, meterManager.dbAdapter);
            }

            return ;
        }
        /// <summary>
        /// 恢复辅助线程
        /// </summary>
        /// <returns></returns>
        private void ResumeCommThread()
        {
            MeterManager meterManager = MeterManager.Instance;

            //启动历史数据通讯
            if (XMLConfig.Instance.controlerPara.HISCommEnable == 1)
            {
                Syslog.Instance.AppLog(Syslog.LOG_LEVEL.INFO, "启动仪表历史数据读取。");
                _hisDataCommProc.StartComm();
            }

            return;
        }
        /// <summary>
        /// 退出辅助线程
        /// </summary>
        private void ExitHelperThread()
        {
            // The helpers are torn down only under STOP, and with the same two config checks that
            // started them.
            if (_commThreadState == COMM_THREAD_STATE.STOP)
            {
                MeterManager meterManager = MeterManager.Instance;

               
                if (XMLConfig.Instance.controlerPara.HISCommEnable == 1)
                {
                    Syslog.Instance.AppLog(Syslog.LOG_LEVEL.INFO, "停止仪表历史数据读取。");
                    _hisDataMonitor.Exit();
                    _hisDataCommProc.StopComm();

                }
                if (XMLConfig.Instance.controlerPara.saveTime != 0)
                {
                    _dataSaveManager.Exit();
                }
            }
        }

        public void AddReadHISDataFrame(Frame frame)
        {
            // Every frame passed here is assumed to belong to a Meter, because the cast throws for
            // any other CommDevice. Ethernet meters use the dedicated history proc. Every other
            // meter uses the proc of the route that contains it.
            Meter meter = (Meter)frame.commDevice;
            if (meter.media is EthernetMedia)
            {
                _hisDataCommProc.AddReadHISDataFrame(frame);
            }
            else
            {
                RouteCommProc routeCommProc = GetCommProc(frame);
                // A frame whose meter is on no route is dropped without any log entry.
                if (routeCommProc != null)
                {
                    routeCommProc.AddReadHISDataFrame(frame);
                }
            }
        }

        /// <summary>
        /// Compares meters by reference and returns the first route that contains the frame's
        /// device. It returns null when no route contains it.
        /// </summary>
        protected RouteCommProc GetCommProc(Frame frame)
        {
            CommDevice commDevice = frame.commDevice;
            foreach (RouteCommProc cp in _routeCommProcList)
            {
                for (int j = 0; j < cp.route.MeterList.Count; j++)
                {
                    if (cp.route.MeterList[j] == commDevice)
                    {
                        return cp;
                    }
                }
            }
            return null;
        }


        //访问属性
        public override COMM_THREAD_STATE commThreadState
        {
            get { return _commThreadState; }
            // Code that writes through this setter changes what ExitHelperThread sees, and
            // therefore whether the helpers stop.
            set { _commThreadState = value; }
        }
        #endregion

    }

   /// <summary>
    /// 用独立的通讯线程(通讯端口)读取仪表自描述历史记录信息
    /// </summary>
    public class HISDataCommProc : DeCommProc
    {
        /// <summary>
        /// AddReadHISDataFrame fills this queue and SendNextFrame drains it, one meter at a time,
        /// in the order of _meterList.
        /// </summary>
        protected HISFrameManager _readHISDataFrameManager = new HISFrameManager();
        //需要补读数据的仪表列表
        protected List<Meter> _meterList = new List<Meter>();
        //使用枚举器存储循环变量
        protected System.Collections.IEnumerator _itMeter;

        //当前的控制器
        public Meter curControler
        {
            // The controller is whichever meter owns the frame most recently sent. Reading this
            // before any frame has been sent dereferences a null _CurFrame.
            get
            {
                Meter curControler = (Meter)_CurFrame.commDevice;
                Debug.Assert(curControler != null);
               return  curControler;
            }
        }

        #region 重载

        public override bool InitComm()
        {
            // The queue is cleared before the thread is created, so frames queued before InitComm
            // are discarded.
            _readHISDataFrameManager.Clear();
            return base.CreateThread("HISDataCommThread");
        }

        protected override bool PreProcessThreadState()
        {
            // With no meters waiting for a history read, each pass sleeps 5000 ms and returns
            // false. Otherwise it returns true at once.
            if (_meterList == null || _meterList.Count <= 0)
            {
                Syslog.Instance.CommThreadLog(Syslog.LOG_LEVEL.DEBUG, "没有控制器需要补读历史数据");
                Thread.Sleep(5000);
                return false;
            }
            return true;
        }

        protected override bool PostProcessThreadState()
        {
            Syslog.Instance.CommThreadLog(Syslog.LOG_LEVEL.DEBUG, "HISDataCommThread tick");
            // Adds a fixed 500 ms pause after each pass and always returns true.
            Thread.Sleep(500);
            return true;
        }

        //重载send,使用每个控制器自己的UDP层
        protected override bool SendByCommDevice(CommDevice commDevice, Frame frame)
        {
            // The frame's own meter supplies the UDP channel. The commDevice argument only
            // performs the send.
            Meter controler = (Meter)frame.commDevice;
            return  commDevice.SendFrame(frame, controler.UDPCommMedia);            
        }


        #endregion

        //发送下一条数据
        protected override void SendNextFrame()
        {
            if (_itMeter == null)
            {
                //异常情况，iterator变量没有被正确赋值。
                throw new Exception("SendNextFrame(), _iterator 为null");
            }
            // The continue-read frame is chosen when a frame is in progress, the last parse
            // reported more data, and the current meter's CommState is true. Otherwise the next
            // queued frame is taken.
            if (_readHISDataFrameManager.HaveCommFrame())
            {
                Frame frame;
                if (_readHISDataFrameManager.curFrame != null && _readHISDataFrameManager.IsContinueToRead && _CurFrame.commDevice.CommState)
                {
                    frame = _readHISDataFrameManager.GetContinueReadHISDataFrame();
                }
                else
                {
                    frame = _readHISDataFrameManager.GetNextFrame();
                    // There was a frame in progress and nothing follows it, so this meter is
                    // finished. Its UDP channel is closed, the meter is marked finished and
                    // removed from the list, and reading moves on to the next meter.
                    if (_readHISDataFrameManager.curFrame != null && frame == null)
                    {
                        //补读记录的包发送完毕了,停止发送数据
                        _readHISDataFrameManager.curFrame = null;
                        curControler.UDPCommMedia.Close();

                        curControler.controlerHISData.finishedRead = true;
                        _meterList.Remove(curControler);
                        // The enumerator is rebuilt because a List enumerator throws
                        // InvalidOperationException on MoveNext once the list has been modified.
                        _itMeter = _meterList.GetEnumerator();                  
                        if (!_itMeter.MoveNext())
                        {
                            Syslog.Instance.CommThreadLog(Syslog.LOG_LEVEL.DEBUG, "历史数据读取完成");
                            return;
                        }
                        // After this recursive call, frame is still null in this frame of the
                        // call, so the outer check below sends nothing a second time.
                        SendNextFrame();
                    }
                }
                if (frame != null)
                {
                    SendFrame(frame, FRAME_TYPE.FRAME_HIS_DATA);
                }
            }
            // Set on every pass that reaches the end, including when the queue is empty. The early
            // return above skips it.
            _procInfo.sendCount = 1;
        }

        /// <summary>
        /// 启动历史数据读取,读最后一张表flag标志位
        /// </summary>
        /// <returns></returns>
        protected override bool StartReadMeters()
        {
            base.StartReadMeters();
            
            //启动历史数据读取,读最后一张表flag标志位
            Syslog.Instance.CommLog(Syslog.LOG_LEVEL.DEBUG, "开始历史数据通讯...\r\n");
            // The enumerator must be assigned before SendNextFrame, which throws while _itMeter is
            // null.
            _itMeter = _meterList.GetEnumerator();
            SendNextFrame();
            return true;
        }

        private void ProcessReceiveData(CommDevice commDevice, int delay, byte[] dataReceived, uint len)
        {
            // On a good parse, the status text is cleared unless it holds the "no data" marker.
            // The receive state is recorded and success is reported. On a bad parse, the status is
            // set to a comm error and failure is reported, with no resend.
            if (commDevice.ParseFrame(_CurFrame, dataReceived))
            {
                if (base.curCommDevice.commStatistic.CommDesc != "无数据")
                {
                    base.curCommDevice.commStatistic.CommDesc = "";
                }
                _procInfo.delay = delay;
                _CommThreadState = COMM_THREAD_STATE.RCV_FRAME;
                Syslog.Instance.CommLog(Syslog.LOG_LEVEL.DEBUG, commDevice.viewModMeterInfo.Id + "返回帧解析正确");

                //判断是否读历史记录结束
                if (_CurFrame is FenreTroFrame)
                {
                    FenreTroFrame frame = (FenreTroFrame)_CurFrame;
                    // When a parsed frame reports readHisDataFinished as false, the next
                    // SendNextFrame asks for a continue-read frame instead of a new one.
                    _readHISDataFrameManager.IsContinueToRead = !frame.readHisDataFinished;
                }
                
                base.NotifyParseSuccessEvent(curControler);
            }
            else
            {
                Syslog.Instance.CommLog(Syslog.LOG_LEVEL.DEBUG, commDevice.viewModMeterInfo.Id + "返回帧解析不正确");
                base.curCommDevice.commStatistic.CommDesc = "通讯异常";
                base.NotifyParseFailedEvent(curControler);
            }
        }


        //重载,解析收到的数据
        protected override void ParseReceiveData(byte[] dataReceived)
        {
            uint dataLen = (uint)dataReceived.Length;

            if (curControler != null)
            {
                // The delay is always passed as 0 from this path.
                ProcessReceiveData(curControler, 0, dataReceived, dataLen);
            }
            else
            {
                Syslog.Instance.CommLog(Syslog.LOG_LEVEL.INFO, "curControler为null，无法解析返回帧");
            }
        }

        /// <summary>
        /// 添加补读历史数据的命令报文，只有当需要补读记录的时候，该函数才会被调用
        /// </summary>
        /// <param name="frame"></param>
        public void AddReadHISDataFrame(Frame frame)
        {
            // The frame is always queued. The meter is registered only once, by reference, so a
            // second frame for the same meter neither recreates its UDP channel nor subscribes
            // OnReceiveData again.
            _readHISDataFrameManager.AddFrame(frame);

            Meter ctrler = (Meter)frame.commDevice;
            foreach (Meter c in _meterList)
            {
                if (c == ctrler)
                {
                    return;
                }
            }
            _meterList.Add(ctrler);
            // On first registration, the meter's history table is initialised before its UDP
            // channel is built.
            ctrler.controlerHISData.InitDataTable();
            //创建仪表的udp通道
            ViewModMeterInfo info = ctrler.viewModMeterInfo;
            // Trim throws if the meter has no IP address. The port is cast from FenreTroPort.
            ctrler.UDPCommMedia = new UDPMedia(info.IPAddress.Trim(), (int)info.FenreTroPort);
            ctrler.UDPCommMedia.ReceiveDataEvent += new ReceiveDataEventHandle(OnReceiveData);
        }
    }

}
