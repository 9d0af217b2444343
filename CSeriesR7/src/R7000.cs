/*
 * Supplies the R7000 meter's outgoing command frames. Starting communication queues configuration
 * read frames and rebuilds a cyclic list of real-time frames, based on the history read percentage
 * and the real-time setting. nextCmdFrame returns queued configuration frames first. Once none
 * remain, it cycles through the real-time frames unless RtRead is set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using CommProc;
using Device;
using General;
using Model.DB;
using Model.Meter;
using Assistant;
using Protocol.Fenretro;
using Manager;
namespace CSeriesR7
{
    public class R7000 : Meter
    {
         #region private support
        /// <summary>
        /// 实时数据帧，循环列表枚举器
        /// </summary>
        private IEnumerator _frameRTListEnumerator;
        private List<Frame> _frameRTList = new List<Frame>();
        /// <summary>
        /// Configuration frames here take priority over every real-time frame in nextCmdFrame.
        /// </summary>
        private FrameManager _configFrames = new FrameManager();
        #endregion
        protected CommProc.COMM_THREAD_STATE _CommThreadState = CommProc.COMM_THREAD_STATE.NONE;

        #region .ctor

        public R7000(DeviceInfo info)
            : base(info)
        {
            ;
        }

        protected bool InitRTCmdList()
        {
            // The communication config frame is queued only when ModReadHis.Percent is not exactly
            // 100.
            bool isMon = (this.ModReadHis.Percent == 100);
            if(!isMon)
            {
                _configFrames.AddFrame(new ConfigReadFrame08Comm(this));
            }
            // Clearing first keeps repeated starts from piling up duplicate real-time frames.
            _frameRTList.RemoveRange(0, _frameRTList.Count);
            isMon = XMLConfig.Instance.controlerPara.RTCommEnable == 0;
            if(!isMon)
            {
                _configFrames.AddFrame(new ConfigReadFrame62_24(this)); // 当前方案

                _frameRTList.Add(new RealDataFrame10(this));
            }
            _frameRTListEnumerator = _frameRTList.GetEnumerator();
            this._frameRTListEnumerator.Reset();
            // This places the enumerator on the first frame. With an empty list, MoveNext returns
            // false and Current then throws, which nextCmdFrame catches.
            this._frameRTListEnumerator.MoveNext();
            return true;
        }

        public override void OnStartComm()
        {
            // The lists are rebuilt on every start, before the base start logic runs.
            this.InitRTCmdList();
            base.OnStartComm();
        }

        #endregion

        public override Frame nextCmdFrame
        {
            get
            {
                Frame sendFrame = _configFrames.GetNextFrame();

                if((sendFrame == null) && (!this.RtRead) && (!(_frameRTListEnumerator == null)))
                {
                    try
                    {
                        sendFrame = (Frame)this._frameRTListEnumerator.Current;
                    }
                    catch
                    {
                        // This is reached when the real-time list is empty, and setting RtRead
                        // makes later calls skip real-time frames.
                        this.RtRead = true;
                        sendFrame = null;
                        return null;
                    }

                    if (sendFrame != null)
                    {
                        HIS_DB.RTFrameState = true;
                        // Advancing past the returned frame wraps to the first at the end, so
                        // frames A and B are returned as A, B, A, B.
                        bool hasNext = this._frameRTListEnumerator.MoveNext();
                        if (!hasNext)
                        {
                            this._frameRTListEnumerator.Reset();
                            this._frameRTListEnumerator.MoveNext();
                        }
                        if (DateTime.Now >= sendFrame.ReadTime)
                        {
                            return sendFrame;
                        }
                        return sendFrame;
                    }
                    Syslog.Instance.AppLog(Syslog.LOG_LEVEL.LEVEL_2, "In nextCmdFrame(), should not come here");
                    return null;
                }
                return sendFrame;
            }

        }
    }
}
