using System.Data;
using System.Data.OleDb;

namespace Dal.Base
{
    /// <summary>
    /// 数据访问基类: runs the Jet SQL of the data classes on the connection string that each call
    /// passes (HIS_DB.GetSqlConn); every call opens its own connection and closes it again.
    /// </summary>
    public abstract class DBBase
    {
        protected DBBase()
        {
        }

        /// <summary>
        /// The connection type is not used: every call passes its connection string.
        /// </summary>
        protected DBBase(ESqlConnType eSqlConnType)
        {
        }

        protected int ExecuteNonQuery(string sqlConn, string sql, DB mode, params OleDbParameter[] parameters)
        {
            using (OleDbConnection conn = Open(sqlConn))
            {
                return Command(conn, sql, parameters).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The first column of the first row; null when there is no row.
        /// </summary>
        protected object ExecuteScalar(string sqlConn, string sql, DB mode, params OleDbParameter[] parameters)
        {
            using (OleDbConnection conn = Open(sqlConn))
            {
                return Command(conn, sql, parameters).ExecuteScalar();
            }
        }

        protected object ExecuteScalar(string sqlConn, string sql)
        {
            return ExecuteScalar(sqlConn, sql, DB.ReadAndWrite, null);
        }

        protected DataSet ExecuteDataset(string sqlConn, string sql)
        {
            DataSet ds = new DataSet();
            using (OleDbConnection conn = Open(sqlConn))
            {
                new OleDbDataAdapter(sql, conn).Fill(ds.Tables.Add());
            }
            return ds;
        }

        /// <summary>
        /// Closing the reader closes its connection.
        /// </summary>
        protected OleDbDataReader ExecuteReader(string sqlConn, string sql, params OleDbParameter[] parameters)
        {
            OleDbConnection conn = Open(sqlConn);
            try
            {
                return Command(conn, sql, parameters).ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                conn.Close();
                throw;
            }
        }

        private static OleDbConnection Open(string sqlConn)
        {
            OleDbConnection conn = new OleDbConnection(sqlConn);
            conn.Open();
            return conn;
        }

        private static OleDbCommand Command(OleDbConnection conn, string sql, OleDbParameter[] parameters)
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = conn;
            cmd.CommandText = sql;
            if (parameters != null)
            {
                cmd.Parameters.AddRange(parameters);
            }
            return cmd;
        }
    }
}

namespace DBUtility
{
    /// <summary>
    /// Base of the project-configuration data classes: the same helpers as Dal.Base.DBBase.
    /// </summary>
    public abstract class BaseDal : Dal.Base.DBBase
    {
        protected BaseDal(Dal.Base.ESqlConnType eSqlConnType)
            : base(eSqlConnType)
        {
        }
    }

    /// <summary>
    /// The access mode as some data classes name it (DBUtility.DB.ReadAndWrite).
    /// </summary>
    public static class DB
    {
        public const Dal.Base.DB ReadAndWrite = Dal.Base.DB.ReadAndWrite;
    }
}

// Namespaces that some files import without using any of their types.
namespace DBLink.SqlSugar { }
namespace AssistDBObject { }
namespace DBbase { }
namespace Dal.Assist.DB { }
namespace Model.Meter.MeterCfg { }
