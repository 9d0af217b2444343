/*
 * Polls meters on a background worker thread that runs a state machine. StartComm, ResumeComm,
 * PauseComm and StopComm set _CommThreadState and open or close the _procEvent gate. CommThread
 * waits on that gate each tick and then acts on the current state. Subclasses supply the frames
 * through the StartReadMeters, SendNextFrame and ProcessOtherState overrides. SendFrame records
 * the current frame and switches to WAIT_RESPONSE; a reply passed to OnReceiveData is parsed
 * against that same frame and leads to SEND_NEXT on success or ResendCurFrame on failure, and a
 * timeout in WAIT_RESPONSE also leads to ResendCurFrame. _CurFrame, _procInfo and the state fields
 * are shared by the worker thread and whatever thread calls OnReceiveData, with no lock beyond the
 * one on the thread object.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using General;
using Model.DB;
using Assistant;
using Device;

namespace CommProc
{
    /// <summary>
    /// Base for concrete communication processors; the constructor is protected, so instances come
    /// only from derived classes.
    /// </summary>
    [System.Serializable]
    public class DeCommProc
    {
        /// <summary>
        /// Null while no worker exists. The thread object also serves as the lock shared by
        /// StopComm and the top of every loop iteration, so holding it in StopComm stalls the loop
        /// before its next wait.
        /// </summary>
        protected Thread _CommThread;
        protected ProcInfo _procInfo;
        /// <summary>
        /// Created signaled. StartComm and ResumeComm set it, StopComm and PauseComm reset it, and
        /// the loop waits on it for up to one second per iteration.
        /// </summary>
        protected ManualResetEvent _procEvent;

        /// <summary>
        /// Raised only after a send that the device reports as successful; the sender is the
        /// CommDevice, followed by the frame's dataSend and lenSend.
        /// </summary>
        public delegate void SendDataHandler(object sender, byte[] data, uint len);
        public event SendDataHandler SendDataEvent;

        /// <summary>
        /// For these three events the sender is the CommDevice the frame was sent to.
        /// </summary>
        public delegate void ParseResultHandler(object sender);
        public event ParseResultHandler ParseSucceedEvent;
        public event ParseResultHandler ParseFailedEvent;
        public event ParseResultHandler NoReturnEvent;

        /// <summary>
        /// Raised through NotifyProgressEvent with the counts its caller passes in.
        /// </summary>
        public delegate void ProgressHandler(int sended, int total);
        public event ProgressHandler ProgressEvent;

        /// <summary>
        /// Raised on the worker thread at the start of every loop iteration with the live state,
        /// and once with STOP when the loop ends on an exception.
        /// </summary>
        public delegate void CommProcStateHandler(COMM_THREAD_STATE state);
        public event CommProcStateHandler CommProcStateEvent;

        /// <summary>
        /// Raised by ResendCurFrame when a frame keeps failing after its resend budget is used up.
        /// </summary>
        public delegate void RemoveMeterFromList(CommDevice meter);
        public event RemoveMeterFromList RemoveMeter;

        /// <summary>
        /// Reads through _CurFrame, so it needs SendFrame to have set a frame first; while
        /// _CurFrame is null, reading it throws NullReferenceException.
        /// </summary>
        public General.CommDevice curCommDevice { get { return _CurFrame.commDevice; } }

        protected Frame _CurFrame = null;
        protected COMM_THREAD_STATE _CommThreadState = COMM_THREAD_STATE.NONE;
        /// <summary>
        /// Holds a state requested from outside. The setter below writes only here, and the loop
        /// copies the value into _CommThreadState at the end of an iteration and then clears it
        /// back to NONE. For example, setting PAUSE while waiting for a response takes effect after
        /// that tick's sleep. NONE itself cannot be requested this way.
        /// </summary>
        protected COMM_THREAD_STATE _CommThreadStateControl = COMM_THREAD_STATE.NONE;
        public COMM_THREAD_STATE commThreadState
        {
            get { return _CommThreadState; }
            set { _CommThreadStateControl = value; }
        }
        protected List<Meter> _MeterList;
        /// <summary>
        /// Returns the list reference itself, so callers can change its contents.
        /// </summary>
        public List<Meter> MeterList
        {
            get { return _MeterList; }
        }
         /// <summary>
         /// The alias members reuse earlier values, so FRAME_REAL_CMD equals RTDATA (3) and
         /// FRAME_SET_CMD equals WRITEDATA (5); an alias and its target compare equal.
         /// </summary>
         protected enum FRAME_TYPE
         {
             CONFIGDATA = 0,
             FLOWMETER,
             CONCENTRATOR,
             RTDATA,
             HISDATA,
             WRITEDATA,
             FRAME_CUR_CMD = CONFIGDATA,
             FRAME_REAL_CMD = RTDATA,
             FRAME_HIS_DATA = HISDATA,
             FRAME_SET_CMD = WRITEDATA
         }
        /// <summary>
        /// A mutable struct held in a field. The code always writes through _procInfo.x, which
        /// updates the field in place; a copy taken into a local would not change the field.
        /// </summary>
        protected struct ProcInfo
        {
            public uint threadRunTimes;
            public uint threadPauseTimes;
            /// <summary>
            /// Number of sends of the current frame, failed sends included. Cleared by a parse
            /// success or by StartReadMeters, and compared against the device's ReSendTime in
            /// ResendCurFrame.
            /// </summary>
            public uint sendCount;
            public uint resendTimes;   
            public DateTime sendTime;
            public DateTime receiveTime;
            public DateTime startTime;        
            public FRAME_TYPE curFrameType;            
            /// <summary>
            /// Milliseconds to sleep once at the next passed gate. The loop zeroes it after
            /// sleeping.
            /// </summary>
            public int delay;
            public TimeSpan span;
            public bool sendNextAfterFail;
            public bool cycleComm;
            public int cycleWaitTime;
            /// <summary>
            /// Milliseconds; the SEND_NEXT case recomputes it every tick before comparing it with
            /// the elapsed seconds.
            /// </summary>
            public float sendInterval;
        }
         
        protected DeCommProc()
        {
            // Created signaled, so a worker started before any StartComm call passes its first
            // wait.
            _procEvent = new ManualResetEvent(true);
            _procInfo.sendNextAfterFail = true;
            _procInfo.cycleComm = true;
            _procInfo.cycleWaitTime = 1;
            _procInfo.sendInterval = XMLConfig.Instance.sendInterval;
        }

        /// <summary>
        /// StartComm calls this whenever no thread exists. The base version creates none, so the
        /// loop runs only if an override calls CreateThread.
        /// </summary>
        public virtual bool InitComm() { return true; }

        /// <summary>
        /// Returns true without a second thread if one already exists. The thread is a background
        /// thread, so it does not keep the process alive. Start sits outside the try, so an
        /// exception from Start propagates to the caller.
        /// </summary>
        protected bool CreateThread(string threadName)
        {
            if (_CommThread != null)
            {
                Syslog.Instance.AppLog(Syslog.LOG_LEVEL.WARNING, "Comm线程已经创建");
                return true;
            }
            try
            {
                _CommThread = new Thread(CommThread);
                _CommThread.Name = threadName;
                _CommThread.IsBackground = true;
            }
            catch (System.Exception exp)
            {
                Syslog.Instance.AppLog(Syslog.LOG_LEVEL.ERROR, exp.Message);
                return false;
            }
            _CommThread.Start();
            return true;
        }

        /// <summary>
        /// 开始通讯.
        /// </summary>
        /// <returns>操作成功.</returns>
        public virtual bool StartComm()
        {
            // The InitComm result is ignored; the method reports true either way.
            if (_CommThread == null)
            {
                InitComm();
            }
            // Written to the live state, not the request field, so the next iteration that passes
            // the gate calls StartReadMeters.
            _CommThreadState = COMM_THREAD_STATE.START_SEND;
            _procEvent.Set();
            return true;
        }

        /// <summary>
        /// 停止通讯.
        /// </summary>
        /// <returns>操作成功.</returns>
        public virtual bool StopComm()
        {
            if (_CommThread != null)
            {
                // Called from the worker itself (through ResendCurFrame) it still completes,
                // because the lock is re-entrant for the same thread and the self-abort check
                // below skips Abort.
                lock (_CommThread)
                {
                    Syslog.Instance.AppLog(Syslog.LOG_LEVEL.INFO, "停止通讯线程。");
                    _CommThreadState = COMM_THREAD_STATE.STOP;
                    _procEvent.Reset();
                    // Waits about 10 ms, then up to 2 more 10 ms checks for the thread to end.
                    // delayCount drops below 0 only if the thread was still alive after both checks.
                    int delayCount = 2;
                    System.Threading.Thread.Sleep(10);
                    if (null != _CommThread)
                    {
                        // The loop exits on its own only at STOP in the switch or after a
                        // one-second WaitOne timeout. A worker blocked in WaitOne with the gate
                        // reset can therefore outlast the roughly 30 ms spent here.
                        while (_CommThread.IsAlive && delayCount-- > 0 )
                        {
                            _CommThreadState = COMM_THREAD_STATE.STOP;
                            _procEvent.Reset();
                            System.Threading.Thread.Sleep(10);
                        }
                    }
                    // Abort is used only when the thread did not exit on its own and is not the one
                    // calling StopComm. Either way the reference is cleared, so a later StartComm runs
                    // InitComm again.
                    if (delayCount < 0 && _CommThread != Thread.CurrentThread)
                    {
                        try
                        {
                            _CommThread.Abort();
                        }
                        catch (Exception e)
                        {
                            Syslog.Instance.CommLog(Syslog.LOG_LEVEL.WARNING, e.Message);
                        }
                    }
                    _CommThread = null;
                }
            }
            return true;
        }

        /// <summary>
        /// Moves to SEND_NEXT instead of START_SEND, so the round continues with sendCount and
        /// resendTimes unchanged.
        /// </summary>
        public virtual bool ResumeComm()
        {
            _CommThreadState = COMM_THREAD_STATE.SEND_NEXT;
            _procEvent.Set();
            return true;
        }

        public virtual bool PauseComm()
        {
            _CommThreadState = COMM_THREAD_STATE.PAUSE;
            // With the gate closed the loop keeps timing out in WaitOne; the PAUSE case in the
            // switch runs only if the gate is open while the state is PAUSE.
            _procEvent.Reset();
            return true;
        }

        /// <summary>
        /// Returning false skips the rest of the iteration, including the tick sleep and the
        /// transfer of a requested state, and goes straight back to WaitOne.
        /// </summary>
        protected virtual bool PreProcessThreadState()
        {
            return true;
        }

        /// <summary>
        /// Runs last in each iteration, after a requested state has been applied.
        /// </summary>
        protected virtual bool PostProcessThreadState()
        {
            return true;
        }

        /// <summary>
        /// Receives every state the switch does not handle; the second argument is always 1 from
        /// this loop.
        /// </summary>
        protected virtual void ProcessOtherState(COMM_THREAD_STATE state, int CumulativeReportInterval)
        {
        }

        /// <summary>
        /// Each pass runs in order: sync on the lock, report the state, wait at the gate, apply the
        /// one-shot delay, run the pre-hook, dispatch on the state, sleep for the tick, apply any
        /// requested state, then run the post-hook. Any exception ends the thread.
        /// </summary>
        private void CommThread()
        {
            try
            {
                _procInfo.threadRunTimes = 0;
                _procInfo.threadPauseTimes = 0;
                
                while (true)
                {
                    if (null != _CommThread)
                    {
                        lock (_CommThread)
                        {
                            //看似无用的代码，保证每次循环都会锁一次线程
                        }
                    }

                    if (CommProcStateEvent != null)
                    {
                        CommProcStateEvent(_CommThreadState);
                    }
                    // Returns false on a one-second timeout. Testing for STOP there is how a
                    // stopped worker exits, since StopComm leaves the gate reset.
                    bool recv = _procEvent.WaitOne(1000);

                    if (!recv)
                    {
                        if (_CommThreadState == COMM_THREAD_STATE.STOP)
                        {
                            return;
                        }
                        Syslog.Instance.CommThreadLog(Syslog.LOG_LEVEL.DEBUG, "无法得到信号");
                        continue;
                    }
                    // Counts only the iterations that got past the gate.
                    _procInfo.threadRunTimes++;

                    //延迟
                    if (_procInfo.delay > 0)
                    {
                        Thread.Sleep(_procInfo.delay);
                        _procInfo.delay = 0;
                    }

                    if (false == PreProcessThreadState())
                    {
                        continue;
                    }

                    switch (_CommThreadState)
                    {
                        case COMM_THREAD_STATE.NONE:
                            break;

                        case COMM_THREAD_STATE.START_SEND:
                            {
                                StartReadMeters();
                                break;
                            }
                        case COMM_THREAD_STATE.WAIT_RESPONSE:
                            {
                                // TotalSeconds is compared with DelayTime, so DelayTime is in
                                // seconds. With DelayTime 3 and a send at t, the check at t+3.2 s
                                // gives 3.2 > 3, which raises NoReturn and resends.
                                _procInfo.span = DateTime.Now - _procInfo.sendTime;

                                // When the baud rate name is "1200", the device's own DelayTime is
                                // overwritten with 22 on every tick spent waiting.
                                if (curCommDevice.viewModMeterInfo.BaudRateName == "1200")
                                {
                                    curCommDevice.viewModMeterInfo.DelayTime = 22;
                                }
                                

                                // While ReceivePercent is exactly 100 no timeout fires, and the
                                // state stays in WAIT_RESPONSE until a reply arrives or the state
                                // is changed.
                                if (_procInfo.span.TotalSeconds > curCommDevice.viewModMeterInfo.DelayTime && curCommDevice.commStatistic.ReceivePercent != 100)
                                {
                                    Syslog.Instance.CommLog(Syslog.LOG_LEVEL.DEBUG, "超时，重发" + _procInfo.sendCount.ToString());
                                    NotifyNoReturnEvent(curCommDevice);
                                    ResendCurFrame();
                                }
                                break;
                            }

                        case COMM_THREAD_STATE.SEND_NEXT:
                             _procInfo.span = DateTime.Now - _procInfo.sendTime;
                             // The interval in milliseconds comes from DefSample or SendInterval
                             // when CommTypeId is 0, depending on HISCommEnable, and is fixed at
                             // 500 otherwise.
                             if (curCommDevice.viewModMeterInfo.CommTypeId == 0)
                             {
                                 if (XMLConfig.Instance.controlerPara.HISCommEnable == 1)
                                 {
                                     _procInfo.sendInterval = curCommDevice.viewModMeterInfo.DefSample;
                                 }
                                 else
                                 {
                                     _procInfo.sendInterval = curCommDevice.commStatistic.SendInterval;
                                 }
                             }
                             else
                             {
                                 _procInfo.sendInterval = 500;
                             }
                             // Float division converts milliseconds to seconds. With 500 the
                             // threshold is 0.5 s, so SendNextFrame runs on the first tick at
                             // least 0.5 s after the last send.
                             if (_procInfo.span.TotalSeconds >= _procInfo.sendInterval / 1000)
                             {
                                 Syslog.Instance.CommLog(Syslog.LOG_LEVEL.DEBUG, "发下一条命令");
                                 SendNextFrame();
                             }
                             break;
						case COMM_THREAD_STATE.PAUSE:						
						    // This one-second sleep comes on top of the regular tick sleep.
						    System.Threading.Thread.Sleep(1000);						    
						    _procInfo.threadPauseTimes++;
						    Syslog.Instance.CommThreadLog(Syslog.LOG_LEVEL.DEBUG, "CommThreadState pause: " + _procInfo.threadPauseTimes.ToString());
							break;
                        case COMM_THREAD_STATE.STOP:

							Syslog.Instance.CommThreadLog(Syslog.LOG_LEVEL.DEBUG, _CommThread.Name + "-" + _CommThread.ManagedThreadId + " Stopped");
                            return;

                        // Any state without its own case is passed to the subclass hook.
                        default:
                            ProcessOtherState(_CommThreadState, 1);
                            break;
                    }

                    // Skipped once StopComm has cleared the reference, so the next WaitOne comes
                    // right away.
                    if (null != _CommThread)
                    {
                        Syslog.Instance.CommThreadLog(Syslog.LOG_LEVEL.DEBUG, _CommThread.Name + "-" + _CommThread.ManagedThreadId + " ticks: " + _procInfo.threadRunTimes.ToString() + ", State: " + _CommThreadState.ToString() + ", Delay(ms): " + XMLConfig.Instance.commPara.threadTick.ToString());
                        // The tick is at least 5 ms plus the configured threadTick in
                        // milliseconds.
                        Thread.Sleep(5 + XMLConfig.Instance.commPara.threadTick);
                    }
                    // Applied only after this tick's work, so a requested state overrides whatever
                    // state the switch just set.
                    if (_CommThreadStateControl != COMM_THREAD_STATE.NONE)
                    {
                        _CommThreadState = _CommThreadStateControl;
                        _CommThreadStateControl = COMM_THREAD_STATE.NONE;
                    }
					if (false == PostProcessThreadState())
                    {
                        continue;
                    }

                }   //while (true)
            }
            catch (Exception e)
            {
                Syslog.Instance.CommThreadLog(Syslog.LOG_LEVEL.ERROR, e.Message);
                // Reporting STOP tells listeners the worker has ended.
                _CommThreadState = COMM_THREAD_STATE.STOP;
                if (CommProcStateEvent != null)
                {
                    CommProcStateEvent(_CommThreadState);
                }
            }
        }

        /// <summary>
        /// The base version does not change the state. The loop therefore calls it again on every
        /// tick until an override sends a frame, since SendFrame moves to WAIT_RESPONSE.
        /// </summary>
        protected virtual bool StartReadMeters() 
        {			
            _procInfo.startTime = DateTime.Now;
            Syslog.Instance.InsertCrLf(2);
            Syslog.Instance.CommLog(Syslog.LOG_LEVEL.DEBUG, "开始新一轮通讯...\r\n");
			
            _procInfo.sendCount = 0;
            _procInfo.resendTimes = 0;                
            return true;
        }

        protected virtual void ResendCurFrame()
        {
            // With HISCommEnable set to 1, two specific frame shapes are rewritten before being
            // resent. dataSend needs at least five bytes here, because index 4 is read before the
            // length test.
            if (XMLConfig.Instance.controlerPara.HISCommEnable == 1)
            {
                if (_CurFrame.dataSend[4] == 0x04 && _CurFrame.dataSend.Length == 9)
                {
                    byte[] tempsend = new byte[9];
                    tempsend[0] = _CurFrame.dataSend[0];
                    tempsend[1] = _CurFrame.dataSend[1];
                    tempsend[2] = _CurFrame.dataSend[2];
                    tempsend[3] = _CurFrame.dataSend[3];
                    tempsend[4] = _CurFrame.dataSend[4];
                    tempsend[5] = _CurFrame.dataSend[5];
                    // The 9-byte frame keeps bytes 0–5, has byte 6 forced to 0x02, and gets a CRC
                    // over the first 7 bytes written into bytes 7 and 8.
                    tempsend[6] = 0x02;
                    FenreTroCRC.DoCRC(tempsend, 7);
                    tempsend[7] = FenreTroCRC.CRCResult[0];
                    tempsend[8] = FenreTroCRC.CRCResult[1];
                    _CurFrame.dataSend = tempsend;
                }

                if (_CurFrame.dataSend[1] == 0x18 && _CurFrame.dataSend.Length == 8)
                {
                    byte[] tempsend = new byte[8];
                    tempsend[0] = _CurFrame.dataSend[0];
                    tempsend[1] = _CurFrame.dataSend[1];
                    tempsend[2] = _CurFrame.dataSend[2];
                    tempsend[3] = _CurFrame.dataSend[3];
                    tempsend[4] = _CurFrame.dataSend[4];
                    // The same rewrite for the 8-byte frame: byte 5 becomes 0x02 and the CRC over
                    // the first 6 bytes fills bytes 6 and 7.
                    tempsend[5] = 0x02;
                    FenreTroCRC.DoCRC(tempsend, 6);
                    tempsend[6] = FenreTroCRC.CRCResult[0];
                    tempsend[7] = FenreTroCRC.CRCResult[1];
                    _CurFrame.dataSend = tempsend;
                }
            }
            // With ReSendTime 2 the limit is 3 sends: the first send plus two resends. The next
            // failure then takes this branch.
            if (_procInfo.sendCount >= _CurFrame.commDevice.viewModMeterInfo.ReSendTime + 1)
            {
                if (_procInfo.sendNextAfterFail)
                {
                    Syslog.Instance.CommLog(Syslog.LOG_LEVEL.DEBUG, "超过重发次数，发下一条命令");
                    // Even past the limit the same frame is sent again. Once this has happened
                    // more than 3 times, the meter is handed to RemoveMeter listeners and the loop
                    // moves on. Counting before the send ends the recursion of failed sends.
                    _procInfo.resendTimes++;
                    // Trace: resendTimes 1, 2 and 3 each resend. At 4 the frame is sent once more,
                    // the counter is reset, the meter goes to RemoveMeter, and the state is forced
                    // to SEND_NEXT over the WAIT_RESPONSE that SendFrame set.
                    if (_procInfo.resendTimes <= 4)
                    {
                        SendFrame(_CurFrame, _procInfo.curFrameType);
                    }
                    if (_procInfo.resendTimes > 3)
                    {
                        _procInfo.resendTimes = 0;
                        if (null != RemoveMeter)
                        {
                            RemoveMeter(_CurFrame.commDevice);
                        }
                        _CommThreadState = COMM_THREAD_STATE.SEND_NEXT;
                    }
                }
                else
                {
                    Syslog.Instance.CommLog(Syslog.LOG_LEVEL.DEBUG, "超过重发次数，停止通讯");
                    // When called on the worker thread, this clears _CommThread and closes the
                    // gate. The loop then skips its tick sleep, times out in WaitOne, sees STOP,
                    // and returns.
                    StopComm();
                }
            }
            else
            {
                // The previous reply is discarded so that it cannot be mixed with the reply to
                // this resend.
                _CurFrame.dataReceive = null;
                SendFrame(_CurFrame, _procInfo.curFrameType);
            }
        }        

        /// <summary>
        /// The base version does nothing, so SEND_NEXT just rechecks its interval on every tick.
        /// </summary>
        protected virtual void SendNextFrame()
        {
        }

        /// <summary>
        /// The single point through which frames reach the device; an override can change where
        /// frames go.
        /// </summary>
        protected virtual bool SendByCommDevice(CommDevice commDevice, Frame frame)
        {
            bool b = commDevice.SendFrame(frame);
            return b;
        }

        /// <summary>
        /// _CurFrame and WAIT_RESPONSE are set before the send, so a reply given to OnReceiveData
        /// during the send is parsed against this frame. sendTime is taken after the send, so the
        /// response timeout runs from when the send finished.
        /// </summary>
        protected virtual void SendFrame(Frame frame, FRAME_TYPE type)
        {
            CommDevice commDevice = frame.commDevice;
            Model.DB.MeterCfg.ViewModMeterInfo meter = commDevice.viewModMeterInfo;

            Syslog.Instance.CommLog(Syslog.LOG_LEVEL.DEBUG, meter.Id + "厂家：" + meter.MeterName + "，ID: " + meter.Id + "，发送帧：");

            _CurFrame = frame;
            _CommThreadState = COMM_THREAD_STATE.WAIT_RESPONSE;
            _procInfo.curFrameType = type;

            bool sendOk = SendByCommDevice(commDevice, frame);
            _procInfo.sendTime = DateTime.Now;
            _procInfo.sendCount++;
            if (sendOk)
            {
                NotifySendDataEvent(commDevice, frame);
                // A frame that expects no reply is treated as done after a 200 ms pause.
                if (!frame.needResponse)
                {
                    Thread.Sleep(200);
                    _CommThreadState = COMM_THREAD_STATE.SEND_NEXT;
                }
            }
            else
            {
                Syslog.Instance.CommLog(Syslog.LOG_LEVEL.ERROR, _CurFrame.commDevice.viewModMeterInfo.Id + " 发送数据失败！");
                commDevice.commStatistic.CommDesc = "通讯异常";
                // A failed send waits one second and then goes through ResendCurFrame. That call
                // can send again and so recurse back into this method.
                Thread.Sleep(1000);
                ResendCurFrame();
            }
        }
        
        protected void NotifySendDataEvent(CommDevice device, Frame frame)
        {
            if (SendDataEvent != null)
            {
                SendDataEvent(device, frame.dataSend, frame.lenSend);
            }
        }

        protected void NotifyNoReturnEvent(CommDevice device)
        {
            // The sixth consecutive missed reply (NoReturnTimes reaching 6) sets ContinueState;
            // only a parse success clears the count.
            device.commStatistic.NoReturnTimes++;
            if (device.commStatistic.NoReturnTimes > 5)
            {
                device.commStatistic.ContinueState = true;
            }
            _CurFrame.commDevice.commStatistic.CommDesc = "通讯异常";
            // The status text and ReSend go to the current frame's device, while the counters use
            // the device passed in; the worker loop passes curCommDevice, which is the same
            // device.
            _CurFrame.commDevice.ReSend = 2;
            if (null != NoReturnEvent)
            {
                NoReturnEvent(device);
            }
        }

        protected void NotifyParseSuccessEvent(CommDevice device)
        {
            device.commStatistic.NoReturnTimes = 0;
            device.commStatistic.FailReturnTimes = 0;
            device.commStatistic.ContinueState = false;
            // Clearing sendCount gives the next frame its full resend budget.
            _procInfo.sendCount = 0;
            _CurFrame.commDevice.ReSend = 0;

            if (ParseSucceedEvent != null)
            {
                ParseSucceedEvent(device);
            }
        }

        protected void NotifyParseFailedEvent(CommDevice device)
        {
            // Works like NotifyNoReturnEvent: the sixth consecutive parse failure sets
            // ContinueState.
            device.commStatistic.FailReturnTimes++;
            if (device.commStatistic.FailReturnTimes > 5)
            {
                device.commStatistic.ContinueState = true;
            }
             _CurFrame.commDevice.ReSend = 2;
            if (ParseFailedEvent != null)
            {
                ParseFailedEvent(device);
            }
        }

        protected void NotifyProgressEvent(int sended, int total)
        {
            if (ProgressEvent != null)
            {
                ProgressEvent(sended, total);
            }
        }

        public void OnReceiveData(object sender, Comm.Media.ReciveDataEventArgs e)
        {
            // Empty or null payloads are dropped here, so the overload below always gets a
            // non-empty array.
            if (e.Data == null || e.Data.Length == 0)
            {
                Syslog.Instance.CommLog(Syslog.LOG_LEVEL.DEBUG, "参数错误！CommProc.OnReceiveData，返回data为null或者长度为0");
                return;
            }
            OnReceiveData(sender, e.Data, (uint)e.Data.Length);
        }

        public void OnReceiveData(object sender, byte[] data, uint len)
        {
            // Replies are ignored while no worker exists, for example after StopComm.
            if (null == _CommThread)
                return;

            Syslog.Instance.CommLog(Syslog.LOG_LEVEL.DEBUG, "CommProc.OnReceiveData，返回长度：" + len.ToString() + "，data长度：" + data.Length.ToString());        

            // Copies exactly len bytes so the parser gets an array of the reported length. len
            // must not exceed data.Length, or the copy throws IndexOutOfRangeException.
            byte[] datatemp = new byte[len];
            for (int i = 0; i < len; i++)
            {
                datatemp[i] = data[i];
            }
			
            Syslog.Instance.CommLog(Syslog.LOG_LEVEL.DEBUG, "CommProc.OnReceiveData: " + Util.ByteArrayToHexString(datatemp));
            _procInfo.receiveTime = DateTime.Now;            
            // Parsing runs on the caller's thread, not the worker thread, and changes the shared
            // state directly.
            ParseReceiveData(datatemp);
        }

        protected virtual void ParseReceiveData(byte[] data)
        {
            // _CurFrame itself must be non-null, because only its commDevice is checked here.
            if (_CurFrame.commDevice != null)
            {
                if (curCommDevice.ParseFrame(_CurFrame, data))
                {
                    // A status that holds the specific no-data text is kept; any other status is
                    // cleared on success.
                    if (curCommDevice.commStatistic.CommDesc != "无数据")
                    {
                        curCommDevice.commStatistic.CommDesc = "";
                    }
                    Syslog.Instance.CommLog(Syslog.LOG_LEVEL.DEBUG, curCommDevice.viewModMeterInfo.Id + "返回帧解析正确");
                    NotifyParseSuccessEvent(_CurFrame.commDevice);
                    _CommThreadState = COMM_THREAD_STATE.SEND_NEXT;
                }
                else
                {
                    Syslog.Instance.CommLog(Syslog.LOG_LEVEL.DEBUG, curCommDevice.viewModMeterInfo.Id + "返回帧解析不正确或需要重发");
                    NotifyParseFailedEvent(_CurFrame.commDevice);
                    curCommDevice.commStatistic.CommDesc = "通讯异常";
                    // A bad reply uses up the same resend budget as a timeout.
                    ResendCurFrame();
                }
            }
            else
            {
                Syslog.Instance.CommLog(Syslog.LOG_LEVEL.DEBUG, "curCommDevice为null，无法解析返回帧");
            }
        }

        /// <summary>
        /// Overwrites the cycle settings whose defaults the constructor sets: cycling on, with a
        /// wait of 1.
        /// </summary>
        public void SetCyclePara(bool cycleComm, int cycleWaitTime)
        {
            _procInfo.cycleComm = cycleComm;
            _procInfo.cycleWaitTime = cycleWaitTime;
        }
    }
}
