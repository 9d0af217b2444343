/*
 * Sends one stored frame over a communication media and blocks the caller until the reply parses
 * or a timeout passes. The constructor hooks the media's received-data event to the inherited
 * OnReceiveData and the inherited parse-success event to OnParseSuccess. When StartReadMeters
 * runs, it sends the frame, and a successful parse sets _successEvent. Send starts communication,
 * waits on _successEvent, then detaches both handlers and stops communication.
 */
using General;
using Assistant;
using System.Threading;
using Comm.Media;

namespace CommProc
{
    /// <summary>
    /// 帧数据通讯处理，即发送帧数据，然后等待返回的处理过程。
    /// </summary>
    public class FrameCommProc : DeCommProc
    {
        private ICommMedia _media;                    //通讯媒介
        /// <summary>
        /// Manual-reset, so it stays signaled after OnParseSuccess until Send resets it.
        /// </summary>
        private ManualResetEvent _successEvent = new ManualResetEvent(false);           //成功命名事件

        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="frame">帧。</param>
        /// <param name="media">通讯媒介。</param>
        public FrameCommProc(Frame frame, ICommMedia media)
        {
            _CurFrame = frame;
            _media = media;

            //注册接收到数据事件
            _media.ReceiveDataEvent += new ReceiveDataEventHandle(this.OnReceiveData);

            this.ParseSucceedEvent += new ParseResultHandler(this.OnParseSuccess);
        }

        /// <summary>
        /// 初始化通讯，创建通讯线程
        /// </summary>
        /// <returns>失败：false，成功：true。</returns>
        public override bool InitComm()
        {
            return CreateThread(@"FrameCommThread");
        }

        /// <summary>
        /// 通过通讯外设发送帧。
        /// </summary>
        /// <param name="commDevice">通讯外接设备。</param>
        /// <param name="frame">要发送的帧。</param>
        /// <returns>失败：false，成功：true。</returns>
        protected override bool SendByCommDevice(CommDevice commDevice, Frame frame)
        {
            return commDevice.SendFrame(frame, _media);
        }

        /// <summary>
        /// 抄表开始后的处理过程。发送第一个帧。
        /// </summary>
        /// <returns>失败：false，成功：true。</returns>
        protected override bool StartReadMeters()
        {
            base.StartReadMeters();

            //发送帧
            Syslog.Instance.CommLog(Syslog.LOG_LEVEL.DEBUG, "开始发送帧...\r\n");

            // The frame goes out as real-time data after the base start-up steps.
            SendFrame(_CurFrame, FRAME_TYPE.RTDATA);
 
            return true;
        }

        public void OnParseSuccess(object sender)
        {
            _successEvent.Set();
        }

        //未考虑多线程
        public bool Send(int BaudRate)
        {
            StartComm();
            bool result;
            //等待
            if (BaudRate == 1200)
            {
                // For example, a 1200 baud caller waits up to 25000 ms, while any other rate, such
                // as 9600, waits 1000 ms; WaitOne returns false if no parse success arrives in
                // time.
                result = _successEvent.WaitOne(25000);
            }
            else
            {
                result = _successEvent.WaitOne(1000);
            }
            
            // Clears the signal so a later wait does not return at once on this old success.
            _successEvent.Reset();

            //注销事件
            this._media.ReceiveDataEvent -= new ReceiveDataEventHandle(OnReceiveData);
            ParseSucceedEvent -= new ParseResultHandler(this.OnParseSuccess);

            StopComm();
            return result;
        }
    }
}
