/*
 * Tests the login dialog, the about box, customer preselection in project details, spreadsheet
 * export and the tray icon animation, each against a fresh database and a freshly shown main form.
 * Every test builds its state through TestHilfe, which reaches into private fields and handlers by
 * reflection. Modal message boxes block PerformClick, so a forms timer on the UI thread finds and
 * closes them while the dialog's message loop runs.
 */
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Funktionen;
using Xunit;

namespace Zeiterfassung.Tests
{
	public class KlassenTests
	{
		[Fact]
		public void LoginWeistFalschesPasswortAbUndMeldetMitRichtigemAn()
		{
			MainForm form = TestHilfe.StarteMainForm(TestHilfe.NeueDatenbank(true));
			// Puts the form into the logged-out state, so the later check can tell whether the
			// failed attempt set a user.
			form.user = -1;
			LoginForm login = new LoginForm(form, TestHilfe.Feld<InitDataSet>(form, "ids"));
			login.Show();
			TestHilfe.Feld<TextBox>(login, "Benutzername").Text = "max";
			TestHilfe.Feld<TextBox>(login, "Passwort").Text = "falsch";
			string meldung = null;
			// A forms timer ticks on the UI thread, so it still fires while the modal box opened
			// by the OK click runs its own message loop.
			Timer schliesser = new Timer { Interval = 200 };
			schliesser.Tick += delegate
			{
				// The login form is excluded so that only the message box raised by the failed
				// attempt is caught.
				Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f != login);
				if (box != null) { meldung = box.Text; box.Close(); }
			};
			schliesser.Start();
			TestHilfe.Feld<Button>(login, "OK").PerformClick();
			schliesser.Stop();
			Assert.Equal("Anmeldung", meldung);
			Assert.Equal(-1, form.user);
			// A wrong password leaves the dialog open for another attempt instead of closing it.
			Assert.True(login.Visible);

			TestHilfe.Feld<TextBox>(login, "Passwort").Text = "geheim";
			TestHilfe.Feld<Button>(login, "OK").PerformClick();
			Assert.Equal(DialogResult.OK, login.DialogResult);
			// The seeded user is the only row in a fresh tblBenutzer, so the tests expect id 1.
			Assert.Equal(1, form.user);
			Assert.Equal("Max Muster", form.statusUser.Text);
			Assert.Equal("max", Properties.Settings.Default.LastUser);
			login.Close();
			form.Close();
		}

		[Fact]
		public void AboutBoxZeigtProduktname()
		{
			MainForm form = TestHilfe.StarteMainForm(TestHilfe.NeueDatenbank(true));
			// Both handler arguments are passed, so Rufe matches the two-parameter click handler.
			TestHilfe.Rufe(form, "statusInfo_Click", null, System.EventArgs.Empty);
			AboutBox about = Application.OpenForms.OfType<AboutBox>().Single();
			Assert.StartsWith("Zeiterfassung", TestHilfe.Feld<Label>(about, "labelProductName").Text);
			TestHilfe.Feld<Button>(about, "okButton").PerformClick();
			Assert.Empty(Application.OpenForms.OfType<AboutBox>());
			form.Close();
		}

		[Fact]
		public void ProjektdetailsZeigenKundenAusgewaehlt()
		{
			string db = TestHilfe.NeueDatenbank(true);
			TestHilfe.Abfrage(db, "INSERT INTO tblKunden (Firma, Ansprechpartner) VALUES ('Alpha GmbH', 'Frau Alt');"
				+ "INSERT INTO tblKunden (Firma, Ansprechpartner) VALUES ('Beta AG', 'Herr Bert');"
				+ "INSERT INTO tblProjekte (Projekt, idBenutzer, Preise, Bemerkung, Budget, Währung, LastChange, privat, idKunden) VALUES ('Website', '1,', '60', '', 0, '€', 0, 0, 2);");
			MainForm form = TestHilfe.StarteMainForm(db);
			TestHilfe.Rufe(form, "ShowProjekte");
			// Loads the project inserted above, which is id 1 in the fresh table and points at
			// customer 2.
			TestHilfe.Rufe(form, "ladeProjektdetails", 1);
			ListboxBenutzer kunde = (ListboxBenutzer)TestHilfe.Feld<ComboBox>(form, "CbProjekteKunden").SelectedItem;
			Assert.Equal(2, kunde.ID);
			// The combo item shows firm and contact person joined by " - ".
			Assert.Equal("Beta AG - Herr Bert", kunde.ToString());
			form.Close();
		}

		[Fact]
		public void ExportSchreibtSpreadsheetMitZeilen()
		{
			MainForm form = TestHilfe.StarteMainForm(TestHilfe.NeueDatenbank(true));
			DataGridView dgv = TestHilfe.Feld<DataGridView>(form, "DGVStatistik");
			dgv.Rows.Add(Enumerable.Range(0, dgv.Columns.Count).Select(i => (object)("a" + i)).ToArray());
			dgv.Rows.Add(Enumerable.Range(0, dgv.Columns.Count).Select(i => (object)("b" + i)).ToArray());
			// Hiding the first column tests that the export skips it: header and data cells then
			// start at column 1, so the first data cell is "a1", not "a0".
			dgv.Columns[0].Visible = false;
			string datei = Path.Combine(Path.GetTempPath(), "zfexport-" + System.Guid.NewGuid().ToString("N") + ".xls");
			TestHilfe.Feld<SaveFileDialog>(form, "saveFileDialog1").FileName = datei;
			TestHilfe.Rufe(form, "saveFileDialog1_FileOk", null, new CancelEventArgs());

			XmlDocument doc = new XmlDocument();
			doc.Load(datei);
			XmlNamespaceManager nsm = new XmlNamespaceManager(doc.NameTable);
			nsm.AddNamespace("ss", "urn:schemas-microsoft-com:office:spreadsheet");
			XmlNodeList zeilen = doc.SelectNodes("/ss:Workbook/ss:Worksheet/ss:Table/ss:Row", nsm);
			// One header row plus the two added rows.
			Assert.Equal(3, zeilen.Count);
			Assert.Equal(dgv.Columns[1].HeaderText, zeilen[0].SelectSingleNode("ss:Cell/ss:Data", nsm).InnerText);
			Assert.Equal(dgv.Columns.Count - 1, zeilen[1].SelectNodes("ss:Cell", nsm).Count);
			Assert.Equal("a1", zeilen[1].SelectSingleNode("ss:Cell/ss:Data", nsm).InnerText);
			Assert.Equal("b1", zeilen[2].SelectSingleNode("ss:Cell/ss:Data", nsm).InnerText);
			form.Close();
		}

		[Fact]
		public void TrayIconWechseltBeimNotifyTimer()
		{
			MainForm form = TestHilfe.StarteMainForm(TestHilfe.NeueDatenbank(true));
			NotifyIcon tray = TestHilfe.Feld<NotifyIcon>(form, "notifyIcon1");
			TestHilfe.Rufe(form, "notifyTimer_Tick", null, System.EventArgs.Empty);
			Icon erstes = tray.Icon;
			TestHilfe.Rufe(form, "notifyTimer_Tick", null, System.EventArgs.Empty);
			// Two ticks must leave a different Icon instance on the tray, so each tick swaps the
			// icon.
			Assert.NotSame(erstes, tray.Icon);
			Assert.Equal(new Size(16, 16), tray.Icon.Size);
			form.Close();
		}
	}
}
