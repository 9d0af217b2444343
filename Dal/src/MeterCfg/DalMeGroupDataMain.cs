/*
 * Exposes the inherited meter group data access under this namespace, passing an optional
 * connection type to the base class.
 */
using Assistant;
using Model.DB;
using Model.DB.MeterCfg;
using Model.Meter;
using System.Data.OleDb;
using Dal.Base;

namespace Dal.MeterCfg
{
    public class DalMeGroupDataMain : Base.Meter.DalMeGroupDataMain
    {
        #region Constructor
        public DalMeGroupDataMain(ESqlConnType eSqlConnType)
            : base(eSqlConnType)
       {
       }
        public DalMeGroupDataMain()
        {
        }
        #endregion
    }

}
