// Stand-in for System.Data.OleDb with the Jet 4.0 provider (Access .mdb files): Mono does not
// implement OleDb and Jet needs a Windows host. Here a .mdb file is a SQLite file, worked through
// Mono.Data.Sqlite. It has only the types and members that the program calls, binds parameters by
// position and returns Jet's value types as Jet does, and translates only the Jet SQL that the
// program sends and SQLite refuses (TOP n, [;database=...], MSysObjects, MOD, CDate, a typeless
// AUTOINCREMENT column, ALTER TABLE ... ADD of several columns, an unquoted .Check column, DISTINCT TOP n, @@IDENTITY),
// and names a column that several joined tables share "Table.Column", as Jet does.
// An Excel connection (Jet's "Excel 8.0" extended properties) reads its sheet through ExcelDataReader.
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using ExcelDataReader;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public enum OleDbType { Integer, VarChar, SmallInt, Date, Boolean, Double, Single, DBTimeStamp, VarWChar, Char }

    public static class OleDbSchemaGuid
    {
        public static readonly Guid Columns = new Guid("c8b52214-5cf3-11ce-ade5-00aa0044773d");
    }

    public class OleDbParameter
    {
        // Declared column types in SQLite DDL, by OleDbType; a value is coerced to its parameter's type as Jet does.
        private static readonly string[] TypeNames = { "LONG", "VARCHAR", "SMALLINT", "DATETIME", "BIT", "DOUBLE", "REAL", "DATETIME", "VARCHAR", "VARCHAR" };
        private readonly OleDbType? type;

        public OleDbParameter(string name, OleDbType type) { ParameterName = name; this.type = type; }
        public OleDbParameter(string name, OleDbType type, int size) : this(name, type) { }
        public OleDbParameter(string name, object value) { ParameterName = name; Value = value; }

        public string ParameterName { get; set; }
        public object Value { get; set; }

        internal object JetValue()
        {
            if (Value == null || Value is DBNull || type == null) return Value ?? DBNull.Value;
            return Convert.ChangeType(Value, OleDbDataReader.JetType(TypeNames[(int)type]), CultureInfo.CurrentCulture);
        }
    }

    public class OleDbParameterCollection : List<OleDbParameter>
    {
        public OleDbParameter AddWithValue(string parameterName, object value)
        {
            OleDbParameter p = new OleDbParameter(parameterName, value);
            Add(p);
            return p;
        }
    }

    public class OleDbConnectionStringBuilder : DbConnectionStringBuilder
    {
        public string Provider { set { this["Provider"] = value; } }
        public string DataSource { set { this["Data Source"] = value; } }
    }

    public sealed class OleDbConnection : IDisposable
    {
        internal readonly SqliteConnection Sqlite;
        internal readonly string ExcelPath;

        static OleDbConnection()
        {
            SqliteFunction.RegisterFunction(typeof(CDate));
        }

        public OleDbConnection(string connectionString)
        {
            // Only the Data Source counts: "\" is a separator, and Jet's password and other parts are left out.
            DbConnectionStringBuilder jet = new DbConnectionStringBuilder { ConnectionString = connectionString };
            string path = ((string)jet["Data Source"]).Replace('\\', '/');
            object extended;
            if (jet.TryGetValue("Extended Properties", out extended) && extended.ToString().StartsWith("Excel"))
            {
                ExcelPath = path;
            }
            Sqlite = new SqliteConnection("Data Source=" + path + ";FailIfMissing=True");
        }

        public void Open() { Sqlite.Open(); }

        public void Close() { Sqlite.Close(); }

        public void Dispose() { Sqlite.Dispose(); }

        /// <summary>Columns only, restricted by table name (restrictions[2]): one row per column, named in COLUMN_NAME.</summary>
        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            DataTable table = new OleDbDataAdapter("PRAGMA table_info([" + restrictions[2] + "])", this).Fill();
            table.Columns["name"].ColumnName = "COLUMN_NAME";
            return table;
        }
    }

    public sealed class OleDbCommand : IDisposable
    {
        private static readonly Regex Token = new Regex(
            @"'(?:[^']|'')*'|\[;database=[^\]]*\]\.|\[[^\]]*\]|@@IDENTITY\b|@\w+|\?|\bMOD\b|\bMSysObjects\b|(?<!KEY\s*)\bAUTOINCREMENT\b|(?<=\.)Check\b",
            RegexOptions.IgnoreCase);
        private static readonly Regex Top = new Regex(@"\bselect\s+(distinct\s+)?top\s+(\d+)\s", RegexOptions.IgnoreCase);
        private static readonly Regex Alter = new Regex(@"^\s*(ALTER\s+TABLE\s+\S+\s+ADD\s)(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private SqliteCommand command;

        public string CommandText { get; set; }
        public OleDbConnection Connection { get; set; }
        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        public int ExecuteNonQuery()
        {
            // One transaction, so that an ALTER TABLE split into several statements fails as a whole, as in Jet.
            using (SqliteTransaction tx = Connection.Sqlite.BeginTransaction())
            using (SqliteCommand cmd = Build())
            {
                int n = cmd.ExecuteNonQuery();
                tx.Commit();
                return n;
            }
        }

        public object ExecuteScalar()
        {
            using (OleDbDataReader r = ExecuteReader(CommandBehavior.Default))
            {
                return r.Read() ? r[0] : null;
            }
        }

        public OleDbDataReader ExecuteReader(CommandBehavior behavior)
        {
            return new OleDbDataReader(Build().ExecuteReader(behavior));
        }

        public void Dispose()
        {
            if (command != null) command.Dispose();
        }

        /// <summary>Turns the Jet SQL into SQLite's and binds the parameters by position.</summary>
        private SqliteCommand Build()
        {
            string sql = CommandText;
            Match alter = Alter.Match(sql);
            if (alter.Success)
            {
                sql = alter.Groups[1].Value + alter.Groups[2].Value.Replace(",", "; " + alter.Groups[1].Value);
            }
            for (Match m = Top.Match(sql); m.Success; m = Top.Match(sql))
            {
                int end = ScopeEnd(sql, m.Index + m.Length);
                sql = sql.Substring(0, m.Index) + "select " + m.Groups[1].Value + sql.Substring(m.Index + m.Length, end - m.Index - m.Length) + " LIMIT " + m.Groups[2].Value + sql.Substring(end);
            }
            SqliteCommand cmd = command = Connection.Sqlite.CreateCommand();
            int position = 0;
            cmd.CommandText = Token.Replace(sql, t =>
            {
                string s = t.Value;
                if ((s[0] == '@' && s[1] != '@') || s == "?")
                {
                    // Jet binds by position: the n-th placeholder takes the n-th parameter, whatever its name.
                    string name = "@p" + position;
                    if (position < Parameters.Count) cmd.Parameters.Add(new SqliteParameter(name, Parameters[position].JetValue()));
                    position++;
                    return name;
                }
                switch (s.ToUpperInvariant())
                {
                    case "MOD": return "%";
                    case "MSYSOBJECTS": return "sqlite_master";
                    case "AUTOINCREMENT": return "INTEGER PRIMARY KEY AUTOINCREMENT";
                    case "CHECK": return "[Check]";
                    case "@@IDENTITY": return "last_insert_rowid()";
                }
                return s.StartsWith("[;") ? "" : s;
            });
            return cmd;
        }

        /// <summary>Where the SELECT that starts before <paramref name="i"/> ends: a closing bracket of its level, ';' or the end.</summary>
        private static int ScopeEnd(string sql, int i)
        {
            for (int depth = 0; i < sql.Length; i++)
            {
                char c = sql[i];
                if (c == '\'' && (i = sql.IndexOf('\'', i + 1)) < 0) return sql.Length;
                else if (c == '(') depth++;
                else if (c == ')' && depth-- == 0) break;
                else if (c == ';' && depth == 0) break;
            }
            return i;
        }
    }

    public sealed class OleDbDataReader : IDisposable
    {
        private readonly SqliteDataReader reader;

        internal OleDbDataReader(SqliteDataReader reader) { this.reader = reader; }

        private string[] names;

        public object this[string name]
        {
            get
            {
                for (int i = 0; i < FieldCount; i++)
                {
                    if (string.Equals(GetName(i), name, StringComparison.OrdinalIgnoreCase)) return this[i];
                }
                return this[reader.GetOrdinal(name)];
            }
        }

        internal object this[int i]
        {
            get
            {
                Type type = JetType(reader.GetDataTypeName(i));
                if (reader.IsDBNull(i)) return DBNull.Value;
                // A date is kept as text, in the ISO form or, as Jet takes it from text, in the culture's.
                object value = type == typeof(DateTime) ? reader.GetString(i) : reader.GetValue(i);
                if (type != null) return Convert.ChangeType(value, type, CultureInfo.CurrentCulture);
                return value is long ? (object)Convert.ToInt32(value) : value;
            }
        }

        internal int FieldCount { get { return reader.FieldCount; } }

        internal Type GetFieldType(int i) { return JetType(reader.GetDataTypeName(i)) ?? typeof(object); }

        public bool Read() { return reader.Read(); }

        public void Close() { reader.Close(); }

        public void Dispose() { reader.Close(); }

        /// <summary>The column's name as Jet gives it: a name that several joined tables share is "Table.Column".</summary>
        internal string GetName(int i)
        {
            if (names == null)
            {
                DataTable schema = null;
                names = new string[FieldCount];
                for (int k = 0; k < names.Length; k++)
                {
                    names[k] = reader.GetName(k);
                    for (int j = 0; j < names.Length; j++)
                    {
                        if (j != k && string.Equals(reader.GetName(j), names[k], StringComparison.OrdinalIgnoreCase))
                        {
                            schema = schema ?? reader.GetSchemaTable();
                            names[k] = schema.Rows[k]["BaseTableName"] + "." + names[k];
                            break;
                        }
                    }
                }
            }
            return names[i];
        }

        /// <summary>Jet's value type for a declared column type; null for a computed column, whose whole numbers (COUNT, MAX) come as Int32.</summary>
        internal static Type JetType(string declared)
        {
            switch (Regex.Replace(declared ?? "", @"\(.*", "").Trim().ToUpperInvariant())
            {
                case "LONG": case "INTEGER": return typeof(int);
                case "SMALLINT": return typeof(short);
                case "BIT": return typeof(bool);
                case "DATETIME": return typeof(DateTime);
                case "DOUBLE": return typeof(double);
                case "REAL": return typeof(float);
                case "VARCHAR": case "TEXT": return typeof(string);
            }
            return null;
        }
    }

    public sealed class OleDbDataAdapter
    {
        private readonly string sql;
        private readonly OleDbConnection connection;

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            sql = selectCommandText;
            connection = selectConnection;
        }

        public int Fill(DataTable table)
        {
            if (connection.ExcelPath != null) return FillSheet(table);
            bool closed = connection.Sqlite.State != ConnectionState.Open;
            if (closed) connection.Open();
            try
            {
                using (OleDbDataReader r = new OleDbCommand { CommandText = sql, Connection = connection }.ExecuteReader(CommandBehavior.Default))
                {
                    for (int i = table.Columns.Count; i < r.FieldCount; i++) table.Columns.Add(r.GetName(i), r.GetFieldType(i));
                    while (r.Read())
                    {
                        DataRow row = table.NewRow();
                        for (int i = 0; i < r.FieldCount; i++) row[i] = r[i];
                        table.Rows.Add(row);
                    }
                }
            }
            finally
            {
                if (closed) connection.Close();
            }
            return table.Rows.Count;
        }

        /// <summary>"select * from [name$]" of a workbook: the first row names the columns (HDR=Yes), every cell comes as text (IMEX=1).</summary>
        private int FillSheet(DataTable table)
        {
            string sheet = Regex.Match(sql, @"\[(.*)\$\]").Groups[1].Value;
            using (FileStream stream = File.OpenRead(connection.ExcelPath))
            using (IExcelDataReader r = ExcelReaderFactory.CreateReader(stream))
            {
                while (r.Name != sheet)
                {
                    if (!r.NextResult()) throw new ArgumentException("No sheet '" + sheet + "' in " + connection.ExcelPath);
                }
                r.Read();
                for (int i = 0; i < r.FieldCount; i++) table.Columns.Add(Convert.ToString(r.GetValue(i)));
                while (r.Read())
                {
                    DataRow row = table.NewRow();
                    for (int i = 0; i < r.FieldCount; i++) row[i] = Convert.ToString(r.GetValue(i), CultureInfo.CurrentCulture);
                    table.Rows.Add(row);
                }
            }
            return table.Rows.Count;
        }

        internal DataTable Fill()
        {
            DataTable table = new DataTable();
            Fill(table);
            return table;
        }
    }

    /// <summary>Jet's CDate: text in the current culture's or the ISO form to a date, which SQLite keeps as ISO text that orders by time.</summary>
    [SqliteFunction(Name = "CDate", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal class CDate : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            DateTime value;
            return DateTime.TryParse(Convert.ToString(args[0], CultureInfo.CurrentCulture), out value) ? (object)value : null;
        }
    }
}
