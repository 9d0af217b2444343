/*
 * Adds narrow MeterInfo queries to the shared base: renaming, setting channel counts, reading
 * single columns for a meter name and finding the largest Id. Each method builds SQL and calls the
 * inherited ExecuteNonQuery or ExecuteScalar with the connection string. It returns either the
 * affected-row count or the scalar converted to int.
 */
namespace Dal.MeterCfg
{
    using Dal.Base;
    using System.Data.OleDb;

    public class DalMeterInfo : Dal.Base.MeterCfg.DalMeterInfo
    {
        public DalMeterInfo(ESqlConnType eSqlConnType) : base(eSqlConnType)
        {
        }

        public DalMeterInfo()
        {
        }

        public virtual int UpDateMeterName(string sqlConn, string MeterName)
        {
            // With no where clause, every row of MeterInfo receives this name, and the number of
            // rows changed is returned.
            string updateString = "update MeterInfo set [MeterName]=@MeterName";
            OleDbParameter[] oleDbParameters = new OleDbParameter[] { new OleDbParameter("@MeterName", OleDbType.VarChar) };
            // A null name is bound as an empty string.
            oleDbParameters[0].Value = MeterName ?? string.Empty;
            return base.ExecuteNonQuery(sqlConn, updateString, DB.ReadAndWrite, oleDbParameters);
        }

        public virtual int UpdateMeterInfoSate(string sqlConn, int ChNumber, int OnoffCh)
        {
            // Both numbers are concatenated into the SQL text; for example, 8 and 4 give "update
            // MeterInfo set ChNumber=8,OnOffChNumber=4". With no where clause, every row is set.
            string updateString = string.Concat(new object[] { "update MeterInfo set ChNumber=", ChNumber, ",OnOffChNumber=", OnoffCh });
            return base.ExecuteNonQuery(sqlConn, updateString, DB.ReadAndWrite, (OleDbParameter[])null);
        }

        public virtual int GetAINum(string sqlConn, string MeterName)
        {
            string selectString = "select ChNumber from MeterInfo where MeterName=@MeterName";
            OleDbParameter[] oleDbParameters = new OleDbParameter[] { new OleDbParameter("@MeterName", OleDbType.VarChar) };
            oleDbParameters[0].Value = MeterName ?? string.Empty;
            // The scalar is unboxed straight to int. GetMeterRectInfoId below instead parses its
            // text form.
            return (int)base.ExecuteScalar(sqlConn, selectString, DB.ReadAndWrite, oleDbParameters);
        }

        public virtual int GetMeterComType(string sqlConn, string MeterName)
        {
            string selectString = "select CommTypeId from MeterInfo where MeterName=@MeterName";
            OleDbParameter[] oleDbParameters = new OleDbParameter[] { new OleDbParameter("@MeterName", OleDbType.VarChar) };
            oleDbParameters[0].Value = MeterName ?? string.Empty;
            return (int)base.ExecuteScalar(sqlConn, selectString, DB.ReadAndWrite, oleDbParameters);
        }

        public virtual int GetMeterRectInfoId(string sqlConn, string MeterName)
        {
            string selectString = "select RecInfoId from MeterInfo where MeterName=@MeterName";
            OleDbParameter[] oleDbParameters = new OleDbParameter[] { new OleDbParameter("@MeterName", OleDbType.VarChar) };
            oleDbParameters[0].Value = MeterName ?? string.Empty;
            // Goes through ToString and int.Parse, so any numeric type the provider returns is
            // accepted.
            return int.Parse(base.ExecuteScalar(sqlConn, selectString, DB.ReadAndWrite, oleDbParameters).ToString());
        }

        public virtual int GetMaxID(string sqlConn)
        {
            string selectString = "select Max(Id) from MeterInfo";
            object single = base.ExecuteScalar(sqlConn, selectString, DB.ReadAndWrite, (OleDbParameter[])null);
            // Max(Id) over an empty table yields DBNull, which becomes 0, as does a null scalar.
            if (single == null || single is System.DBNull)
            {
                return 0;
            }
            return int.Parse(single.ToString());
        }
    }
}
