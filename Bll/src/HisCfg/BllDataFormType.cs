/*
 * Makes the inherited base usable directly; it adds nothing else.
 */
namespace Bll.HisCfg
{
   using Bll.Base.HisCfg;

   public class BllDataFormType : Bll.Base.HisCfg.BllDataFormType 
   {
       /// <summary>
       /// 构造函数
       /// </summary>
       public BllDataFormType() { }
   }
}
