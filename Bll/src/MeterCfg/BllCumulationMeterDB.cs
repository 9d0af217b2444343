/*
 * Shared concrete form of the cumulative meter base. GetDateTime passes isFirstRecord and a
 * ReportKind string to dal and returns its string result, while Add, AddNoReturn and GetSelectList
 * come from the base.
 */
namespace Bll.MeterCfg
{
   using Bll.Base.Meter;

   public class BllCumulationMeterDB : Bll.Base.Meter.BllCumulationMeterDB
   {
       private static BllCumulationMeterDB bllDBKey = null;
       public BllCumulationMeterDB() { }

       public static BllCumulationMeterDB Instance()
       {
           if (bllDBKey == null)
           {
               bllDBKey = new BllCumulationMeterDB();
           }
           return bllDBKey;
       }
       /// <summary>
       /// 获取记录时间
       /// </summary>
       public string GetDateTime(string sqlConn, bool isFirstRecord, string ReportKind)
       {
           return dal.GetDateTime(sqlConn,isFirstRecord,ReportKind);
       }
   }
}
