/*
 * Abstract base for the HisCfg data-access classes, forwarding an optional connection type to
 * DBBase.
 */
using System.Data.OleDb;
using Model.DB;
using Dal.Base;
namespace Dal.Base.HisCfg
{
	public abstract class HisCfgBase : DBBase
	{
        public HisCfgBase()
        {
            
        }

        public HisCfgBase( Dal.Base.ESqlConnType eSqlConnType )
            : base(eSqlConnType)
        {

        }
	}
}
