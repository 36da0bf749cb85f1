/*
 * Drives the main form through its controls, or by invoking private handlers, against a fresh
 * SQLite file per test, then checks both the controls and the rows in the file. The tests cover
 * tab order and lazily loaded customers, creating customers, projects and timed entries, resuming
 * a timing interrupted by closing the form, user maintenance and project budget checks. Conflict
 * tests change rows and tblChange behind the form's back, then edit through the form. Message
 * boxes are read and closed through TestHilfe.Meldung.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Zeiterfassung.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void TabsStehenInDerReihenfolgeDerAuswahlUndKundenWerdenBeimWechselGeladen()
        {
            string db = TestHilfe.NeueDatenbank(true);
            TestHilfe.Abfrage(db, "INSERT INTO tblKunden (Firma, Ansprechpartner) VALUES ('Muster GmbH', 'Herr Meier')");
            MainForm form = TestHilfe.StarteMainForm(db);
            TabControl tabs = TestHilfe.Feld<TabControl>(form, "tabControl1");
            Assert.Equal(new[] { "tabZeiterfassung", "tabKunden", "tabProjekte", "tabBenutzer", "tabStatistik", "tabLogout" },
                tabs.TabPages.Cast<TabPage>().Select(t => t.Name).ToArray());

            ComboBox kunden = TestHilfe.Feld<ComboBox>(form, "cBKunden");
            // Customers are not loaded at startup; they appear only after switching to the
            // customer tab.
            Assert.Empty(kunden.Items);
            tabs.SelectedIndex = 1;
            // Lets the tab change handler that loads the customer list run before the count is
            // checked.
            Application.DoEvents();
            Assert.Single(kunden.Items);

            kunden.SelectedIndex = 0;
            Assert.Equal("Muster GmbH", TestHilfe.Feld<TextBox>(form, "TbKundenFirma").Text);
            Assert.True(TestHilfe.Feld<Button>(form, "BtnKundenÄndern").Enabled);

            Button neu = TestHilfe.Feld<Button>(form, "BtnKundenSpeichern");
            Assert.Equal("Neu", neu.Text);
            // The button doubles as "Neu" and "Speichern": the first click enters new-record mode
            // and clears the fields, and a later click saves.
            neu.PerformClick();
            Assert.Equal("Speichern", neu.Text);
            Assert.Equal(string.Empty, TestHilfe.Feld<TextBox>(form, "TbKundenFirma").Text);
            form.Close();
        }

        [Fact]
        public void KundeProjektUndErfassteZeitLandenMitDatenbankIdsInDerDatei()
        {
            string db = TestHilfe.NeueDatenbank(true);
            MainForm form = TestHilfe.StarteMainForm(db);
            TabControl tabs = TestHilfe.Feld<TabControl>(form, "tabControl1");
            tabs.SelectedIndex = 1;
            Button kundeNeu = TestHilfe.Feld<Button>(form, "BtnKundenSpeichern");
            // First click switches to new mode, the second click saves the entered firm.
            kundeNeu.PerformClick();
            TestHilfe.Feld<TextBox>(form, "TbKundenFirma").Text = "Muster GmbH";
            kundeNeu.PerformClick();
            Assert.Equal("Muster GmbH", TestHilfe.Abfrage(db, "SELECT Firma FROM tblKunden WHERE idKunden = 1"));

            tabs.SelectedIndex = 2;
            TestHilfe.Feld<Button>(form, "BtnProjekteNeu").PerformClick();
            TestHilfe.Feld<TextBox>(form, "TBProjektName").Text = "Webseite";
            // A project keeps a semicolon-separated list of rates; the time tab's rate combo
            // offers them, so index 1 below picks 80.
            TestHilfe.Feld<TextBox>(form, "TBProjektPreise").Text = "60;80";
            TestHilfe.Feld<TextBox>(form, "TBProjektGesamtBudget").Text = "100";
            TestHilfe.Feld<TextBox>(form, "TBProjektWährung").Text = "EUR";
            TestHilfe.Feld<ComboBox>(form, "CbProjekteKunden").SelectedIndex = 0;
            // The new-mode handler is invoked directly for the save step.
            TestHilfe.Rufe(form, "btnProjekteNeu_Click", null, System.EventArgs.Empty);
            Assert.Equal(1, Convert.ToInt32(TestHilfe.Abfrage(db, "SELECT idKunden FROM tblProjekte WHERE idProjekt = 1")));

            tabs.SelectedIndex = 0;
            TestHilfe.Feld<ComboBox>(form, "comboBoxProjekt").SelectedIndex = 0;
            TestHilfe.Feld<ComboBox>(form, "comboBoxStdSatz").SelectedIndex = 1;
            TestHilfe.Feld<Button>(form, "buttonStart").PerformClick();
            TestHilfe.Rufe(form, "Zeittimer_Tick", null, System.EventArgs.Empty);
            TestHilfe.Rufe(form, "Zeittimer_Tick", null, System.EventArgs.Empty);
            // Values consistent with the checks: two ticks give zeit 2, and 2 × 80 / 60 rounded is
            // 2.67, so the remaining budget shown is 100 − 2.67 = 97.33.
            Assert.Equal("97,33", TestHilfe.Feld<Label>(form, "lblBudgetWegDat").Text);
            TestHilfe.Feld<Button>(form, "buttonStop").PerformClick();

            // The stored row holds time, price, remaining budget and the rate used as Einheit.
            Assert.Equal("2|2.67|97.33|80", TestHilfe.Abfrage(db, "SELECT zeit || '|' || preis || '|' || Budget || '|' || Einheit FROM tblDaten WHERE idDaten = 1"));
            Funktionen.InitDataSet ids = TestHilfe.Feld<Funktionen.InitDataSet>(form, "ids");
            // The in-memory data set must hold the ids the database assigned, here 1 for each new
            // row.
            Assert.Equal(1, (int)ids.Suchen("tblKunden", "alle", null)[0][0]);
            Assert.Equal(1, (int)ids.Suchen("tblProjekte", "alle", null)[0][0]);
            Assert.Equal(1, (int)ids.Suchen("tblDaten", "alle", null)[0][0]);
            form.Close();
        }

        [Fact]
        public void UnterbrocheneZeiterfassungLandetBeimNächstenStartInDerDatei()
        {
            string db = TestHilfe.NeueDatenbank(true);
            // idKunden −1 is used for a project with no customer.
            TestHilfe.Abfrage(db, "INSERT INTO tblProjekte (Projekt, idBenutzer, Preise, Bemerkung, Budget, Währung, LastChange, privat, idKunden) VALUES ('Webseite', '1,', '60', '', 0, 'EUR', 0, 0, -1)");
            MainForm form = TestHilfe.StarteMainForm(db);
            string zfxml = Path.Combine(TestHilfe.Feld<string>(form, "userpfad"), "zf.xml");
            TestHilfe.Feld<ComboBox>(form, "comboBoxProjekt").SelectedIndex = 0;
            TestHilfe.Feld<ComboBox>(form, "comboBoxStdSatz").SelectedIndex = 0;
            TestHilfe.Feld<TextBox>(form, "textBoxBemerkung").Text = "Entwurf";
            TestHilfe.Feld<Button>(form, "buttonStart").PerformClick();
            TestHilfe.Rufe(form, "Zeittimer_Tick", null, System.EventArgs.Empty);
            // Closing while the timing runs writes it to zf.xml in the user folder instead of
            // tblDaten, as the next two asserts check.
            form.Close();
            Assert.True(File.Exists(zfxml));
            Assert.Equal(0L, TestHilfe.Abfrage(db, "SELECT COUNT(*) FROM tblDaten"));

            // Starting the form again is enough to import the saved timing into tblDaten and
            // remove the file.
            TestHilfe.StarteMainForm(db).Close();
            // One tick at rate 60 gives zeit 1 and price 1, with the remark stored in Status.
            Assert.Equal("1|1|60|1|Entwurf", TestHilfe.Abfrage(db, "SELECT zeit || '|' || preis || '|' || Einheit || '|' || idProjekt || '|' || Status FROM tblDaten"));
            Assert.False(File.Exists(zfxml));
        }

        [Fact]
        public void BenutzerSeitePrüftPasswortUndNamenUndÄndertUndLöscht()
        {
            string db = TestHilfe.NeueDatenbank(true);
            MainForm form = TestHilfe.StarteMainForm(db);
            TestHilfe.Feld<TabControl>(form, "tabControl1").SelectedIndex = 3;
            Button neu = TestHilfe.Feld<Button>(form, "BtnKonfigUserNeu");
            ListBox liste = TestHilfe.Feld<ListBox>(form, "LBUser");
            neu.PerformClick();
            Assert.Equal("Speichern", neu.Text);
            TestHilfe.Feld<TextBox>(form, "TbKonfigUserVorname").Text = "Erika";
            TestHilfe.Feld<TextBox>(form, "TbKonfigUserNachname").Text = "Beispiel";
            TestHilfe.Feld<TextBox>(form, "TbKonfigUserBenutzername").Text = "erika";
            TestHilfe.Feld<TextBox>(form, "TbKonfigUserPW1").Text = "sonne";
            TestHilfe.Feld<TextBox>(form, "TbKonfigUserPW2").Text = "mond";
            // The Leave handler is invoked by hand because setting Text moves no focus; it runs
            // the user name check the save relies on.
            TestHilfe.Rufe(form, "TbKonfigUserBenutzername_Leave", null, System.EventArgs.Empty);
            // Mismatched passwords are rejected and only the seeded user remains in the table.
            Assert.StartsWith("Die Passwortwiederholung stimmt nicht", TestHilfe.Meldung(neu.PerformClick));
            Assert.Equal(1L, TestHilfe.Abfrage(db, "SELECT COUNT(*) FROM tblBenutzer"));

            TestHilfe.Feld<TextBox>(form, "TbKonfigUserPW2").Text = "sonne";
            neu.PerformClick();
            // The password is stored as typed.
            Assert.Equal("sonne", TestHilfe.Abfrage(db, "SELECT Passwort FROM tblBenutzer WHERE Benutzername = 'erika'"));
            Assert.Equal(2, liste.Items.Count);

            neu.PerformClick();
            TestHilfe.Feld<TextBox>(form, "TbKonfigUserBenutzername").Text = "erika";
            TestHilfe.Rufe(form, "TbKonfigUserBenutzername_Leave", null, System.EventArgs.Empty);
            // A second user with the same user name is refused.
            Assert.Equal("Dieser Benutzername ist bereits vergeben", TestHilfe.Meldung(neu.PerformClick));
            Assert.Equal(2L, TestHilfe.Abfrage(db, "SELECT COUNT(*) FROM tblBenutzer"));

            // Selecting a list entry loads that user into the fields; BtnKonfigUser then saves the
            // edited name.
            liste.SelectedItem = liste.Items.Cast<ListboxBenutzer>().Single(b => b._benutzername == "erika");
            TestHilfe.Feld<TextBox>(form, "TbKonfigUserNachname").Text = "Muster";
            TestHilfe.Feld<Button>(form, "BtnKonfigUser").PerformClick();
            Assert.Equal("Muster", TestHilfe.Abfrage(db, "SELECT Nachname FROM tblBenutzer WHERE Benutzername = 'erika'"));

            liste.SelectedItem = liste.Items.Cast<ListboxBenutzer>().Single(b => b._benutzername == "erika");
            TestHilfe.Feld<Button>(form, "BtnKonfigUserLöschen").PerformClick();
            Assert.Equal(0L, TestHilfe.Abfrage(db, "SELECT COUNT(*) FROM tblBenutzer WHERE Benutzername = 'erika'"));
            // Deleting removes the entry from the list as well as from the table.
            Assert.Single(liste.Items);
            form.Close();
        }

        [Fact]
        public void ProjektÄndernPrüftEigenesBudgetUndVerschiebtBudgetDerZeiten()
        {
            string db = TestHilfe.NeueDatenbank(true);
            TestHilfe.Abfrage(db, "INSERT INTO tblProjekte (Projekt, idBenutzer, Preise, Bemerkung, Budget, Währung, LastChange, privat, idKunden) VALUES ('Webseite', '1,', '60', '', 100, 'EUR', 0, 0, -1);"
                + "INSERT INTO tblDaten (idBenutzer, idProjekt, zeit, preis, Einheit, Budget, eigBudget) VALUES (1, 1, 2, 2, 60, 98, 0);");
            MainForm form = TestHilfe.StarteMainForm(db);
            TestHilfe.Feld<TabControl>(form, "tabControl1").SelectedIndex = 2;
            TestHilfe.Rufe(form, "ladeProjektdetails", 1);
            Button ändern = TestHilfe.Feld<Button>(form, "BtnProjekteÄndern");
            TestHilfe.Feld<TextBox>(form, "TBProjektGesamtBudget").Text = "150";
            TestHilfe.Feld<TextBox>(form, "TBProjektmeinBudget").Text = "200";
            // An own budget above the total budget is refused before anything is written.
            Assert.StartsWith("Das eigene Budget kann nicht größer sein", TestHilfe.Meldung(ändern.PerformClick));
            Assert.Equal("100|98", TestHilfe.Abfrage(db, "SELECT p.Budget || '|' || d.Budget FROM tblProjekte p, tblDaten d"));

            TestHilfe.Feld<TextBox>(form, "TBProjektGesamtBudget").Text = "150 Euro";
            TestHilfe.Feld<TextBox>(form, "TBProjektmeinBudget").Text = "50";
            // Amounts must parse as numbers; text such as "150 Euro" or "fünfzig" is refused.
            Assert.StartsWith("Das Gesamtbudget muss ein Betrag sein", TestHilfe.Meldung(ändern.PerformClick));
            TestHilfe.Feld<TextBox>(form, "TBProjektGesamtBudget").Text = "150";
            TestHilfe.Feld<TextBox>(form, "TBProjektmeinBudget").Text = "fünfzig";
            Assert.StartsWith("Das eigene Budget muss ein Betrag sein", TestHilfe.Meldung(ändern.PerformClick));
            Assert.Equal("100|98", TestHilfe.Abfrage(db, "SELECT p.Budget || '|' || d.Budget FROM tblProjekte p, tblDaten d"));

            TestHilfe.Feld<TextBox>(form, "TBProjektmeinBudget").Text = "50";
            ändern.PerformClick();
            // Raising the total budget by 50 moves the remaining budget stored on the time entry
            // by the same 50, from 98 to 148.
            Assert.Equal("150|148", TestHilfe.Abfrage(db, "SELECT p.Budget || '|' || d.Budget FROM tblProjekte p, tblDaten d"));
            form.Close();
        }

        [Fact]
        public void ProjektÄndernMeldetFremdeÄnderungDesEigenenBudgets()
        {
            string db = TestHilfe.NeueDatenbank(true);
            TestHilfe.Abfrage(db, "INSERT INTO tblProjekte (Projekt, idBenutzer, Preise, Bemerkung, Budget, Währung, LastChange, privat, idKunden) VALUES ('Webseite', '1,', '60', '', 100, 'EUR', 5, 0, -1);"
                + "INSERT INTO tblUserdaten (idBenutzer, idProjekt, eigenesBudget, LastChange) VALUES (1, 1, 50, 1);");
            MainForm form = TestHilfe.StarteMainForm(db);
            TestHilfe.Feld<TabControl>(form, "tabControl1").SelectedIndex = 2;
            TestHilfe.Rufe(form, "ladeProjektdetails", 1);

            // Simulates another workstation: the user data row changes and its tblChange entry
            // gets a newer timestamp from a different address and name.
            TestHilfe.Abfrage(db, "UPDATE tblUserdaten SET eigenesBudget = 70, LastChange = 2;"
                + "UPDATE tblChange SET Zeitstempel = Zeitstempel + 1, IPAdresse = 'kollege-pc', Name = 'kollege' WHERE Tabelle = 'tblUserdaten';");
            System.Threading.Thread.Sleep(1000);
            TestHilfe.Feld<TextBox>(form, "TBProjektmeinBudget").Text = "60";
            // The edit detects the outside change, shows a conflict message and does not overwrite
            // it, so eigenesBudget stays 70.
            Assert.StartsWith("An diesem Datensatz erfolgten", TestHilfe.Meldung(TestHilfe.Feld<Button>(form, "BtnProjekteÄndern").PerformClick));
            Assert.Equal(70L, Convert.ToInt64(TestHilfe.Abfrage(db, "SELECT eigenesBudget FROM tblUserdaten")));
            form.Close();
        }

        [Fact]
        public void NurEigeneProjekteStehenInDerAuswahlUndUnterMeinenProjekten()
        {
            string db = TestHilfe.NeueDatenbank(true);
            // User 1's project list is "1," and the other project's is "11,", which ends in "1,";
            // only a match on whole list entries keeps the second project out of the selection.
            TestHilfe.Abfrage(db, "INSERT INTO tblProjekte (Projekt, idBenutzer, Preise, Bemerkung, Budget, Währung, LastChange, privat, idKunden) VALUES ('Eigen', '1,', '60', '', 0, 'EUR', 0, 0, -1), ('Fremd', '11,', '60', '', 0, 'EUR', 0, 0, -1)");
            MainForm form = TestHilfe.StarteMainForm(db);
            Assert.Equal(new object[] { "Eigen" }, TestHilfe.Feld<ComboBox>(form, "comboBoxProjekt").Items.Cast<object>().ToArray());
            TestHilfe.Feld<TabControl>(form, "tabControl1").SelectedIndex = 2;
            // Cell 1 holds the project name; the "all projects" grid still lists both.
            Assert.Equal(new[] { "Eigen" }, TestHilfe.Feld<DataGridView>(form, "DGVmeineProjekte").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value.ToString()).ToArray());
            Assert.Equal(2, TestHilfe.Feld<DataGridView>(form, "DGValleProjekte").Rows.Count);
            form.Close();
        }

        [Fact]
        public void ProjektwechselSetztEigenesBudgetUndÜberstehtFremdeUmbenennung()
        {
            string db = TestHilfe.NeueDatenbank(true);
            TestHilfe.Abfrage(db, "INSERT INTO tblProjekte (Projekt, idBenutzer, Preise, Bemerkung, Budget, Währung, LastChange, privat, idKunden) VALUES ('Alpha', '1,', '60', '', 100, 'EUR', 0, 0, -1), ('Beta', '1,', '60', '', 0, 'EUR', 0, 0, -1);"
                + "INSERT INTO tblUserdaten (idBenutzer, idProjekt, eigenesBudget, LastChange) VALUES (1, 1, 50, 0);");
            MainForm form = TestHilfe.StarteMainForm(db);
            ComboBox projekte = TestHilfe.Feld<ComboBox>(form, "comboBoxProjekt");
            projekte.SelectedIndex = 0;
            // Alpha's own budget comes from tblUserdaten; Beta has no row there and shows zero.
            Assert.Equal("50,00", TestHilfe.Feld<Label>(form, "lbleigBudgetDat").Text);
            projekte.SelectedIndex = 1;
            Assert.Equal("0,00", TestHilfe.Feld<Label>(form, "lbleigBudgetDat").Text);

            // Renames Alpha from outside and records it in tblChange; reselecting Alpha afterwards
            // must not throw.
            TestHilfe.Abfrage(db, "UPDATE tblProjekte SET Projekt = 'Alpha neu', LastChange = 1 WHERE idProjekt = 1;"
                + "UPDATE tblChange SET Zeitstempel = 1, IPAdresse = 'kollege-pc', Name = 'kollege' WHERE Tabelle = 'tblProjekte';");
            System.Threading.Thread.Sleep(1000);
            projekte.SelectedIndex = 0;
            form.Close();
        }

        [Fact]
        public void AnmeldungNachFehlgeschlagenemAutologinLädtDieProjekte()
        {
            string db = TestHilfe.NeueDatenbank(true);
            TestHilfe.Abfrage(db, "INSERT INTO tblProjekte (Projekt, idBenutzer, Preise, Bemerkung, Budget, Währung, LastChange, privat, idKunden) VALUES ('Eigen', '1,', '60', '', 0, 'EUR', 0, 0, -1)");
            // StarteMainForm blocks while the login dialog is shown, so this timer fills in and
            // confirms the dialog from inside its message loop.
            Timer anmelder = new Timer { Interval = 200 };
            anmelder.Tick += delegate
            {
                LoginForm anmeldung = Application.OpenForms.OfType<LoginForm>().FirstOrDefault();
                if (anmeldung == null) return;
                // Stopped first so that later ticks do not submit the dialog again.
                anmelder.Stop();
                TestHilfe.Feld<TextBox>(anmeldung, "Benutzername").Text = "max";
                TestHilfe.Feld<TextBox>(anmeldung, "Passwort").Text = "geheim";
                TestHilfe.Rufe(anmeldung, "OK_Click", null, EventArgs.Empty);
            };
            anmelder.Start();
            // Autologin with an unknown last user fails, which opens the login dialog.
            MainForm form = TestHilfe.StarteMainForm(db, "niemand");
            Assert.Equal(1, form.user);
            // After the manual login, the project selection holds the user's one project.
            Assert.Single(TestHilfe.Feld<ComboBox>(form, "comboBoxProjekt").Items);
            form.Close();
        }
    }
}
