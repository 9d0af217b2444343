/*
 * Shared alarm-meter business object. GetDateTime passes isFirstRecord through unchanged to dal
 * and returns the record time it yields as a string.
 */
namespace Bll.MeterCfg
{
   using Bll.Base.Meter;

   public class BllAlarmMeterDB : Bll.Base.Meter.BllAlarmMeterDB
   {
       private static BllAlarmMeterDB bllDBKey = null;
       public BllAlarmMeterDB() { }

       public static BllAlarmMeterDB Instance()
       {
           if (bllDBKey == null)
           {
               bllDBKey = new BllAlarmMeterDB();
           }
           return bllDBKey;
       }
       /// <summary>
       /// 获取记录时间
       /// </summary>
       public string GetDateTime(string sqlConn, bool isFirstRecord)
       {
           return dal.GetDateTime(sqlConn,isFirstRecord);
       }
   }
}
