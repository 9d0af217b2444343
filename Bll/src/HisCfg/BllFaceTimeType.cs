/*
 * Concrete type returned, newly built each time, by the base Instance().
 */
namespace Bll.HisCfg
{
   using Bll.Base.HisCfg;

   public class BllFaceTimeType : Bll.Base.HisCfg.BllFaceTimeType 
   {
       /// <summary>
       /// 构造函数
       /// </summary>
       public BllFaceTimeType() { }
   }
}
