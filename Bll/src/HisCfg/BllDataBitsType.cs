/*
 * Concrete type that the base Instance() builds anew on every call.
 */
namespace Bll.HisCfg
{
   using Bll.Base.HisCfg;

   public class BllDataBitsType : Bll.Base.HisCfg.BllDataBitsType 
   {
       /// <summary>
       /// 构造函数
       /// </summary>
       public BllDataBitsType() { }
   }
}
