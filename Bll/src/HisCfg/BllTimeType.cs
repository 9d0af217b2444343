/*
 * Concrete type that the base BllTimeType.Instance() creates on each call.
 */
namespace Bll.HisCfg
{
   using Bll.Base.HisCfg;

   public class BllTimeType : Bll.Base.HisCfg.BllTimeType 
   {
       /// <summary>
       /// 构造函数
       /// </summary>
       public BllTimeType() { }
   }
}
