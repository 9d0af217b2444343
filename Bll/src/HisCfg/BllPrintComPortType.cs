/*
 * Concrete class that only makes the PrintComPortType base instantiable.
 */
using DBLink.SqlSugar;
using Model.DB.HisCfg;

namespace Bll.HisCfg
{
    public class BllPrintComPortType : Bll.Base.HisCfg.BllPrintComPortType
    {
        public BllPrintComPortType()
        { }
    }
}
