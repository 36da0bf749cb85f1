/*
 * A console example that creates four tables (a change log, user accounts, companies and contacts)
 * in a database and then uses them through one InitDataSet. With one argument it uses an OLE DB
 * file; with --sql it uses a SqlConnection. Main runs every CREATE TABLE IF NOT EXISTS on a
 * connection it opens itself, closes it in finally, and only then hands it to InitDataSet.
 * Benutzerjobs then exercises user management and ends with DBUpdate. After that, Tabellenjobs
 * registers the company and contact tables, seeds them once, and runs a similarity search, a join,
 * Max and Count on the same InitDataSet.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using Funktionen;

namespace FunktionenBeispiel
{
    static class Program
    {
        /// <summary>
        /// Must match the account table in the second Tabellen entry; it is passed both to
        /// Benutzerverwaltung and to the final Count.
        /// </summary>
        const string TabelleBenutzer = "tblBenutzerkonten";

        /// <summary>
        /// Runs on every start; IF NOT EXISTS keeps existing tables and rows, so repeated runs
        /// build on earlier data, which Benutzerjobs counts to form new login names.
        /// </summary>
        static readonly string[] Tabellen = new string[]
        {
            "CREATE TABLE IF NOT EXISTS tblChange (IdChange INTEGER PRIMARY KEY AUTOINCREMENT, Tabelle TEXT, Zeitstempel INT, IPAdresse TEXT, Name TEXT, Löschen INT)",
            "CREATE TABLE IF NOT EXISTS tblBenutzerkonten (id_Benutzer INTEGER PRIMARY KEY AUTOINCREMENT, anrede TEXT, titel TEXT, vorname TEXT, nachname TEXT, benutzername TEXT, passwort TEXT, gruppe INT, aktiv BIT, bemerkungen TEXT, firma TEXT, mail TEXT, telefon TEXT, login BIT, lastlogin DATETIME, lastlogout DATETIME)",
            "CREATE TABLE IF NOT EXISTS tblFirmen (idFirma INTEGER PRIMARY KEY AUTOINCREMENT, Firma TEXT)",
            "CREATE TABLE IF NOT EXISTS tblKontakte (idKontakt INTEGER PRIMARY KEY AUTOINCREMENT, idFirma INT, Name TEXT, Umsatz INT)"
        };

        [STAThread]
        static int Main(string[] args)
        {
            // The --sql form needs exactly three arguments: the flag, a server or connection
            // string, and the database file. Any count other than one or this form prints the
            // usage and returns 1.
            bool sql = args.Length == 3 && args[0] == "--sql";
            if (args.Length != 1 && !sql)
            {
                Console.WriteLine("Aufruf: FunktionenBeispiel.exe <Datenbankdatei>");
                Console.WriteLine("        FunktionenBeispiel.exe --sql <Server,Port | Verbindungszeichenfolge> <Datenbankdatei>");
                return 1;
            }

            // UTF8Encoding(false) writes UTF-8 without a byte order mark, so the umlauts in the
            // output print correctly.
            Console.OutputEncoding = new UTF8Encoding(false);
            // In both forms the last argument is the database file; its folder and file name are
            // passed to InitDataSet separately.
            FileInfo fi = new FileInfo(args[args.Length - 1]);
            InitDataSet ids;
            if (sql)
            {
                // An argument containing '=' is used as a full connection string. Otherwise the sa
                // login is appended, e.g. "localhost,1433" becomes "Data
                // Source=localhost,1433;User ID=sa;Password=sa".
                string verbindung = args[1].Contains("=") ? args[1] : "Data Source=" + args[1] + ";User ID=sa;Password=sa";
                SqlConnection sqlconn = new SqlConnection(verbindung);
                // Opened only to run the schema; the finally block closes it even if a CREATE
                // fails, before InitDataSet receives the connection.
                sqlconn.Open();
                try
                {
                    foreach (string befehl in Tabellen)
                        using (SqlCommand befehlCmd = new SqlCommand(befehl, sqlconn))
                            befehlCmd.ExecuteNonQuery();
                }
                finally
                {
                    sqlconn.Close();
                }
                ids = new InitDataSet(sqlconn, fi.DirectoryName, fi.Name, "Beispiel");
                Console.WriteLine("InitDataSet über SqlConnection (" + args[1] + "), Datei " + fi.FullName);
            }
            else
            {
                // FileInfo turns a relative argument into a full path against the current
                // directory before it goes into the Jet connection string.
                OleDbConnection conn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fi.FullName);
                conn.Open();
                try
                {
                    foreach (string befehl in Tabellen)
                        new OleDbCommand(befehl, conn).ExecuteNonQuery();
                }
                finally
                {
                    conn.Close();
                }
                ids = new InitDataSet(conn, fi.DirectoryName, fi.Name, "Beispiel");
                Console.WriteLine("InitDataSet über OleDbConnection, Datei " + fi.FullName);
            }

            Benutzerjobs(ids, sql);
            Tabellenjobs(ids);
            return 0;
        }

        static void Benutzerjobs(InitDataSet ids, bool sql)
        {
            // Hands the account table name and the backend flag to the InitDataSet before any
            // DataAll or Benutzer call below.
            ids.Benutzerverwaltung(TabelleBenutzer, sql);

            DataRow[] gespeichert = ids.DataAll;
            Console.WriteLine("Gespeicherte Benutzer: " + gespeichert.Length);
            // Each stored row is looked up again by its id_Benutzer so it prints in the same
            // format as the new users.
            foreach (DataRow dr in gespeichert)
                Console.WriteLine("  " + Beschreibung(ids.BenutzerSuchen(Convert.ToInt32(dr["id_Benutzer"]))));

            // Makes new login names differ from run to run: with one stored user, lauf is 2 and
            // the logins are anna2 and bernd2.
            Int32 lauf = gespeichert.Length + 1;
            bool duplikat;
            Int32 status;

            Benutzer anna = new Benutzer();
            anna.BenutzerAnrede = "Frau";
            anna.BenutzerVorname = "Anna";
            anna.BenutzerName = "Schulz";
            anna.BenutzerLoginname = "anna" + lauf;
            anna.BenutzerPasswort = "geheim";
            anna.BenutzerGruppe = 1;
            anna.BenutzerAktiv = true;
            Int32 idAnna = ids.BenutzerNeu(anna, out duplikat);
            Console.WriteLine("BenutzerNeu " + anna.BenutzerLoginname + ": id " + idAnna);

            // Same object, so the same login name; duplikat reports the rejection and the returned
            // id is ignored.
            ids.BenutzerNeu(anna, out duplikat);
            Console.WriteLine("BenutzerNeu " + anna.BenutzerLoginname + " noch einmal: " + (duplikat ? "abgelehnt (Duplikat)" : "angelegt"));

            // No password is set for bernd, and below he logs in through the overload that takes
            // none.
            Benutzer bernd = new Benutzer();
            bernd.BenutzerAnrede = "Herr";
            bernd.BenutzerVorname = "Bernd";
            bernd.BenutzerName = "Brandt";
            bernd.BenutzerLoginname = "bernd" + lauf;
            bernd.BenutzerGruppe = 2;
            bernd.BenutzerAktiv = true;
            Int32 idBernd = ids.BenutzerNeu(bernd, out duplikat);
            Console.WriteLine("BenutzerNeu " + bernd.BenutzerLoginname + " ohne Passwort: id " + idBernd);

            // The tests expect status 2 for a successful login and 1 for a wrong password or an
            // unknown login name.
            ids.BenutzerLogin(anna.BenutzerLoginname, "geheim", out status);
            Console.WriteLine("BenutzerLogin " + anna.BenutzerLoginname + " mit richtigem Passwort: Status " + status);
            ids.BenutzerLogin(anna.BenutzerLoginname, "falsch", out status);
            Console.WriteLine("BenutzerLogin " + anna.BenutzerLoginname + " mit falschem Passwort: Status " + status);
            ids.BenutzerLogin(bernd.BenutzerLoginname, out status);
            Console.WriteLine("BenutzerLogin " + bernd.BenutzerLoginname + " ohne Passwort: Status " + status);

            Benutzer gefunden = ids.BenutzerSuchen(idAnna);
            Console.WriteLine("BenutzerSuchen " + idAnna + ": " + Beschreibung(gefunden));

            // The fields are set on the object from BenutzerSuchen and handed back with
            // BenutzerÄndern; the BenutzerSuchen that follows shows the stored result.
            gefunden.BenutzerFirma = "Nordlicht GmbH";
            gefunden.BenutzerMail = "anna@nordlicht.de";
            ids.BenutzerÄndern(gefunden);
            Console.WriteLine("BenutzerÄndern " + idAnna + ": " + Beschreibung(ids.BenutzerSuchen(idAnna)));

            // The login with the new password right after shows whether the change took effect.
            ids.PasswortÄndern(gefunden, "sonne");
            ids.BenutzerLogin(anna.BenutzerLoginname, "sonne", out status);
            Console.WriteLine("PasswortÄndern " + anna.BenutzerLoginname + ", Login mit neuem Passwort: Status " + status);

            ids.BenutzerLogout(idAnna);
            Console.WriteLine("BenutzerLogout " + idAnna + ": " + Beschreibung(ids.BenutzerSuchen(idAnna)));

            // Bernd is first deactivated, which is printed, and then deleted.
            ids.BenutzerDeaktivieren(idBernd);
            Console.WriteLine("BenutzerDeaktivieren " + idBernd + ": " + Beschreibung(ids.BenutzerSuchen(idBernd)));

            ids.BenutzerLöschen(idBernd, DateTime.Now);
            Console.WriteLine("BenutzerLöschen " + idBernd);

            // DBUpdate returns whether saving succeeded; Count then reports the rows of the
            // account table.
            bool gespeichertOk = ids.DBUpdate();
            Console.WriteLine("DBUpdate: " + (gespeichertOk ? "gespeichert" : "fehlgeschlagen") + ", Benutzer in der Datenbank: " + ids.Count(TabelleBenutzer));
        }

        static void Tabellenjobs(InitDataSet ids)
        {
            // Both tables are registered with their key columns before Suchen, Neu or SetRelations
            // use them.
            ids.SetTables("tblFirmen", "idFirma");
            ids.SetTables("tblKontakte", "idKontakt");
            // Seeds only when the filter "alle" finds no company, so a second run against the same
            // file adds no duplicate companies.
            if (ids.Suchen("tblFirmen", "alle", null).Length == 0)
            {
                NeueFirma(ids, "Nordlicht GmbH", new string[] { "Meier", "Mayer", "Schmidt" }, new Int32[] { 1200, 3400, 800 });
                NeueFirma(ids, "Südwind AG", new string[] { "Maier", "Müller", "Schmitt" }, new Int32[] { 2500, 4100, 950 });
            }

            // Sound-alike search in tblKontakte for "Meyer", with 2 passed as the second argument.
            List<DataRow> ähnlich = ids.SucheÄhnlichkeiten("tblKontakte", 2, "Meyer");
            Console.WriteLine("SucheÄhnlichkeiten Meyer: " + Namen(ähnlich.ToArray()));

            // Links parent tblFirmen.idFirma to child tblKontakte.idFirma; SucheJoin refers to it
            // by the name given here.
            ids.SetRelations("FirmaKontakte", "tblFirmen", "idFirma", "tblKontakte", "idFirma");
            DataRow firma;
            // The filter picks the parent row in tblFirmen, which comes back in firma; the result
            // holds its contact rows.
            DataRow[] kontakte = ids.SucheJoin("FirmaKontakte", "tblFirmen", "Firma='Nordlicht GmbH'", null, out firma);
            Console.WriteLine("SucheJoin " + firma["Firma"] + ": " + Namen(kontakte));

            Console.WriteLine("Max(tblKontakte.Umsatz): " + ids.Max("tblKontakte", "Umsatz"));
            Console.WriteLine("Count(tblKontakte): " + ids.Count("tblKontakte"));
        }

        /// <summary>
        /// Neu returns the company's new id, which every contact row stores in idFirma. kontakte
        /// and umsätze are paired by index, so umsätze needs at least as many entries as kontakte;
        /// e.g. Meier goes with 1200.
        /// </summary>
        static void NeueFirma(InitDataSet ids, string name, string[] kontakte, Int32[] umsätze)
        {
            Hashtable ht = new Hashtable();
            ht.Add("Firma", name);
            Int32 idFirma = ids.Neu("tblFirmen", ht);
            for (Int32 i = 0; i < kontakte.Length; i++)
            {
                // Each contact needs a new Hashtable, because Add throws on a key the table
                // already holds.
                ht = new Hashtable();
                ht.Add("idFirma", idFirma);
                ht.Add("Name", kontakte[i]);
                ht.Add("Umsatz", umsätze[i]);
                ids.Neu("tblKontakte", ht);
            }
        }

        /// <summary>
        /// Expects BenutzerFirma to be non-null; an empty company is left out. Output looks like "2
        /// anna2 (Anna Schulz, Nordlicht GmbH), aktiv: ja, angemeldet: nein".
        /// </summary>
        static string Beschreibung(Benutzer ben)
        {
            return ben.BenutzerID + " " + ben.BenutzerLoginname + " (" + ben.BenutzerVorname + " " + ben.BenutzerName
                + (ben.BenutzerFirma.Length > 0 ? ", " + ben.BenutzerFirma : "") + "), aktiv: " + (ben.BenutzerAktiv ? "ja" : "nein")
                + ", angemeldet: " + (ben.BenutzerLogin ? "ja" : "nein");
        }

        /// <summary>
        /// Joins the Name column of the rows with ", ", e.g. "Meier, Mayer"; no rows give an empty
        /// string.
        /// </summary>
        static string Namen(DataRow[] zeilen)
        {
            List<string> namen = new List<string>();
            foreach (DataRow dr in zeilen)
                namen.Add(dr["Name"].ToString());
            return string.Join(", ", namen.ToArray());
        }
    }
}
