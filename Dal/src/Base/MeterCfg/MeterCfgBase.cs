/*
 * Abstract base for the MeterCfg data-access classes; its constructors only forward the optional
 * connection type to DBBase.
 */
using System.Data.OleDb;
using Model.DB;
using Dal.Base;
namespace Dal.Base.MeterCfg
{
	public abstract class MeterCfgBase : DBBase
	{
        public MeterCfgBase()
        {
            
        }

        public MeterCfgBase( Dal.Base.ESqlConnType eSqlConnType )
            : base(eSqlConnType)
        {

        }
	}
}
