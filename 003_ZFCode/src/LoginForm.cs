/*
 * Checks a user name and password against tblBenutzer. On success it records the user in MainForm,
 * in the data set and in the saved settings, then sets DialogResult to OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Funktionen;
using Zeiterfassung.Properties;

namespace Zeiterfassung
{
	public partial class LoginForm : Form
	{
		private MainForm mainForm;
		private InitDataSet ids;

		public LoginForm(MainForm mainForm, InitDataSet ids)
		{
			InitializeComponent();
			this.mainForm = mainForm;
			this.ids = ids;
		}

		private void OK_Click(object sender, EventArgs e)
		{
			if (String.IsNullOrEmpty(Benutzername.Text.Trim()))
			{
				MessageBox.Show("Bitte geben Sie Ihren Benutzernamen ein", "Anmeldung", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				Benutzername.Focus();
				return;
			}
			// Doubling single quotes keeps an apostrophe in the name inside the quoted filter
			// value.
			DataRow[] dr = ids.SuchenIntern("tblBenutzer", "Benutzername='" + Benutzername.Text.Trim().Replace("'", "''") + "'", null);
			// Only the first matching row counts. ItemArray[4] is compared exactly, case and
			// spaces included, with the untrimmed password text.
			if (dr.Length == 0 || dr[0].ItemArray[4].ToString() != Passwort.Text)
			{
				MessageBox.Show("Benutzername oder Passwort ist falsch", "Anmeldung", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				Passwort.Focus();
				Passwort.SelectAll();
				return;
			}
			mainForm.statusUser.Text = dr[0].ItemArray[1].ToString() + " " + dr[0].ItemArray[2].ToString();
			// This must come before the getLastLoad call, which receives mainForm.user.
			mainForm.user = (int)dr[0].ItemArray[0];
			mainForm.lastLoad["tblBenutzer"] = ids.getLastLoad("tblBenutzer", mainForm.user);
			ids.BenutzerName = dr[0].ItemArray[3].ToString();
			Settings.Default.LastUser = ids.BenutzerName;
			Settings.Default.Save();
			DialogResult = DialogResult.OK;
		}
	}
}
