// Steht für System.Data.OleDb.OleDbCommand (Jet-SQL): führt die Anweisung mit Mono.Data.Sqlite aus und übersetzt die Jet-Anweisungen, die SQLite nicht kennt.
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbCommand
    {
        public OleDbCommand()
        {
        }

        public OleDbCommand(string text, OleDbConnection connection)
        {
            CommandText = text;
            Connection = connection;
        }

        public OleDbConnection Connection { get; set; }

        /// <summary>
        /// Left unset, CommandText stays null here, and execution fails with ArgumentNullException
        /// from Regex. System.Data.OleDb returns an empty string and throws
        /// InvalidOperationException instead.
        /// </summary>
        public string CommandText { get; set; }

        internal SqliteCommand Sqlite()
        {
            string sql = Regex.Replace(CommandText, @"^\s*DELETE\s+\*\s+FROM\b", "DELETE FROM", RegexOptions.IgnoreCase);
            Match counter = Regex.Match(sql, @"^\s*ALTER\s+TABLE\s+(\w+)\s+ALTER\s+COLUMN\s+\w+\s+COUNTER\s*\(\s*(\d+)\s*,\s*\d+\s*\)\s*$", RegexOptions.IgnoreCase);
            if (counter.Success)
                sql = "DELETE FROM sqlite_sequence WHERE name = '" + counter.Groups[1].Value + "'; INSERT INTO sqlite_sequence (name, seq) VALUES ('" + counter.Groups[1].Value + "', " + (Convert.ToInt64(counter.Groups[2].Value) - 1) + ")";
            return new SqliteCommand(sql, Connection.Sqlite);
        }

        public DbDataReader ExecuteReader()
        {
            return Sqlite().ExecuteReader();
        }

        public int ExecuteNonQuery()
        {
            return Sqlite().ExecuteNonQuery();
        }

        public object ExecuteScalar()
        {
            if (Regex.IsMatch(CommandText, @"^\s*SELECT\s+@@IDENTITY\s*$", RegexOptions.IgnoreCase))
                return Convert.ToInt32(new SqliteCommand("SELECT last_insert_rowid()", Connection.Sqlite).ExecuteScalar());
            return Sqlite().ExecuteScalar();
        }
    }
}
