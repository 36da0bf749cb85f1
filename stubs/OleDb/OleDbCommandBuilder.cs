// Steht für System.Data.OleDb.OleDbCommandBuilder: erzeugt INSERT, UPDATE und DELETE des Adapters mit dem SqliteCommandBuilder.
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbCommandBuilder
    {
        public OleDbCommandBuilder(OleDbDataAdapter adapter)
        {
            new SqliteCommandBuilder(adapter.Sqlite);
        }
    }
}
