using System;
using System.Data.OleDb;
using Comm.Media;
using General;
using Model.Meter;

namespace Device
{
    /// <summary>
    /// A recorder read by the software: its channels, its device information and the state of a
    /// history read. A driver derives from it and supplies the frames to send.
    /// </summary>
    public class Meter : CommDevice
    {
        public Meter(DeviceInfo info)
            : base(info)
        {
            generalInfo = new GeneralInfo();
            generalConfig = new GeneralConfig();
        }

        /// <summary>
        /// Called when communication starts. A driver builds its frame lists first; the real-time
        /// frames are then read again even if an earlier run found none. A real-time read gets the
        /// channel ranges that the configuration frames write (the history monitor makes them for
        /// a history read).
        /// </summary>
        public virtual void OnStartComm()
        {
            RtRead = false;
            if (XMLConfig.Instance.controlerPara.RTCommEnable == 1)
            {
                controlerHISData = new HISData(viewModMeterInfo.ChNumber);
            }
        }

        /// <summary>
        /// The next command frame to send, or null when the meter has none and its history is
        /// read.
        /// </summary>
        public virtual Frame nextCmdFrame
        {
            get { return null; }
        }

        public GeneralInfo generalInfo;
        public GeneralConfig generalConfig;
        public ChannelData[] AOData;
        public ChannelData[] DIData;
        public ChannelData[] DOData;
        public OleDbCommand M_MyCom_MeterConfig;
        public UDPMedia UDPCommMedia;

        public bool RtRead;            //no real-time frame to read
        public bool State;             //channel configuration saved
        public bool ConfigState;       //configuration of every AI channel read
        public bool AddRet;
        public bool AddState;          //data columns added to the table
        public bool AlarmAddState;
        public bool OperationAddState;
        public bool PowerDownAddState;
        public bool CumulationAddState;
        public bool StartTimeRet;      //StartTime holds the first saved record

        public int ChlNum;
        public int ChlOut;             //3: the channel number overflowed
        public int ConfigNum;          //channels whose configuration is saved
        public int HisChlNum;          //history channels still to read
        public int LastChlNO;
        public int OpeDataBlock;
        public int ReadTimes;          //time windows read
        public int TimeNum;            //time windows to read
        public int MeDBInfoId;

        public string StartTime;
        public string EndTime;
        public string LastTime;
        public string NewLastTime;
        public string BreakTime;
        public DateTime DSaveTime;
        public DateTime DTime;         //time of the last real-time values
        public double initPercent;     //progress when the read started
    }
}
