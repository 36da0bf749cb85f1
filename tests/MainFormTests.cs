using System;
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
            Assert.Empty(kunden.Items);
            tabs.SelectedIndex = 1;
            Application.DoEvents();
            Assert.Single(kunden.Items);

            kunden.SelectedIndex = 0;
            Assert.Equal("Muster GmbH", TestHilfe.Feld<TextBox>(form, "TbKundenFirma").Text);
            Assert.True(TestHilfe.Feld<Button>(form, "BtnKundenÄndern").Enabled);

            Button neu = TestHilfe.Feld<Button>(form, "BtnKundenSpeichern");
            Assert.Equal("Neu", neu.Text);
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
            kundeNeu.PerformClick();
            TestHilfe.Feld<TextBox>(form, "TbKundenFirma").Text = "Muster GmbH";
            kundeNeu.PerformClick();
            Assert.Equal("Muster GmbH", TestHilfe.Abfrage(db, "SELECT Firma FROM tblKunden WHERE idKunden = 1"));

            tabs.SelectedIndex = 2;
            TestHilfe.Feld<Button>(form, "BtnProjekteNeu").PerformClick();
            TestHilfe.Feld<TextBox>(form, "TBProjektName").Text = "Webseite";
            TestHilfe.Feld<TextBox>(form, "TBProjektPreise").Text = "60;80";
            TestHilfe.Feld<TextBox>(form, "TBProjektGesamtBudget").Text = "100";
            TestHilfe.Feld<TextBox>(form, "TBProjektWährung").Text = "EUR";
            TestHilfe.Feld<ComboBox>(form, "CbProjekteKunden").SelectedIndex = 0;
            TestHilfe.Rufe(form, "btnProjekteNeu_Click", null, System.EventArgs.Empty);
            Assert.Equal(1, Convert.ToInt32(TestHilfe.Abfrage(db, "SELECT idKunden FROM tblProjekte WHERE idProjekt = 1")));

            tabs.SelectedIndex = 0;
            TestHilfe.Feld<ComboBox>(form, "comboBoxProjekt").SelectedIndex = 0;
            TestHilfe.Feld<ComboBox>(form, "comboBoxStdSatz").SelectedIndex = 1;
            TestHilfe.Feld<Button>(form, "buttonStart").PerformClick();
            TestHilfe.Rufe(form, "Zeittimer_Tick", null, System.EventArgs.Empty);
            TestHilfe.Rufe(form, "Zeittimer_Tick", null, System.EventArgs.Empty);
            Assert.Equal("97,33", TestHilfe.Feld<Label>(form, "lblBudgetWegDat").Text);
            TestHilfe.Feld<Button>(form, "buttonStop").PerformClick();

            Assert.Equal("2|2.67|97.33|80", TestHilfe.Abfrage(db, "SELECT zeit || '|' || preis || '|' || Budget || '|' || Einheit FROM tblDaten WHERE idDaten = 1"));
            Funktionen.InitDataSet ids = TestHilfe.Feld<Funktionen.InitDataSet>(form, "ids");
            Assert.Equal(1, (int)ids.Suchen("tblKunden", "alle", null)[0][0]);
            Assert.Equal(1, (int)ids.Suchen("tblProjekte", "alle", null)[0][0]);
            Assert.Equal(1, (int)ids.Suchen("tblDaten", "alle", null)[0][0]);
            form.Close();
        }
    }
}
