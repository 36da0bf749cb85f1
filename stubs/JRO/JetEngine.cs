// Steht für JRO.JetEngine (Jet and Replication Objects): schreibt eine komprimierte Kopie der Datenbank mit SQLites VACUUM INTO.
using System.Data.OleDb;

namespace JRO
{
    public class JetEngine
    {
        public void CompactDatabase(string SourceConnection, string Destconnection)
        {
            OleDbConnection quelle = new OleDbConnection(SourceConnection);
            OleDbCommand cmd = new OleDbCommand("VACUUM INTO '" + new OleDbConnection(Destconnection).DataSource.Replace("'", "''") + "'", quelle);
            quelle.Open();
            cmd.ExecuteNonQuery();
            quelle.Close();
        }
    }
}
