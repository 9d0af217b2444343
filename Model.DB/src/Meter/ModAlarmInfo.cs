/*
 * Describes one alarm event with public fields: the channel tag, the alarm kind and clearing state
 * as nested enums, and the alarm and clearing times as strings.
 */
namespace Model.DB.Meter
{
    /// <summary>
    /// 报警记录模型
    /// </summary>
    public class ModAlarmInfo
    {
        /// <summary>
        /// 报警类型
        /// </summary>
        public enum Alarm_Type
        {
            /// <summary>
            /// Numbering starts at 0 for the no-alarm case, which is also the default of an unset
            /// alarmType field.
            /// </summary>
            没有报警 = 0,
            上上限报警 = 1,
            下下限报警 = 2,
            上限报警 = 3,
            下限报警 = 4,
            速率报警上行 = 5,
            速率报警下行 = 6 ,
            信号可疑=7,
            变送器故障或断线=8
        };

        
        /// <summary>
        /// 解除报警类型
        /// </summary>
        public enum CancelAlarm_Type
        { 
            /// <summary>
            /// 未消 = 0 is the default of a new cancelAlarmType, so a fresh record reads as not
            /// cleared until a value is assigned.
            /// </summary>
            未消 = 0,         //TxtStatus未消
            已消 = 1,         //TxtStatus已消
            报警后重新上电=2  //TxtStatus报警后掉电重新上电
        };

        //通道编号
        public string tag;

        //报警类型
        public Alarm_Type alarmType;

        //解除报警类型
        public CancelAlarm_Type cancelAlarmType;

        //报警时间
        public string alarmTime;

        //解除报警时间
        public string cancelAlarmTime;
    }
}
