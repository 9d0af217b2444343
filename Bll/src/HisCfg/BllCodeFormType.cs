/*
 * Concrete business class that adds only a public parameterless constructor.
 */
namespace Bll.HisCfg
{
   using Bll.Base.HisCfg;

   public class BllCodeFormType : Bll.Base.HisCfg.BllCodeFormType 
   {
       /// <summary>
       /// 构造函数
       /// </summary>
       public BllCodeFormType() { }
   }
}
