/*
 * Sends a list of frames one after another and blocks the caller in Send until every frame has
 * parsed, one parse fails, or the wait runs out. Frames come either from the constructor or from
 * AddFrame. They use one shared media, or, when _media is null, each frame's own media.
 * StartReadMeters rebuilds the enumerator and sends the first frame; SendNextFrame steps through
 * the list. At the end of the list, SendNextFrame either stops communication or switches to
 * WAIT_NEXT_CYCLE, and ProcessOtherState then restarts the list once the interval has passed.
 * OnParseSuccess counts successes into _frameSendedCount and signals Send when the count equals
 * the list size.
 */
using System;
using System.Collections.Generic;
using General;
using Assistant;
using System.Threading;
using Comm.Media;
using System.Collections;
using Device;

namespace CommProc
{
    /// <summary>
    /// 帧表数据通讯处理，即发送帧表数据，然后等待返回数据的处理过程。帧表可有多个帧
    /// </summary>
    public class FrameListCommProc : DeCommProc
    {
        /// <summary>
        /// When null, sending and closing go through each frame's own media.
        /// </summary>
        protected ICommMedia _media;                    //通讯媒介
        protected List<Frame> _frameList;         //帧表
        /// <summary>
        /// Recreated at each StartReadMeters, so every cycle starts again from the first frame.
        /// </summary>
        protected IEnumerator _itFrame;
        private ManualResetEvent _successEvent = new ManualResetEvent(false);           //成功命名事件
        /// <summary>
        /// Successful parses so far; OnParseSuccess compares it with _frameList.Count.
        /// </summary>
        protected int _frameSendedCount = 0;      //已发送的帧数
        
        /// <summary>
        /// 构造函数。
        /// </summary>
        public FrameListCommProc()
        {
        }

        /// <summary>
        /// 构造函数。
        /// </summary>
        ///         /// <param name="frameList">帧表。</param>
        /// <param name="media">通讯媒介。</param>
        public FrameListCommProc(List<Frame> frameList, ICommMedia media)
        {
            _frameList = frameList;
            _media = media;

            //注册接收到数据事件
            _media.ReceiveDataEvent += new ReceiveDataEventHandle(this.OnReceiveData);
        }

        /// <summary>
        /// 构造函数。不提供帧，由集中器自动获取帧
        /// </summary>
        /// <param name="media">通讯媒介。</param>
        public FrameListCommProc(ICommMedia media)
        {
            // No frames are given here. Frames added later may carry their own media via
            // AddFrame(frame, media).
            _media = media;

            //注册接收到数据事件
            if (null != _media)
            {
                // A null media is allowed here; it means each frame will bring its own media
                // through AddFrame.
                _media.ReceiveDataEvent += new ReceiveDataEventHandle(this.OnReceiveData);
            }
        }

        /// <summary>
        /// 初始化通讯，创建通讯线程
        /// </summary>
        /// <returns>失败：false，成功：true。</returns>
        public override bool InitComm()
        {
            return CreateThread(@"FrameListCommThread");
        }

        /// <summary>
        /// 通过通讯外设发送帧。
        /// </summary>
        /// <param name="commDevice">通讯外接设备。</param>
        /// <param name="frame">要发送的帧。</param>
        /// <returns>失败：false，成功：true。</returns>
        protected override bool SendByCommDevice(CommDevice commDevice, Frame frame)
        {
            if (_media != null)
            {
                return commDevice.SendFrame(frame, _media);
            }
            else
            {
                // frame.media is the value AddFrame(frame, media) stored, which may be null.
                return commDevice.SendFrame(frame, frame.media);
            }
        }

        /// <summary>
        /// 抄表开始后的处理过程。发送第一个帧。
        /// </summary>
        /// <returns>失败：false，成功：true。</returns>
        protected override bool StartReadMeters()
        {
            base.StartReadMeters();

            //重置列表指针
            _itFrame = _frameList.GetEnumerator();
            // Positions the enumerator before the first element, so the first MoveNext yields the
            // first frame.
            _itFrame.Reset();
            
            // With an empty list, MoveNext fails at once, so no frame is sent and the code goes
            // straight to the cycle wait or stop.
            SendNextFrame();

            return true;
        }

        /// <summary>
        /// 开始通讯。
        /// </summary>
        /// <returns></returns>
        public override bool StartComm()
        {
            //日志
            Syslog.Instance.AppLog(Syslog.LOG_LEVEL.NORMAL, @"启动系列帧数据通讯。");

            //调用基类方法开始
            return base.StartComm();
        }
        
        /// <summary>
        /// 停止通讯线程。
        /// </summary>
        /// <returns>失败：false，成功：true。</returns>
        public override bool StopComm()
        {
            //日志
            Syslog.Instance.AppLog(Syslog.LOG_LEVEL.NORMAL, @"停止系列帧数据通讯。");

            return base.StopComm();
        }

