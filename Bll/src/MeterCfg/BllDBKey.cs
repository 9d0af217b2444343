/*
 * Supplies one cached BllDBKey through Instance(). The static field is filled on the first call
 * and returned on every later call.
 */
namespace Bll.MeterCfg
{
   using Bll.Base.HisCfg;
using Bll.Base.MeterCfg;
   
public class BllDBKey : Bll.Base.MeterCfg.BllDBKey
{
  
    private static BllDBKey bllDBKey = null;
    /// <summary>
    /// 构造函数
    /// </summary>
    public BllDBKey() { }
   /// <summary>
   /// 静态
   /// </summary>
   /// <returns>返回静态(函数)数据</returns>
    public static BllDBKey Instance()
    {
        if (bllDBKey == null)
        {
            bllDBKey = new BllDBKey();
        }
        return bllDBKey;
    }         
   }
}
