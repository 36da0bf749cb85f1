/*
 * Tests the Funktionen library on a separate SQLite file built for each test, with a change log,
 * user accounts, two companies and four contacts. ÖffneBenutzer opens a file as "Test" and
 * attaches the account table. The user tests save with DBUpdate and then check through a second
 * InitDataSet on the same file, so only persisted state counts. The other tests cover sound-alike
 * search, a parent-child join through SetRelations, Max and Count reading the file directly, and
 * GroupByValue.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Funktionen;
using Xunit;

namespace Zeiterfassung.Tests
{
    public class FunktionenTests
    {
        const string Benutzertabelle = "tblBenutzerkonten";

        static string NeueDatenbank()
        {
            // Each call gets its own folder under the temp path, named with a GUID, so tests share
            // no file and ids start at 1.
            string ordner = Path.Combine(Path.GetTempPath(), "funktionen-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(ordner);
            string datei = Path.Combine(ordner, "Funktionen.db3");
            // Fixed seed: company 1 Nordlicht GmbH with Meier (1200) and Schmidt (800), and
            // company 2 Südwind AG with Mayer (3400) and Müller (4100).
            string skript =
                "CREATE TABLE tblChange (IdChange INTEGER PRIMARY KEY AUTOINCREMENT, Tabelle TEXT, Zeitstempel INT, IPAdresse TEXT, Name TEXT, Löschen INT);" +
                "CREATE TABLE tblBenutzerkonten (id_Benutzer INTEGER PRIMARY KEY AUTOINCREMENT, anrede TEXT, titel TEXT, vorname TEXT, nachname TEXT, benutzername TEXT, passwort TEXT, gruppe INT, aktiv BIT, bemerkungen TEXT, firma TEXT, mail TEXT, telefon TEXT, login BIT, lastlogin DATETIME, lastlogout DATETIME);" +
                "CREATE TABLE tblFirmen (idFirma INTEGER PRIMARY KEY AUTOINCREMENT, Firma TEXT);" +
                "CREATE TABLE tblKontakte (idKontakt INTEGER PRIMARY KEY AUTOINCREMENT, idFirma INT, Name TEXT, Umsatz INT);" +
                "INSERT INTO tblFirmen (Firma) VALUES ('Nordlicht GmbH'), ('Südwind AG');" +
                "INSERT INTO tblKontakte (idFirma, Name, Umsatz) VALUES (1, 'Meier', 1200), (1, 'Schmidt', 800), (2, 'Mayer', 3400), (2, 'Müller', 4100);";
            TestHilfe.Abfrage(datei, skript);
            return datei;
        }

        static InitDataSet ÖffneBenutzer(string datei)
        {
            InitDataSet ids = TestHilfe.Öffne(datei, "Test");
            // false is passed as the backend flag, as the example program does when it uses no
            // SqlConnection.
            ids.Benutzerverwaltung(Benutzertabelle, false);
            return ids;
        }

        /// <summary>
        /// Builds an active user in group 1 whose names come from the login, e.g. "Vorname anna"
        /// and "Nachname anna".
        /// </summary>
        static Benutzer NeuerBenutzer(string login, string passwort)
        {
            Benutzer ben = new Benutzer();
            ben.BenutzerVorname = "Vorname " + login;
            ben.BenutzerName = "Nachname " + login;
            ben.BenutzerLoginname = login;
            ben.BenutzerPasswort = passwort;
            ben.BenutzerGruppe = 1;
            ben.BenutzerAktiv = true;
            return ben;
        }

        [Fact]
        public void BenutzerNeu_LehntDuplikatAb_UndLoginMitUndOhnePasswortBleibtNachDBUpdate()
        {
            string datei = NeueDatenbank();
            InitDataSet ids = ÖffneBenutzer(datei);
            bool duplikat;
            Int32 status;

            Int32 idAnna = ids.BenutzerNeu(NeuerBenutzer("anna", "geheim"), out duplikat);
            Assert.False(duplikat);
            // Ids start at 1. The second attempt reuses the login "anna" with another password and
            // is reported as a duplicate.
            Assert.Equal(1, idAnna);
            ids.BenutzerNeu(NeuerBenutzer("anna", "anders"), out duplikat);
            Assert.True(duplikat);
            // An empty password is accepted. Bernd gets id 2, so the rejected duplicate used up no
            // id.
            Int32 idBernd = ids.BenutzerNeu(NeuerBenutzer("bernd", ""), out duplikat);
            Assert.Equal(2, idBernd);
            // BenutzerNeu writes at once: the file already holds two rows before DBUpdate.
            Assert.Equal(2L, TestHilfe.Abfrage(datei, "SELECT COUNT(*) FROM tblBenutzerkonten"));

            // Status 2 means logged in; 1 comes for a wrong password and for an unknown login.
            // Bernd, whose password is empty, logs in through the overload without one.
            Assert.Equal(idAnna, ids.BenutzerLogin("anna", "geheim", out status).BenutzerID);
            Assert.Equal(2, status);
            ids.BenutzerLogin("anna", "falsch", out status);
            Assert.Equal(1, status);
            Assert.Equal(idBernd, ids.BenutzerLogin("bernd", out status).BenutzerID);
            Assert.Equal(2, status);
            ids.BenutzerLogin("niemand", out status);
            Assert.Equal(1, status);
            Assert.True(ids.DBUpdate());

            // A fresh InitDataSet shows both logins kept by DBUpdate.
            InitDataSet neu = ÖffneBenutzer(datei);
            Assert.True(neu.BenutzerSuchen(idAnna).BenutzerLogin);
            Assert.True(neu.BenutzerSuchen(idBernd).BenutzerLogin);
        }

        [Fact]
        public void BenutzerÄndernPasswortLogoutDeaktivierenLöschen_BleibenNachDBUpdate()
        {
            string datei = NeueDatenbank();
            InitDataSet ids = ÖffneBenutzer(datei);
            bool duplikat;
            Int32 status;
            Int32 idAnna = ids.BenutzerNeu(NeuerBenutzer("anna", "geheim"), out duplikat);
            Int32 idBernd = ids.BenutzerNeu(NeuerBenutzer("bernd", "geheim"), out duplikat);
            Int32 idCarla = ids.BenutzerNeu(NeuerBenutzer("carla", "geheim"), out duplikat);

            // All changes go through the first InitDataSet and are saved by one DBUpdate; the
            // reopened set must show each of them.
            Benutzer anna = ids.BenutzerSuchen(idAnna);
            Assert.Equal("anna", anna.BenutzerLoginname);
            anna.BenutzerFirma = "Nordlicht GmbH";
            ids.BenutzerÄndern(anna);
            ids.PasswortÄndern(anna, "sonne");
            ids.BenutzerLogin("anna", "sonne", out status);
            Assert.Equal(2, status);
            ids.BenutzerLogout(idAnna);
            ids.BenutzerDeaktivieren(idBernd);
            ids.BenutzerLöschen(idCarla, DateTime.Now);
            Assert.True(ids.DBUpdate());

            InitDataSet neu = ÖffneBenutzer(datei);
            Benutzer gespeichert = neu.BenutzerSuchen(idAnna);
            Assert.Equal("Nordlicht GmbH", gespeichert.BenutzerFirma);
            Assert.Equal("sonne", gespeichert.BenutzerPasswort);
            Assert.False(gespeichert.BenutzerLogin);
            // Logout must leave a stored logout time, so BenutzerLastLogout is no longer
            // default(DateTime).
            Assert.NotEqual(default(DateTime), gespeichert.BenutzerLastLogout);
            Assert.False(neu.BenutzerSuchen(idBernd).BenutzerAktiv);
            // Deleting carla leaves anna and bernd in DataAll, and the direct query confirms her
            // row is gone from the file.
            Assert.Equal(2, neu.DataAll.Length);
            Assert.Equal(0L, TestHilfe.Abfrage(datei, "SELECT COUNT(*) FROM tblBenutzerkonten WHERE id_Benutzer = " + idCarla));
        }

        [Fact]
        public void LoginPasswortÄndernUndPasswortresetAlleinBleibenNachDBUpdate()
        {
            string datei = NeueDatenbank();
            bool duplikat;
            Int32 status;
            // Each step below gets its own fresh InitDataSet and DBUpdate, so the login, the
            // password change and the reset must each persist without other pending changes.
            Int32 idAnna = ÖffneBenutzer(datei).BenutzerNeu(NeuerBenutzer("anna", "geheim"), out duplikat);

            InitDataSet ids = ÖffneBenutzer(datei);
            ids.BenutzerLogin("anna", "geheim", out status);
            Assert.True(ids.DBUpdate());
            Assert.True(ÖffneBenutzer(datei).BenutzerSuchen(idAnna).BenutzerLogin);

            ids = ÖffneBenutzer(datei);
            ids.PasswortÄndern(ids.BenutzerSuchen(idAnna), "sonne");
            Assert.True(ids.DBUpdate());
            Assert.Equal("sonne", ÖffneBenutzer(datei).BenutzerSuchen(idAnna).BenutzerPasswort);

            ids = ÖffneBenutzer(datei);
            ids.Passwortreset(ids.BenutzerSuchen(idAnna));
            Assert.True(ids.DBUpdate());
            // After Passwortreset the stored password equals the login name, here "anna".
            Assert.Equal("anna", ÖffneBenutzer(datei).BenutzerSuchen(idAnna).BenutzerPasswort);
        }

        [Fact]
        public void SucheÄhnlichkeiten_FindetGleichklingendeNamen()
        {
            InitDataSet ids = TestHilfe.Öffne(NeueDatenbank(), "Test");
            ids.SetTables("tblKontakte", "idKontakt");

            List<string> namen = new List<string>();
            // With the fixed seed, Meier and Mayer come back in that order for "Meyer", while
            // Schmidt and Müller do not.
            foreach (DataRow dr in ids.SucheÄhnlichkeiten("tblKontakte", 2, "Meyer"))
                namen.Add(dr["Name"].ToString());

            Assert.Equal(new string[] { "Meier", "Mayer" }, namen.ToArray());
            // SoundexGerman also gives Schmidt and Schmitt the same code.
            Assert.Equal(SoundEx.SoundexGerman("Schmidt"), SoundEx.SoundexGerman("Schmitt"));
        }

        [Fact]
        public void SetRelations_SucheJoinLiefertKindzeilenDesElternteils()
        {
            InitDataSet ids = TestHilfe.Öffne(NeueDatenbank(), "Test");
            ids.SetTables("tblFirmen", "idFirma");
            ids.SetTables("tblKontakte", "idKontakt");
            ids.SetRelations("FirmaKontakte", "tblFirmen", "idFirma", "tblKontakte", "idFirma");

            DataRow firma;
            DataRow[] kontakte = ids.SucheJoin("FirmaKontakte", "tblFirmen", "Firma='Südwind AG'", null, out firma);

            // Südwind AG is company 2, and its contacts come back as Mayer and Müller in that
            // order.
            Assert.Equal(2, firma["idFirma"]);
            Assert.Equal(new string[] { "Mayer", "Müller" }, Array.ConvertAll(kontakte, dr => dr["Name"].ToString()));
        }

        [Fact]
        public void MaxUndCount_LesenDieDatenbank()
        {
            string datei = NeueDatenbank();
            InitDataSet ids = TestHilfe.Öffne(datei, "Test");
            ids.SetTables("tblKontakte", "idKontakt");
            // The row is written straight into the file after opening, so Max 5000 and Count 5
            // show that both read the database rather than the rows loaded earlier.
            TestHilfe.Abfrage(datei, "INSERT INTO tblKontakte (idFirma, Name, Umsatz) VALUES (2, 'Schmitt', 5000)");

            Assert.Equal(5000L, Convert.ToInt64(ids.Max("tblKontakte", "Umsatz")));
            Assert.Equal(5, ids.Count("tblKontakte"));
        }

        [Fact]
        public void GroupByValueLiefertJedenWertDerSpalteEinmal()
        {
            InitDataSet ids = TestHilfe.Öffne(NeueDatenbank(), "Test");
            ids.SetTables("tblKontakte", "idKontakt");

            // The result is cast to DataTable. Umsatz > 1000 keeps Meier, Mayer and Müller and
            // drops Schmidt (800), so idFirma 1 and 2 each appear once.
            DataTable firmen = (DataTable)ids.GroupByValue("tblKontakte", "idFirma", "Umsatz > 1000");
            Assert.Equal(new object[] { 1, 2 }, Array.ConvertAll(firmen.Select(), dr => dr["idFirma"]));
        }
    }
}
