/*
 * Concrete subclass that adds nothing; all record-class operations are inherited.
 */
using Dal.HisCfg;
using Model.DB.HisCfg;
namespace Bll.HisCfg
{
    public class BllRecClass : Bll.Base.HisCfg.BllRecClass
    {
        public BllRecClass()
        { }
     }
}
