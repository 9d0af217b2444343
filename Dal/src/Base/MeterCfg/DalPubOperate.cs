/*
 * Provides a MeterCfgBase-derived access object with no queries of its own. Instance creates a
 * Dal.MeterCfg.DalPubOperate, and both constructors only forward to the base.
 */
using System.Data.OleDb;
using Assistant;
using Model.Meter;

namespace Dal.Base.MeterCfg
{
    public class DalPubOperate : MeterCfgBase
    {
        public DalPubOperate()
            : base()
        {
        }

        public DalPubOperate(ESqlConnType eSqlConnType)
            : base(eSqlConnType)
        {
        }

        public static Dal.MeterCfg.DalPubOperate Instance()
        {
            return new Dal.MeterCfg.DalPubOperate();
        }
    }
}
