using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;

// Stand-in for the ADODB COM library (Microsoft ActiveX Data Objects), which has no host here:
// a Recordset keeps the keys ([ID]) of the rows its query returned and works on the table through
// parameterised OleDb commands.
namespace ADODB
{
    public interface Recordset15
    {
    }

    public interface Recordset20
    {
    }

    public interface Recordset21
    {
    }

    public enum CommandTypeEnum
    {
        adCmdText = 1
    }

    public enum BookmarkEnum
    {
        adBookmarkFirst = 1
    }

    public class Recordset : _Recordset
    {
        private OleDbCommand _command;
        private string _table;
        private List<object> _keys = new List<object>();
        private int _position;

        public bool BOF
        {
            get { return _position < 0 || _keys.Count == 0; }
        }

        public bool EOF
        {
            get { return _position >= _keys.Count; }
        }

        public int RecordCount
        {
            get { return _keys.Count; }
        }

        /// <summary>
        /// Source is "select * from table"; the cursor starts on the first row.
        /// </summary>
        public void Open(object Source, object ActiveConnection, CursorTypeEnum CursorType, LockTypeEnum LockType, int Options)
        {
            string sql = (string)Source;
            _table = sql.Substring(sql.LastIndexOf(" from ", StringComparison.OrdinalIgnoreCase) + 6).Trim();
            _command = new OleDbCommand();
            _command.Connection = ((Connection)ActiveConnection).oleDbConnection;
            // The rows added go to the disk without a wait for each (as Jet's lazy writes), so
            // that a file's records import in seconds.
            _command.CommandText = "PRAGMA synchronous=OFF";
            _command.ExecuteReader(CommandBehavior.Default).Dispose();
            _command.CommandText = sql;
            _keys.Clear();
            using (OleDbDataReader reader = _command.ExecuteReader(CommandBehavior.Default))
            {
                while (reader.Read())
                {
                    _keys.Add(reader["ID"]);
                }
            }
            _position = 0;
        }

        /// <summary>
        /// Saves a new row at once, as ADO does when AddNew is given the fields and their values;
        /// the new row becomes the current one.
        /// </summary>
        public void AddNew(object FieldList, object Values)
        {
            object[] fields = AsArray(FieldList);
            string names = "";
            string marks = "";
            for (int i = 0; i < fields.Length; i++)
            {
                names += (i == 0 ? "[" : ",[") + fields[i] + "]";
                marks += (i == 0 ? "@p" : ",@p") + i;
            }
            Execute("INSERT INTO " + _table + " (" + names + ") VALUES (" + marks + ")", AsArray(Values), null);
            _command.Parameters.Clear();
            _command.CommandText = "SELECT MAX([ID]) FROM " + _table;
            _keys.Add(_command.ExecuteScalar());
            _position = _keys.Count - 1;
        }

        /// <summary>
        /// Writes the given fields of the current row.
        /// </summary>
        public void Update(object Fields, object Values)
        {
            if (BOF || EOF)
            {
                throw new InvalidOperationException("BOF or EOF is true: there is no current record.");
            }
            object[] fields = AsArray(Fields);
            string sets = "";
            for (int i = 0; i < fields.Length; i++)
            {
                sets += (i == 0 ? "[" : ",[") + fields[i] + "]=@p" + i;
            }
            Execute("UPDATE " + _table + " SET " + sets + " WHERE [ID]=@key", AsArray(Values), _keys[_position]);
        }

        public void Move(int NumRecords, object Start)
        {
            _position = (Start is int && (int)Start == (int)BookmarkEnum.adBookmarkFirst ? 0 : _position) + NumRecords;
        }

        public void Close()
        {
            _keys.Clear();
            _command = null;
        }

        private void Execute(string sql, object[] values, object key)
        {
            _command.CommandText = sql;
            _command.Parameters.Clear();
            for (int i = 0; i < values.Length; i++)
            {
                _command.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
            }
            if (key != null)
            {
                _command.Parameters.AddWithValue("@key", key);
            }
            _command.ExecuteNonQuery();
        }

        private static object[] AsArray(object value)
        {
            return value as object[] ?? new object[] { value };
        }
    }
}
