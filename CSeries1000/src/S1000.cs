/*
 * Supplies the command frames for an S1000 meter. OnStartComm first rebuilds the frame sets
 * through InitRTCmdList and then hands over to the base meter. Each read of nextCmdFrame takes a
 * queued configuration frame from the FrameManager if one is left. Otherwise, while RtRead is
 * false, it cycles through the real-time frame list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.Windows;
using General;
using Device;
using Manager;
using Model.Meter;
using Assistant;
using Protocol.Fenretro;
using Model.DB;

namespace CSeries1000
{
    public class S1000:Device.Meter
    {
        public S1000(DeviceInfo info)
            : base(info)
        {
            
        }
        /// <summary>
        /// Queues one 08 read frame. When each mode is enabled, it also queues one 22 frame per
        /// real-time channel and one per historical channel. Always returns true.
        /// </summary>
        protected bool InitRTCmdList()
        {
            _configFrames.AddFrame(new ConfigReadFrame08Comm(this));
            if (XMLConfig.Instance.controlerPara.RTCommEnable == 1)
            {
                for (int i = 0; i < viewModMeterInfo.ChNumber; i++)
                {
                    _configFrames.AddFrame(new AIConfigReadFrame22(this,i));
                }
            }

            if (XMLConfig.Instance.controlerPara.HISCommEnable == 1)
            {
                for (int i = 0; i < this.ModReadHis.ChNumber; i++)
                {
                    _configFrames.AddFrame(new AIConfigReadFrame22(this, i));
                }
            }

            // Clearing first keeps the real-time list from growing when communication restarts.
            _frameRTList.RemoveRange(0, _frameRTList.Count);
            if (XMLConfig.Instance.controlerPara.RTCommEnable != 0)
            {
                _frameRTList.Add(new RealDataFrame10(this));
            }
            // The enumerator must sit on the first frame before nextCmdFrame reads Current; with
            // an empty list, MoveNext returns false and it stays past the end.
            _frameRTListEnumerator = _frameRTList.GetEnumerator();
            _frameRTListEnumerator.Reset();
            _frameRTListEnumerator.MoveNext();

            return true;
        }

        public override void OnStartComm()
        {
            InitRTCmdList();
            base.OnStartComm();
        }

        private IEnumerator _frameRTListEnumerator;
        private List<Frame> _frameRTList = new System.Collections.Generic.List<Frame>();
        private FrameManager _configFrames = new FrameManager();

        public override Frame nextCmdFrame
        {
            get
            {
                Frame frame = _configFrames.GetNextFrame();
                if ((null == frame) && (!this.RtRead))
                {
                    // Current throws when the real-time list is empty, so RtRead is set and null
                    // is returned, which stops later real-time reads.
                    try
                    {
                        frame = (Frame)_frameRTListEnumerator.Current;
                    }
                    catch (Exception)
                    {
                        this.RtRead = true;
                        frame = null;
                        return frame;
                    }
                    while (null != frame)
                    {
                        HIS_DB.RTFrameState = true;
                        // Advancing now lets the next call get the following frame; at the end it
                        // rewinds, so a one-frame list returns the same frame every time.
                        bool hasNext = _frameRTListEnumerator.MoveNext();
                        if (hasNext == false)
                        {
                            _frameRTListEnumerator.Reset();
                            _frameRTListEnumerator.MoveNext();
                        }
                        if (DateTime.Now >= frame.ReadTime)
                        {
                            return frame;
                        }
                        else
                        {
                            return frame;
                        }
                    }
                    // Reached only when the current list entry is null.
                    Syslog.Instance.AppLog(Syslog.LOG_LEVEL.ERROR, "In U6:nextCmdFrame(), should not come here");
                    return null;
                }
                return frame;
            }
        }
    }
}
