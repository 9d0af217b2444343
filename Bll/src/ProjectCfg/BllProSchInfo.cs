/*
 * Concrete class over Bll.Base.ProjectCfg.BllProSchInfo, adding only a constructor.
 */
namespace Bll.ProjectCfg
{
   using Bll.Base.ProjectCfg;

   public class BllProSchInfo : Bll.Base.ProjectCfg.BllProSchInfo 
   {
       /// <summary>
       /// 构造函数
       /// </summary>
       public BllProSchInfo() { }
   }
}
