// Stand-in for System.Data.SQLite, with only the members SOLSARIA calls. It hands the work on to
// Mono.Data.Sqlite (over the system's libsqlite3). The served package encrypts a database only
// through the paid SEE licence, so SetPassword and the connection string's Password are a plain
// stand-in here: the database stays unencrypted.
using System.Data;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SQLite
{
    public class SQLiteConnection
    {
        internal readonly SqliteConnection Inner;

        public SQLiteConnection(string connectionString)
        {
            // Password is not a Mono.Data.Sqlite keyword; backslashes in Data Source become '/'.
            string cs = Regex.Replace(connectionString, @"(?i)Password=[^;]*;?", "");
            cs = Regex.Replace(cs, @"(?i)(Data Source=)([^;]*)", m => m.Groups[1].Value + m.Groups[2].Value.Replace('\\', '/'));
            Inner = new SqliteConnection(cs);
        }

        public void SetPassword(string password) { }
        public void Open() { Inner.Open(); }
        public void Close() { Inner.Close(); }
        public SQLiteCommand CreateCommand() { return new SQLiteCommand(Inner.CreateCommand()); }
    }

    public class SQLiteCommand
    {
        private readonly SqliteCommand inner;

        internal SQLiteCommand(SqliteCommand command)
        {
            inner = command;
            Parameters = new SQLiteParameterCollection(command.Parameters);
        }

        public string CommandText { get { return inner.CommandText; } set { inner.CommandText = value; } }
        public SQLiteParameterCollection Parameters { get; private set; }
        public int ExecuteNonQuery() { return inner.ExecuteNonQuery(); }
        public SQLiteDataReader ExecuteReader() { return new SQLiteDataReader(inner.ExecuteReader()); }
    }

    public class SQLiteParameter
    {
        internal readonly SqliteParameter Inner;

        public SQLiteParameter(string name, DbType type) { Inner = new SqliteParameter(name, type); }

        public object Value { get { return Inner.Value; } set { Inner.Value = value; } }
    }

    public class SQLiteParameterCollection
    {
        private readonly SqliteParameterCollection inner;

        internal SQLiteParameterCollection(SqliteParameterCollection parameters) { inner = parameters; }

        public void AddWithValue(string name, object value) { inner.AddWithValue(name, value); }
        public void Add(SQLiteParameter parameter) { inner.Add(parameter.Inner); }
        public void Clear() { inner.Clear(); }
    }

    public class SQLiteDataReader
    {
        private readonly SqliteDataReader inner;

        internal SQLiteDataReader(SqliteDataReader reader) { inner = reader; }

        public object this[string name] { get { return inner[name]; } }
        public bool IsClosed { get { return inner.IsClosed; } }
        public bool Read() { return inner.Read(); }
        public void Close() { inner.Close(); }
    }
}
