/*
 * Concrete class making the SchCodeType base instantiable; it adds no members.
 */
using DBLink.SqlSugar;
using Model.DB.HisCfg;

namespace Bll.HisCfg
{
    public class BllSchCodeType : Bll.Base.HisCfg.BllSchCodeType
    {
        public BllSchCodeType()
        {
        }
    }
}
