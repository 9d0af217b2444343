/*
 * Makes the SchTimeType base class instantiable; it adds no members of its own.
 */
using DBLink.SqlSugar;
using Model.DB.HisCfg;

namespace Bll.HisCfg
{
    public class BllSchTimeType : Bll.Base.HisCfg.BllSchTimeType
    {       
        public BllSchTimeType()
        {
        }       
    }   
}
