using System;
using Comm.Media;
using Model.DB.MeterCfg;
using Model.DB.ProjectCfg;
using Model.Meter;

namespace General
{
    /// <summary>
    /// A device on a communication link: its settings, its medium and its read state. Frames are
    /// sent and parsed through it.
    /// </summary>
    public class CommDevice
    {
        protected CommStatistic _commStatistic = new CommStatistic();

        public CommDevice(ViewModMeterInfo viewModMeterInfo)
        {
            this.viewModMeterInfo = viewModMeterInfo;
        }

        /// <summary>
        /// The device shares its meter settings with the device information, creating them when
        /// the information has none.
        /// </summary>
        protected CommDevice(DeviceInfo info)
        {
            if (info.viewModMeterInfo == null)
            {
                info.viewModMeterInfo = new ViewModMeterInfo();
            }
            controlerInfo = info;
            viewModMeterInfo = info.viewModMeterInfo;
        }

        public ViewModMeterInfo viewModMeterInfo { get; set; }

        public CommStatistic commStatistic
        {
            get { return _commStatistic; }
        }

        public DeviceInfo controlerInfo;
        public HISData controlerHISData;
        public ChannelData[] AIData;
        public ModReadHis ModReadHis;
        public ICommMedia media;
        public Protocol.IProtocol protocol;
        public int ReSend;            //2: the last frame got no good reply and is asked for again
        public bool CommState = true; //false while the user has interrupted the reading

        public bool SendFrame(Frame frame)
        {
            return SendFrame(frame, media);
        }

        /// <summary>
        /// Sends the frame's bytes, which already end with their CRC. A medium that fails reports
        /// false, so that the caller sends again.
        /// </summary>
        public bool SendFrame(Frame frame, ICommMedia media)
        {
            try
            {
                return media.SendData(frame.dataSend);
            }
            catch (Exception e)
            {
                Assistant.Syslog.Instance.CommLog(Assistant.Syslog.LOG_LEVEL.ERROR, "SendFrame: " + e.Message);
                return false;
            }
        }

        public bool ParseFrame(Frame frame, byte[] data)
        {
            return frame.Parse(data, (uint)data.Length);
        }
    }
}
