/*
 * Makes the YAxisUnit base class instantiable; it adds no members.
 */
using DBLink.SqlSugar;

namespace Bll.HisCfg
{
    public class BllYAxisUnit : Bll.Base.HisCfg.BllYAxisUnit
    {
        public BllYAxisUnit()
        {
        }

    }
}
