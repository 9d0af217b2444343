/*
 * A meter driver that picks the next command frame to send. Pending configuration frames always go
 * first. Otherwise, while RtRead is false, it cycles through a repeating list of real-time frames.
 * OnStartComm calls InitRTCmdList to build that list and set the shared enumerator on its first
 * item before nextCmdFrame is read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Device;
using Model.Meter;
using General;
using Assistant;
using Manager;
using Model.DB;
using Protocol.Fenretro;

namespace CSeriesC3000
{
    public class C3000 : Meter
    {
        List<Frame> _frameRTList = new List<Frame>();
        System.Collections.IEnumerator _frameRTListEnumerator;
        FrameManager _configFrames = new Manager.FrameManager();
        public C3000(DeviceInfo info)
            : base(info)
        {
            
        }
        /// <summary>
        /// Configuration reads are queued only while ModReadHis.Percent is not 100. The real-time
        /// list holds RealDataFrame10 unless RTCommEnable is NO. Always returns true.
        /// </summary>
        protected bool InitRTCmdList()
        {
            if (this.ModReadHis.Percent != 100)
            {
                _configFrames.AddFrame(new ConfigReadFrame08Comm(this));
                if (XMLConfig.Instance.controlerPara.RTCommEnable == (int)Define.DEF_RTCOMMEN.YES)
                    _configFrames.AddFrame(new ConfigReadFrame62_22(this));
            }
            // Clearing first keeps repeated starts from piling up duplicate real-time frames.
            _frameRTList.RemoveRange(0, _frameRTList.Count);
            if (XMLConfig.Instance.controlerPara.RTCommEnable != (int)Define.DEF_RTCOMMEN.NO)
                this._frameRTList.Add(new RealDataFrame10(this));
            _frameRTListEnumerator = _frameRTList.GetEnumerator();
            _frameRTListEnumerator.Reset();
            // With an empty list MoveNext returns false, so the later read of Current throws.
            _frameRTListEnumerator.MoveNext();
            return true;
        }
        public override void OnStartComm()
        {
            // The frame lists are built before the base start logic runs.
            InitRTCmdList();
            base.OnStartComm();
        }
        public override Frame nextCmdFrame
        {
            get
            {
                Frame frame = _configFrames.GetNextFrame();
                if (frame == null && !this.RtRead)
                {
                    try
                    {
                        frame = (Frame)_frameRTListEnumerator.Current;
                    }
                    catch
                    {
                        // Setting RtRead stops later calls from trying the empty real-time list
                        // again.
                        this.RtRead = true;
                        frame = null;
                        return null;
                    }
                    while (frame != null)
                    {
                        HIS_DB.RTFrameState = true;
                        // Wraps to the first frame after the last, so a one-frame list returns
                        // that frame on every call.
                        if (!_frameRTListEnumerator.MoveNext())
                        {
                            _frameRTListEnumerator.Reset();
                            _frameRTListEnumerator.MoveNext();
                        }
                        if (DateTime.Now >= frame.ReadTime)
                            return frame;
                        return frame;
                    }
                    Syslog.Instance.AppLog(Syslog.LOG_LEVEL.WARNING, "In U6:nextCmdFrame(), should not come here");
                    return null;
                }
                return frame;
            }
        }
    }
}
