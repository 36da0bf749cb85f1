/*
 * Runs InitDataSet over a SqlConnection against a separate TDS server process, run under Mono and
 * backed by an SQLite file, then checks the rows through SQLite. StarteServer picks a free
 * loopback port and waits until the server prints its first line. The test inserts, updates,
 * commits, searches and empties a customer table, and always kills the server in finally.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Funktionen;
using Xunit;

namespace Zeiterfassung.Tests
{
    public class SqlServerTests
    {
        static Process StarteServer(string datei, out int port)
        {
            // Binding to port 0 makes the system pick a free port, which is read and released for
            // the server to use.
            TcpListener frei = new TcpListener(IPAddress.Loopback, 0);
            frei.Start();
            port = ((IPEndPoint)frei.LocalEndpoint).Port;
            frei.Stop();
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TdsServer.exe");
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + exe + "\" " + port + " \"" + datei + "\"");
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            Process server = Process.Start(start);
            // Blocks until the server writes its first output line, so the connection is not
            // attempted before it is listening.
            server.StandardOutput.ReadLine();
            return server;
        }

        [Fact]
        public void NeuÄndernUndSuchenÜberSqlConnection()
        {
            string datei = Path.Combine(Path.GetTempPath(), "zfsql-" + Guid.NewGuid().ToString("N") + ".db3");
            // Only tblChange and the table under test are created; tblChange receives the change
            // records that InitDataSet writes.
            TestHilfe.Abfrage(datei,
                "CREATE TABLE tblChange (IdChange INTEGER PRIMARY KEY AUTOINCREMENT, Tabelle TEXT, Zeitstempel INT, IPAdresse TEXT, Name TEXT, Löschen INT);" +
                "CREATE TABLE tblKunden (idKunden INTEGER PRIMARY KEY AUTOINCREMENT, Firma TEXT, zeit INT, Budget CURRENCY, Datum DATETIME, aktiv BIT);");

            int port;
            Process server = StarteServer(datei, out port);
            try
            {
                SqlConnection sqlconn = new SqlConnection("Data Source=127.0.0.1," + port + ";Initial Catalog=Zeiterfassung;User ID=sa;Password=x;Encrypt=false;Pooling=false");
                InitDataSet ids = new InitDataSet(sqlconn, Path.GetDirectoryName(datei), Path.GetFileName(datei), "max");
                // The table must be registered with its key column before Neu, Ändern or Suchen
                // use it.
                ids.SetTables("tblKunden", "idKunden");

                Hashtable kunde = new Hashtable();
                kunde.Add("Firma", "Nordlicht GmbH");
                kunde.Add("zeit", 45);
                kunde.Add("Budget", 1200.5m);
                kunde.Add("Datum", new DateTime(2026, 12, 10, 15, 20, 0));
                kunde.Add("aktiv", true);
                int id = ids.Neu("tblKunden", kunde);
                // The first row in a fresh table gets id 1.
                Assert.Equal(1, id);

                Hashtable änderung = new Hashtable();
                änderung.Add("Firma", "Südwind AG");
                ids.Ändern("tblKunden", id, änderung);
                // Ändern changes the row; DBUpdate sends it to the server and returns true on
                // success.
                Assert.True(ids.DBUpdate());

                DataRow[] gefunden = ids.Suchen("tblKunden", "Firma = 'Südwind AG'", null);
                Assert.Single(gefunden);
                Assert.Equal(id, gefunden[0]["idKunden"]);
                // The CURRENCY column gives the amount back as the same decimal value.
                Assert.Equal(1200.5m, gefunden[0]["Budget"]);

                // The bit column is stored as 1.
                Assert.Equal("Südwind AG|45|1200.5|2026-12-10 15:20:00|1", TestHilfe.Abfrage(datei, "SELECT Firma || '|' || zeit || '|' || Budget || '|' || Datum || '|' || aktiv FROM tblKunden"));
                // One tblChange row for tblKunden with timestamp 2, which fits one step for the
                // insert and one for the update, and the user name passed to InitDataSet.
                Assert.Equal("1|tblKunden|2|max", TestHilfe.Abfrage(datei, "SELECT IdChange || '|' || Tabelle || '|' || Zeitstempel || '|' || Name FROM tblChange"));

                ids.LeereTabelleADO("tblKunden");
                Assert.Equal(0L, TestHilfe.Abfrage(datei, "SELECT COUNT(*) FROM tblKunden"));
            }
            finally
            {
                server.Kill();
                server.WaitForExit();
            }
        }
    }
}
