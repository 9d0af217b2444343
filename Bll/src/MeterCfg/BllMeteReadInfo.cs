/*
 * Concrete meter-reading business class inheriting all members unchanged.
 */
namespace Bll.MeterCfg
{
   using Bll.Base.MeterCfg;

   public class BllMeteReadInfo : Bll.Base.MeterCfg.BllMeteReadInfo 
   {
       /// <summary>
       /// 构造函数
       /// </summary>
       public BllMeteReadInfo() { }
   }
}