        /// <summary>
        /// 处理通讯线程中最小粒度，不能知道从哪个状态转换过来，实现各个模块特有的状态。
        /// </summary>
        /// <param name="state">当前线程的状态。</param>
        /// <param name="CumulativeReportInterval">累积相邻时间普抄间隔</param>
        protected override void ProcessOtherState(CommProc.COMM_THREAD_STATE state, int CumulativeReportInterval)
        {
            // Only WAIT_NEXT_CYCLE is handled; any other state passed in is ignored.
            switch (state)
            {
                //等待下一次循环通讯的状态
                case COMM_THREAD_STATE.WAIT_NEXT_CYCLE:
                    _procInfo.span = DateTime.Now - _procInfo.startTime;                //间隔比较
                    // For example, with an interval of 60, a span of 59.5 s does nothing; at 60 s
                    // or more the list is restarted from its first frame.
                    if (_procInfo.span.TotalSeconds >= CumulativeReportInterval)        //已经过了远程抄读累积时段
                    {
                        this.StartReadMeters();
                    }
                    break;
            }
        }

        /// <summary>
        /// 发送下一帧。也可能是循环或者发送前一帧。
        /// </summary>
        protected override void SendNextFrame()
        {
            Frame frame = null;
            
            //取得下一帧的索引指针
            if (false == _itFrame.MoveNext())   //已移动到列表末尾之后
            {
                if(true == _procInfo.cycleComm)    //循环抄表
                {
                    Syslog.Instance.AppLog(Syslog.LOG_LEVEL.NORMAL, @"已发送完系列帧，等待"+_procInfo.cycleWaitTime.ToString()+"s后再发送。");

                    // Returns without sending; ProcessOtherState picks up this state and restarts
                    // the list later.
                    _CommThreadState = COMM_THREAD_STATE.WAIT_NEXT_CYCLE;
                    return;
                }
                else
                {
                    Syslog.Instance.AppLog(Syslog.LOG_LEVEL.NORMAL, @"已发送完系列帧，停止通讯。");
                    this.StopComm();
                    return;
                }
            }
            else 
            {
                frame = (Frame)_itFrame.Current;
            }

            if (null != frame)    //成功取得
            {
                SendFrame(frame, FRAME_TYPE.RTDATA);
            }
            else
            {
                //runtime error, redraw
                Syslog.Instance.DumpTraceInfo(new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true)));
                // A null entry is skipped by recursing to the next element; a run of nulls
                // recurses until the list ends.
                this.SendNextFrame();

                return;
            }

            // Reached only after a frame was actually sent; the branches that return above leave
            // sendCount unchanged.
            _procInfo.sendCount = 1;
        }
        
        //未考虑多线程
        public void AddFrame(Frame frame, ICommMedia media)
        {
            // Stored even when null, in which case SendByCommDevice would pass a null media if
            // _media is also null.
            frame.media = media;
            if (null != media)
            {
                // Removing before adding means several frames sharing one media attach
                // OnReceiveData only once.
                media.ReceiveDataEvent -= new ReceiveDataEventHandle(this.OnReceiveData);
                media.ReceiveDataEvent += new ReceiveDataEventHandle(this.OnReceiveData);
            }
            AddFrame(frame);
        }

        public void AddFrame(Frame frame)
        {
            if (null == _frameList)
            {
                // Created lazily, because the parameterless and media-only constructors leave the
                // list null.
                _frameList = new List<Frame>();
            }
            _frameList.Add(frame);
        }

        public void OnParseFail(object sender)
        {
            Syslog.Instance.CommLog(Syslog.LOG_LEVEL.NORMAL, @"帧解析失败，停止通讯");
            // Wakes Send early; its WaitOne then returns true, the same as after full success.
            _successEvent.Set();
            StopComm();            
        }

        public void OnParseSuccess(object sender)
        {
            _frameSendedCount++;
            // The event is set when the success count reaches the number of frames.
            if (_frameSendedCount == _frameList.Count)
            {
                Syslog.Instance.CommLog(Syslog.LOG_LEVEL.NORMAL, @"最后一帧解析成功，停止通讯");
                _successEvent.Set();
            }
        }

        public bool Send()
        {
            // Parse handlers are attached once per send, however many frames were added, and
            // detached when it ends.
            ParseSucceedEvent -= new ParseResultHandler(this.OnParseSuccess);
            ParseFailedEvent -= new ParseResultHandler(this.OnParseFail);
            ParseSucceedEvent += new ParseResultHandler(this.OnParseSuccess);
            ParseFailedEvent += new ParseResultHandler(this.OnParseFail);

            _procInfo.sendInterval = 0;
            StartComm();

            //等待
            int waitTime = 1000 * (1  + General.XMLConfig.Instance.commPara.timeOut * _frameList.Count);

            Syslog.Instance.CommLog(Syslog.LOG_LEVEL.NORMAL, "FrameListCommProc开始通讯，等待时间："+waitTime+"ms");

            bool result = _successEvent.WaitOne(waitTime);
            _successEvent.Reset();

            // The shared media is closed once; otherwise every frame's media is closed, which
            // requires each frame to carry a non-null media.
            if (this._media != null)
            {
                this._media.ReceiveDataEvent -= new ReceiveDataEventHandle(this.OnReceiveData);
                this._media.Close();
            }
            else
            {
                foreach (Frame frame in _frameList)
                {
                    ICommMedia media = frame.media;

                    media.ReceiveDataEvent -= new ReceiveDataEventHandle(this.OnReceiveData);
                    media.Close();
                }
            }
            
            //注销事件
            ParseSucceedEvent -= new ParseResultHandler(this.OnParseSuccess);
            ParseFailedEvent -= new ParseResultHandler(this.OnParseFail);

            StopComm();
            return result;
        }
    }
}
