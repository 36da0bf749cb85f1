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
        public void TimerUndProjektlistenSindSoEingestelltWieDerCodeSieBraucht()
        {
            MainForm form = TestHilfe.StarteMainForm(TestHilfe.NeueDatenbank(true));
            Assert.Equal(60000, TestHilfe.Feld<Timer>(form, "Zeittimer").Interval);
            Assert.False(TestHilfe.Feld<Timer>(form, "Zeittimer").Enabled);
            Assert.True(TestHilfe.Feld<Timer>(form, "UhrTimer").Enabled);
            Assert.False(TestHilfe.Feld<Button>(form, "buttonStop").Enabled);
            foreach (string name in new[] { "DGValleProjekte", "DGVmeineProjekte" })
            {
                DataGridView grid = TestHilfe.Feld<DataGridView>(form, name);
                Assert.Equal(4, grid.Columns.Count);
                Assert.Equal(DataGridViewSelectionMode.FullRowSelect, grid.SelectionMode);
                Assert.False(grid.MultiSelect);
                Assert.False(grid.AllowUserToAddRows);
            }
            form.Close();
        }
    }
}
