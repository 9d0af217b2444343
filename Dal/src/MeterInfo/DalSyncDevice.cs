/*
 * Concrete DalSyncDevice that adds a count of SyncDevice rows for a given node address.
 */
using Model.DB;
using System.Data.OleDb;
using Dal.Base.MeterInfo;
using Dal.Base;

namespace Dal.MeterInfo
{
    public class DalSyncDevice : Dal.Base.MeterInfo.DalSyncDevice
    {
        public DalSyncDevice()
            : base()
        { }

        /// <summary>
        /// A call with no arguments picks the parameterless constructor, not this one with its
        /// OleDb default.
        /// </summary>
        public DalSyncDevice(ESqlConnType type = ESqlConnType.OleDb)
            : base(type)
        {        }


        public int getCountByNodeAddr(string sqlConn, string NodeAddr)
        {
            string sql = "select Count(*) from SyncDevice where [NodeAddr]=@NodeAddr";
            OleDbParameter[] prams = { new OleDbParameter("@NodeAddr", OleDbType.VarChar) };
            // A null address is queried as an empty string, so it matches only rows whose NodeAddr
            // is empty.
            prams[0].Value = NodeAddr ?? "";
            return (int)ExecuteScalar(sqlConn,sql, DB.ReadAndWrite, prams);
        }
    
    }
}
