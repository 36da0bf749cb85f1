/*
 * Tests InitDataSet against a fresh database file from TestHilfe. The cases are: inserts and
 * changes that land in the file with database-assigned ids, a failed insert returning -1 with a
 * message, compacting, emptying a table and resetting its counter, and picking up a change written
 * by another client. Öffne opens the file as user max and registers table and key-column pairs.
 * TestHilfe.Abfrage reads and writes the file directly, so results are checked outside
 * InitDataSet.
 */
using System;
using System.Collections;
using Funktionen;
using JRO;
using Xunit;

namespace Zeiterfassung.Tests
{
    public class DatenbankTests
    {
        /// <summary>
        /// tabellen holds pairs of table name and key column, e.g. "tblKunden", "idKunden", so its
        /// length must be even.
        /// </summary>
        static InitDataSet Öffne(string datei, params string[] tabellen)
        {
            InitDataSet ids = TestHilfe.Öffne(datei, "max");
            ids._Änderung = true;
            for (int i = 0; i < tabellen.Length; i += 2)
                ids.SetTables(tabellen[i], tabellen[i + 1]);
            return ids;
        }

        /// <summary>
        /// Inserts a customer with only Firma set and returns the id that Neu reports.
        /// </summary>
        static int NeuerKunde(InitDataSet ids, string firma)
        {
            Hashtable kunde = new Hashtable();
            kunde.Add("Firma", firma);
            return ids.Neu("tblKunden", kunde);
        }

        [Fact]
        public void NeuUndÄndernLandenInDerDateiMitDatenbankIds()
        {
            string datei = TestHilfe.NeueDatenbank(true);
            InitDataSet ids = Öffne(datei, "tblKunden", "idKunden", "tblProjekte", "idProjekt", "tblDaten", "idDaten");

            NeuerKunde(ids, "Nordlicht GmbH");
            int idKunde = NeuerKunde(ids, "Südwind AG");
            // The second customer in a fresh file gets id 2, and the direct query finds the row in
            // the file before any DBUpdate.
            Assert.Equal(2, idKunde);
            Assert.Equal("Südwind AG", TestHilfe.Abfrage(datei, "SELECT Firma FROM tblKunden WHERE idKunden = 2"));

            Hashtable projekt = new Hashtable();
            projekt.Add("Projekt", "Website");
            projekt.Add("idBenutzer", "1,");
            projekt.Add("Preise", "50;60");
            projekt.Add("Budget", 1200.5m);
            projekt.Add("Währung", "€");
            projekt.Add("privat", true);
            projekt.Add("idKunden", idKunde);
            int idProjekt = ids.Neu("tblProjekte", projekt);
            // The project stores the customer's id in idKunden, and Suchen by name returns the
            // same id that Neu reported.
            Assert.Equal(1, idProjekt);
            Assert.Equal(idProjekt, (int)ids.Suchen("tblProjekte", "Projekt='Website'", null)[0].ItemArray[0]);

            Hashtable daten = new Hashtable();
            daten.Add("idBenutzer", 1);
            daten.Add("idProjekt", idProjekt);
            // start and ende are passed as short time strings and Datum as a short date string.
            // After reopening, start reads back as a DateTime at 15:20 and Datum as 10 December
            // 2026.
            daten.Add("start", new DateTime(2026, 12, 10, 15, 20, 0).ToShortTimeString());
            daten.Add("ende", new DateTime(2026, 12, 10, 16, 5, 0).ToShortTimeString());
            daten.Add("zeit", 45);
            daten.Add("preis", 37.5m);
            daten.Add("Datum", new DateTime(2026, 12, 10).ToShortDateString());
            daten.Add("Status", "Entwurf");
            daten.Add("Einheit", 50m);
            daten.Add("Budget", 1163m);
            daten.Add("eigBudget", 0m);
            int idDaten = ids.Neu("tblDaten", daten);
            Assert.Equal(1, idDaten);

            Hashtable änderung = new Hashtable();
            änderung.Add("Budget", 999.99m);
            änderung.Add("privat", false);
            // Ändern takes the table, the row id and only the columns to change; the checks on the
            // file that follow need DBUpdate to return true.
            ids.Ändern("tblProjekte", idProjekt, änderung);
            änderung = new Hashtable();
            änderung.Add("Status", "fertig");
            ids.Ändern("tblDaten", idDaten, änderung);
            Assert.True(ids.DBUpdate());

            // Budget is compared in cents, so 999.99 must come back as 99999 after rounding.
            Assert.Equal(99999L, TestHilfe.Abfrage(datei, "SELECT CAST(round(Budget * 100) AS INTEGER) FROM tblProjekte"));
            Assert.Equal("2026-12-10 fertig", TestHilfe.Abfrage(datei, "SELECT date(Datum) || ' ' || Status FROM tblDaten"));

            // A second InitDataSet reads the file anew. The test expects ItemArray in table column
            // order, e.g. p[5] Budget, p[8] privat, p[9] idKunden.
            InitDataSet neu = Öffne(datei, "tblProjekte", "idProjekt", "tblDaten", "idDaten");
            object[] p = neu.Suchen("tblProjekte", "alle", null)[0].ItemArray;
            Assert.Equal(idProjekt, (int)p[0]);
            Assert.Equal(999.99m, (decimal)p[5]);
            Assert.Equal("€", p[6]);
            Assert.False((bool)p[8]);
            Assert.Equal(idKunde, (int)p[9]);
            object[] d = neu.Suchen("tblDaten", "alle", null)[0].ItemArray;
            Assert.Equal(new TimeSpan(15, 20, 0), ((DateTime)d[3]).TimeOfDay);
            Assert.Equal(45, (int)d[5]);
            Assert.Equal(37.5m, (decimal)d[6]);
            Assert.Equal(new DateTime(2026, 12, 10), (DateTime)d[7]);
        }

