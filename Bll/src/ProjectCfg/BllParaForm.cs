/*
 * Concrete ParaForm business class offering a cached instance and several DataTable queries. Each
 * query takes a connection argument, and the start-time and end-time queries also take a meter
 * database name.
 */
using System.Data;

namespace Bll.ProjectCfg
{
    public class BllParaForm : Bll.Base.ProjectCfg.BllParaForm
    {
        private static BllParaForm bllParaForm = null;

        public BllParaForm()
        {
        }
        /// <summary>
        /// The first call stores a new object in the static field; later calls return that one.
        /// </summary>
        public static BllParaForm Instance()
        {
            if (bllParaForm == null)
            {
                bllParaForm = new BllParaForm();
            }
            return bllParaForm;
        }

        public DataTable GetTimeInfo(string sqlConn)
        {
            return dal.GetTimeInfo(sqlConn);
        }

        public DataTable GetUnitCode(string sqlConn)
        {
            return dal.GetUnitCode(sqlConn);
        }

        public DataTable GetC3000UnitCode(string sqlConn)
        {
            return dal.GetC3000UnitCode(sqlConn);        
        }

        public DataTable GetR5000UnitCode(string sqlConn)
        {
            return dal.GetR5000UnitCode(sqlConn);
        }

        public DataTable GetR3000TagCode(string sqlConn)
        {
            return dal.GetR3000TagCode(sqlConn);
        }

        /// <summary>
        /// GetStartTime and GetEndTime are the only queries here that also take a meter database
        /// name.
        /// </summary>
        public DataTable GetStartTime(string sqlConn, string meterDBName)
        {
            return dal.GetStartTime(sqlConn, meterDBName);
        }

        public DataTable GetEndTime(string sqlConn, string meterDBName)
        {
            return dal.GetEndTime(sqlConn, meterDBName);
        }
    }
}
