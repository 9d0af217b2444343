using General;
using Assistant;
using Device;
using Model.DB;
using Bll.ProjectCfg;

namespace CommProc
{
    /// <summary>
    /// 通讯处理过程类型。
    /// </summary>
    public enum COMM_THREAD_STATE
    {
        /// <summary>
        /// States of the communication thread. Each subclass handles its own states in
        /// ProcessOtherState.
        /// </summary>
        PAUSE,          //暂停
        STOP,           //结束
        NEXT_STATION,
        NEXT_CONCENTRATOR,//下一集中器
        START_SEND,     //开始发送一帧或者多帧
        WAIT_RESPONSE,  //等待回应
        SEND_NEXT,      //发送下一帧
        /// <summary>
        /// Used only when cycling is on, after the last frame of a pass.
        /// </summary>
        WAIT_NEXT_CYCLE, //一次系列通讯等待下一次通讯
        NONE,           //空闲
        RCV_FRAME = SEND_NEXT, //收到正确回应，发送下一帧
        IDLE = NONE
    };
}
