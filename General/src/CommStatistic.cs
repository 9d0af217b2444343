/*
 * Holds the counters, percentages and per-frame-type read flags of one device's communication
 * progress as a serializable bag of values. Each private field has a public property that reads
 * and writes it with no checks or logic, and ReadState is a public field. Nothing here computes
 * one value from another, so callers must keep counts and percentages consistent themselves.
 */
using System;

namespace General
{
    /// <summary>
    /// Serializable makes the runtime serializer copy every field, private ones included, so each
    /// added field also becomes part of a serialized copy.
    /// </summary>
    [Serializable]
    public class CommStatistic
    {
        /// <summary>
        /// Sets nothing, so counts and percentages start at 0, every flag at false and CommDesc at
        /// null until a caller assigns them.
        /// </summary>
        public CommStatistic() { }

        /// <summary>
        /// ReceivePercent is never derived from ReceiveNums and TotalNums here; a caller that sets
        /// ReceiveNums to 8 and TotalNums to 10 still reads ReceivePercent as 0 until it assigns
        /// it.
        /// </summary>
        private int _totalNums;
        private int _receiveNums;
        private float _receivePercent;

        private int _readInfoNum;    //读实时信息帧
        /// <summary>
        /// Each of these flags is an independent bool; setting one neither clears nor sets any
        /// other.
        /// </summary>
        private bool _cumulationHourState;//读时累积帧
        private bool _cumulationDayState;//读日累积帧
        private bool _cumulationMonthState;//读月累积帧
        private bool _cumulationYearState;//读年累积帧
        private bool _cumulationState;//读累积进度
        private bool _alarmState;//读报警事件帧
        private bool _operationState;//读操作日志帧
        private bool _powerDownState;//读失电事件帧

        private int _readFinishNum;    //读完成的帧数

        private float _chlPercent;

        /// <summary>
        /// A public field rather than a property, so it is read and written directly and starts at
        /// false.
        /// </summary>
        public bool ReadState;

        private float _chlNumPercent;

        private string _commDesc; //通信描述

        private int _sendInterval;    //发送间隔

        /// <summary>
        /// Current-round values kept apart from ReceiveNums and ReceivePercent above; updating one
        /// pair leaves the other unchanged.
        /// </summary>
        private float _curRecievePercent;   //当前接收到的数据帧百分数;

        private int _curReceiveNums;


        /// <summary>
        /// These counters have no bound or reset of their own and change only when a caller assigns
        /// them.
        /// </summary>
        private int _noReturnTimes;

        private bool _continueState;

        private int _failReturnTimes;

        public int ReadInfoNum    //读实时信息帧
        {
            get { return _readInfoNum; }
            set { _readInfoNum = value; }
        }

        public bool CumulationHourState //读时累积帧
        {
            get { return _cumulationHourState; }
            set { _cumulationHourState = value; }
        }
        public bool CumulationDayState  //读日累积帧
        {
            get { return _cumulationDayState; }
            set { _cumulationDayState = value; }
        }
        public bool CumulationMonthState //读月累积帧
        {
            get { return _cumulationMonthState; }
            set { _cumulationMonthState = value; }
        }
        public bool CumulationYearState //读年累积帧
        {
            get { return _cumulationYearState; }
            set { _cumulationYearState = value; }
        }
        public bool CumulationState //读累积进度
        {
            get { return _cumulationState; }
            set { _cumulationState = value; }
        }
        public bool AlarmState//读报警事件帧
        {
            get { return _alarmState; }
            set { _alarmState = value; }
        }
        public bool OperationState //读操作日志帧
        {
            get { return _operationState; }
            set { _operationState = value; }
        }
        public bool PowerDownState//读失电事件帧
        {
            get { return _powerDownState; }
            set { _powerDownState = value; }
        }


        public int ReadFinishNum    //读完成的帧数
        {
            get { return _readFinishNum; }
            set { _readFinishNum = value; }
        }

        public int FailReturnTimes
        {
            get { return _failReturnTimes; }
            set { _failReturnTimes = value; }
        }
        public bool ContinueState
        {
            get { return _continueState; }
            set { _continueState = value; }
        }

        public int NoReturnTimes
        {
            get { return _noReturnTimes; }
            set { _noReturnTimes = value; }
        }
        /// <summary>
        /// 当前接收到的数据帧数
        /// </summary>
        public int CurReceiveNums
        {
            get { return _curReceiveNums; }
            set { _curReceiveNums = value; }
        }
        public float CurRecievePercent   //当前接收到的数据帧百分数
        {
            get { return _curRecievePercent; }
            set { _curRecievePercent = value; }
        }

        public int SendInterval    //发送间隔
        {
            get { return _sendInterval; }
            set { _sendInterval = value; }
        }


        public string CommDesc //通信描述
        {
            get { return _commDesc; }
            set { _commDesc = value; }
        }

        public float ChlNumPercent
        {
            get { return _chlNumPercent; }
            set { _chlNumPercent = value; }
        }

        public float ChlPercent
        {
            get { return _chlPercent; }
            set { _chlPercent = value; }
        }

        public int TotalNums
        {
            get { return _totalNums; }
            set { _totalNums = value; }
        }

        public int ReceiveNums
        {
            get { return _receiveNums; }
            set { _receiveNums = value; }
        }

        public float ReceivePercent
        {
            get { return _receivePercent; }
            set { _receivePercent = value; }
        }
    }
}
