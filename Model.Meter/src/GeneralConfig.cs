using System;

namespace Model.Meter
{
    /// <summary>
    /// Meter-wide settings; the time fields carry no units unless a comment gives them.
    /// </summary>
    public class GeneralConfig
    {
        public String IP;                   //本机IP
        public String meterDesc;            //仪表描述
        public String configID;             //配置号
        public String commType;             //通信类型
        public Int32 baudrate;				// 通讯波特率
        public String bjDeal;				// 报警界面处理方式
        public Single recordInterval;			// 历史记录时间间隔（分钟）
        public Double alarmTime;				// 报警时滤波时间
        public Double ctrlCycle;				// 控制周期
        public Double recordCycle;			// 记录周期
        //启动屏保
        public Double screenProStartTime;		// 屏保时间设置
        public Int32 screenProEndReason;		// 屏保解除方式
        public Int32 screenProStart;			// 启动屏保画面
    }
}
