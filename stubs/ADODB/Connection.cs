using System.Data.OleDb;

// Stand-in for the ADODB COM library (Microsoft ActiveX Data Objects), which has no host here:
// a Connection opens the same database file through the System.Data.OleDb stand-in.
namespace ADODB
{
    public interface _ADO
    {
    }

    public interface Connection15
    {
    }

    public enum ConnectOptionEnum
    {
        adConnectUnspecified = -1
    }

    public class Connection : _Connection
    {
        internal OleDbConnection oleDbConnection;

        public string ConnectionString { get; set; }

        public void Open(string ConnectionString, string UserID, string Password, int Options)
        {
            oleDbConnection = new OleDbConnection(ConnectionString);
            oleDbConnection.Open();
        }

        public void Close()
        {
            oleDbConnection.Close();
        }
    }
}