        [Fact]
        public void FehlgeschlagenesNeuLiefertKeineId()
        {
            string datei = TestHilfe.NeueDatenbank(true);
            // The CHECK constraint rejects an empty Name, so the second insert fails inside the
            // database.
            TestHilfe.Abfrage(datei, "CREATE TABLE tblPflicht (idPflicht INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT CHECK (Name <> ''), LastChange INT)");
            InitDataSet ids = Öffne(datei, "tblPflicht", "idPflicht");
            Hashtable zeile = new Hashtable();
            zeile.Add("Name", "Meier");
            Assert.Equal(1, ids.Neu("tblPflicht", zeile));

            zeile["Name"] = "";
            int id = 0;
            // The message shown for the failure starts with the table name, and Neu returns -1
            // instead of an id.
            Assert.StartsWith("tblPflicht: ", TestHilfe.Meldung(() => id = ids.Neu("tblPflicht", zeile)));
            Assert.Equal(-1, id);
        }

        [Fact]
        public void KomprimierenLeerenUndAutowertZurücksetzen()
        {
            string datei = TestHilfe.NeueDatenbank(true);
            InitDataSet ids = Öffne(datei, "tblKunden", "idKunden");
            NeuerKunde(ids, "Nordlicht GmbH");
            NeuerKunde(ids, "Südwind AG");

            string kopie = datei + ".kompakt";
            // The copy at the second Data Source must contain both customers.
            new JetEngine().CompactDatabase("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + datei + " ;", "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + kopie + " ;");
            Assert.Equal(2L, TestHilfe.Abfrage(kopie, "SELECT COUNT(*) FROM tblKunden"));

            // LeereTabelleADO empties the table in the file itself. After ResetAutowert, the next
            // insert gets id 1 again instead of 3.
            ids.LeereTabelleADO("tblKunden");
            Assert.Equal(0L, TestHilfe.Abfrage(datei, "SELECT COUNT(*) FROM tblKunden"));
            ids.ResetAutowert("tblKunden");
            Assert.Equal(1, NeuerKunde(ids, "Westwind KG"));
        }

        [Fact]
        public void ErsteÄnderungEinesAnderenClientsWirdGeladen()
        {
            string datei = TestHilfe.NeueDatenbank(true);
            // One tblChange entry per table at timestamp 0, and a customer with LastChange 5, all
            // present before this client opens the file.
            TestHilfe.Abfrage(datei, "INSERT INTO tblChange (Tabelle, Zeitstempel, IPAdresse, Name, Löschen) VALUES ('tblKunden', 0, 'system', 'system', 0), ('tblDaten', 0, 'system', 'system', 0);"
                + "INSERT INTO tblKunden (Firma, LastChange) VALUES ('Nordlicht GmbH', 5);");
            InitDataSet ids = Öffne(datei, "tblKunden", "idKunden");
            // The value from getLastLoad is kept and later passed to prüfeKonflikte.
            int geladen = ids.getLastLoad("tblKunden", 1);

            // Plays the other client: the customer and tblChange get timestamp 6 with a different
            // address and name.
            TestHilfe.Abfrage(datei, "UPDATE tblKunden SET Firma = 'Nordlicht AG', LastChange = 6 WHERE idKunden = 1;"
                + "UPDATE tblChange SET Zeitstempel = 6, IPAdresse = 'kollege-pc', Name = 'kollege';");
            System.Threading.Thread.Sleep(1000);

            object firma = null;
            // Suchen must show no message and return the other client's Firma; prüfeKonflikte then
            // has to report 1.
            Assert.Null(TestHilfe.Meldung(() => firma = ids.Suchen("tblKunden", "idKunden=1", null)[0]["Firma"]));
            Assert.Equal("Nordlicht AG", firma);
            Assert.Equal(1, ids.prüfeKonflikte("tblKunden", geladen, 1, true));
        }
    }
}
