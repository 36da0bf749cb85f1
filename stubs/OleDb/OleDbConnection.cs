// Steht für System.Data.OleDb.OleDbConnection (Access-Datenbank über Jet): öffnet die Datei aus „Data Source“ mit Mono.Data.Sqlite.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        internal readonly SqliteConnection Sqlite;

        public OleDbConnection(string connectionString)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = connectionString;
            // Only Data Source is read, and Provider is ignored, whereas System.Data.OleDb
            // requires it.
            DataSource = Convert.ToString(builder["Data Source"]);
            Sqlite = new SqliteConnection("Data Source=" + DataSource);
        }

        public string DataSource { get; private set; }

        public void Open()
        {
            Sqlite.Open();
        }

        public void Close()
        {
            Sqlite.Close();
        }

        public DataTable GetSchema(string collectionName, string[] restrictionValues)
        {
            return Sqlite.GetSchema(collectionName, restrictionValues);
        }
    }
}
