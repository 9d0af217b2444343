using System;

namespace Model.DB.Meter
{
    /// <summary>
    /// 操作日志模型
    /// </summary>
    public class ModOperationInfo
    {
        //**************操作时间
        public DateTime operationTime;

        //************操作记录
        public string operationInfo;
    }
}
