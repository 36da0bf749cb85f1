/*
 * Drives time tracking on the main form and the editing of projects and users. Choosing a project
 * reads its row, the user's own budget row and the lowest remaining budgets booked so far through
 * ids. It leaves the rate, currency, idProjektAktuell, budget, eigbudget and the overrun flags in
 * fields that Zeittimer_Tick uses on every tick. Grid clicks load a project into the detail
 * controls through ladeProjektdetails, and the save, delete, join and publish buttons then act on
 * idProjektAktuell. lastLoad keeps a value per table from ids.getLastLoad, which is passed to
 * ids.prüfeKonflikte before a user record is overwritten.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using Funktionen;

namespace Zeiterfassung
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// A running timer is stopped first so the minutes already counted are not charged at the
        /// new project's rate. StdSatz is reset to 0, so berechnen returns 0 until a rate is chosen
        /// from the rebuilt list.
        /// </summary>
        private void comboBoxProjekt_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Timer stoppen, wenn er läuft
            if (Zeittimer.Enabled) { stop_timer(); }
            // Steuerwerte rücksetzen 
            StdSatz = 0;
            comboBoxStdSatz.Items.Clear();
            textBoxBemerkung.Text = string.Empty;
            comboBoxStdSatz.Text = "Stundensatz wählen";
            
            // Projektdaten holen und Felder füllen
            string projektName = Convert.ToString(comboBoxProjekt.SelectedItem).Replace("'", "''");
            DataRow[] reihen = ids.Suchen("tblProjekte", "Projekt='" + projektName + "'", "Projekt ASC");
            if (reihen.Length > 0)
            {
                lastLoad["tblProjekte"] = ids.getLastLoad("tblProjekte", "Projekt='" + projektName + "'");
                // Column 3 holds the hourly rates separated by semicolons; "80; 95" becomes the
                // items "80" and "95" after Trim.
                String[] preise = reihen[0].ItemArray[3].ToString().Split(";".ToCharArray());
                foreach (string preis in preise)
                {
                    comboBoxStdSatz.Items.Add(preis.Trim());
                }
                decimal projektbudget = Convert.ToDecimal(reihen[0].ItemArray[5]);
                // The "N" format uses the current culture, so the label shows grouped digits and
                // two decimals.
                lblBudgetDat.Text = projektbudget.ToString("N");
                währung = reihen[0].ItemArray[6].ToString();
				idProjektAktuell = (int) reihen[0].ItemArray[0];
                textBoxBemProjekt.Text = reihen[0].ItemArray[4].ToString();
                statusAblauf.Text = "0 min - 0 " + währung;

                // Daten zum Kunden laden
                if ((int)reihen[0].ItemArray[9] > -1)
                {
                    DataRow[] kunden = ids.Suchen("tblKunden", "idKunden=" + (int)reihen[0].ItemArray[9], null);
                    if (kunden.Length > 0)
                    {
                        for (int i = 0; i < kunden.Length; i++)
                        {
                            lblKunde.Text = kunden[i].ItemArray[1].ToString();
                        }
                    }
                }
                else
                    lblKunde.Text = "kein Kunde zugewiesen";
            }

            // Daten des Benutzers für aktuelles Projekt holen und Felder füllen
            DataRow[] userdaten = ids.Suchen("tblUserdaten", "idBenutzer=" + user + "" + 
				"AND idProjekt=" + idProjektAktuell, null);
            // The personal budget defaults to 0 and its label to "0,00". Zeittimer_Tick compares
            // the label against that exact text to decide whether to count the personal budget
            // down.
            decimal eigenesProjektbudget = 0;
            lbleigBudgetDat.Text = "0,00";
            if (userdaten.Length > 0)
            {
                try
                {
                    // Column 3 of tblUserdaten is the user's own budget. The empty catch leaves 0
                    // when the value cannot be converted.
                    eigenesProjektbudget = Convert.ToDecimal(userdaten[0].ItemArray[3]);
                    lbleigBudgetDat.Text = eigenesProjektbudget.ToString("N");
                }
                catch  {}
            }

            // Every currency label shows the currency of the selected project.
            lblaktPreisWährung.Text = währung;
            lblRestBudgetWährung.Text = währung;
            lblResteigBudgetWährung.Text = währung;
            lblStundensatzWährung.Text = währung;
            lblbudgetwährung.Text = währung;
            lbleigbudgetwährung.Text = währung;
			// lastLoad is read again, this time by project id instead of by filter expression.
			if (reihen.Length > 0)
				lastLoad["tblProjekte"] = ids.getLastLoad("tblProjekte", (int)reihen[0].ItemArray[0]);

            // RestBudget ausrechnen und prüfen
            object minbudget = ids.MinValue("tblDaten", "Budget", "idProjekt=" + idProjektAktuell);
            // The lowest Budget value stored in tblDaten for this project is taken as the
            // remaining budget. When that minimum has no text, the full project budget from
            // lblBudgetDat is shown instead.
            if (!string.IsNullOrEmpty(minbudget.ToString()))
            {
                // A negative minimum means the budget is already overrun. Setting minusbudget to
                // true keeps Zeittimer_Tick from showing the overrun warning again.
                if (Convert.ToDecimal(minbudget) < 0)
                {
                    lblBudgetWegDat.ForeColor = Color.Red;
                    minusbudget = true;
                }
                else
                {
                    lblBudgetWegDat.ForeColor = Color.Black;
                    minusbudget = false;
                }
                lblBudgetWegDat.Text = Convert.ToDecimal(minbudget).ToString("N");
            }
            else
            {
                lblBudgetWegDat.ForeColor = Color.Black;
                lblBudgetWegDat.Text = lblBudgetDat.Text;
                minusbudget = false;
            }
            // budget is parsed back from the label text, so it holds the value rounded to two
            // decimals. Zeittimer_Tick subtracts the running cost from it.
            budget = Convert.ToDecimal(lblBudgetWegDat.Text);

            // eigenes Rest-Budget ausrechnen und prüfen
			object mineigbudget = ids.MinValue("tblDaten", "eigBudget", "idProjekt=" + 
				idProjektAktuell + " AND idBenutzer=" + user);
            // Same logic as the project budget, but the minimum is taken only over the current
            // user's rows, giving the personal remaining budget.
            if (!string.IsNullOrEmpty(mineigbudget.ToString()))
            {
                if (Convert.ToDecimal(mineigbudget) < 0)
                {
                    lbleigBudgetWegDat.ForeColor = Color.Red;
                    minuseigbudget = true;
                }
                else
                {
                    lbleigBudgetWegDat.ForeColor = Color.Black;
                    minuseigbudget = false;
                }
                
                lbleigBudgetWegDat.Text = Convert.ToDecimal(mineigbudget).ToString("N");
            }
            else
            {
                lbleigBudgetWegDat.ForeColor = Color.Black;
                lbleigBudgetWegDat.Text = lbleigBudgetDat.Text;
                minuseigbudget = false;
            }
            eigbudget = Convert.ToDecimal(lbleigBudgetWegDat.Text);
        }

        private void PBLogout_Click(object sender, EventArgs e)
        {
            // Only the user id is reset here; the controls are left as they are.
            user = -1;
        }

        private void speicherTimer_Tick(object sender, EventArgs e)
        {
            // On each tick of speicherTimer, FlushMemory is called.
            FlushMemory();
        }

		#region Projektdetails

		/// <summary>
		/// Speichert ein neues Projekt in die Datenbank
		/// Das Neue Projekt wird mit dem aktuellen User kurzgeschlossen
		/// </summary>
		private void btnProjekteNeu_Click(object sender, EventArgs e)
		{
			// The button has two states. The first click clears the detail controls and turns it
			// into a disabled "Speichern" button. A click in the "Speichern" state builds the
			// records and inserts them.
			if (BtnProjekteNeu.Text == "Neu")
			{
				LeereProjektdetails();
				BtnProjekteNeu.Text = "Speichern";
				BtnProjekteNeu.Enabled = false;
			}
			else
			{
				Hashtable projekt = new Hashtable();
				projekt.Add("Projekt", TBProjektName.Text);
				projekt.Add("Preise", TBProjektPreise.Text);
				decimal gesamtbudget = 0;
				// An empty budget field is allowed and stays 0. Text that does not parse as a
				// decimal aborts the save with a message.
				if (TBProjektGesamtBudget.Text.Trim() != "" && !decimal.TryParse(TBProjektGesamtBudget.Text, out gesamtbudget))
				{
					MessageBox.Show("Das Gesamtbudget muss ein Betrag sein.\r\nBitte korrigieren Sie die Eingabe!", "Budget ungültig", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
				try { gesamtbudget = Convert.ToDecimal(TBProjektGesamtBudget.Text);} catch {}
				projekt.Add("Budget", gesamtbudget);
				projekt.Add("Währung", TBProjektWährung.Text);
				projekt.Add("Bemerkung", TBProjektBemerkung.Text);
				if (rbProjektPrivat.Checked)
					projekt.Add("privat", true);
				else
					projekt.Add("privat", false);
				// Members are stored as a comma-terminated id list, for example "7,".
				// ladeProjektdetails splits on commas and skips the empty last element.
				projekt.Add("idBenutzer", user + ",");

                // Kundenzuweisung
                if(CbProjekteKunden.SelectedIndex > -1)
                    projekt.Add("idKunden",((ListboxBenutzer)CbProjekteKunden.SelectedItem).ID);
                else
                    projekt.Add("idKunden", -1);

				Hashtable userdaten = new Hashtable();
				decimal eigenesBudget = 0;
				// Same rule as the total budget: blank means 0, and non-numeric text aborts before
				// anything is written.
				if (TBProjektmeinBudget.Text.Trim() != "" && !decimal.TryParse(TBProjektmeinBudget.Text, out eigenesBudget))
				{
					MessageBox.Show("Das eigene Budget muss ein Betrag sein.\r\nBitte korrigieren Sie die Eingabe!", "Budget ungültig", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
				try { eigenesBudget = Convert.ToDecimal(TBProjektmeinBudget.Text);} catch {}
				userdaten.Add("eigenesBudget", eigenesBudget);
				userdaten.Add("idBenutzer", user);
				// The project is inserted before the user data because the id returned by ids.Neu
				// is needed as the foreign key in the tblUserdaten row.
				idProjektAktuell = ids.Neu("tblProjekte", projekt);
				userdaten.Add("idProjekt",idProjektAktuell);
				ids.Neu("tblUserdaten", userdaten);
				// The project lists are refreshed and the button goes back to its "Neu" state.
				ShowProjekte();
				Projektauswahl();
				BtnProjekteNeu.Text = "Neu";
				BtnProjekteNeu.Enabled = true;
			}
		}
		#endregion

		#region Trayicon und StartMenu
		private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			// Restores the window from the tray: the taskbar button returns, the tray icon is
			// hidden and the window is shown normally.
			ShowInTaskbar = true;
			notifyIcon1.Visible = false;
			WindowState = FormWindowState.Normal;
		}

		private void MainForm_Resize(object sender, EventArgs e)
		{
			// When minimized, the form leaves the taskbar and is reached through the tray icon,
			// whose context menu offers open, switch user and quit.
			if (WindowState == FormWindowState.Minimized)
			{
				notifyIcon1.ContextMenuStrip = contextMenuStrip1;
				ShowInTaskbar = false;
				WindowState = FormWindowState.Minimized;
				notifyIcon1.Visible = true;
			}
		}

		private void öffnenToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ShowInTaskbar = true;
			notifyIcon1.Visible = false;
			WindowState = FormWindowState.Normal;
		}

		private void beendenToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void benutzerWechselnToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Logout();
		}
		#endregion

		/// <summary>
		/// Redet merklich auf Pausen
		/// </summary>
		private void teatimer_Tick(object sender, EventArgs e)
		{
            // An invisible TopMost owner form makes the question appear in front of other
            // applications. The owner is disposed right after the dialog closes, and answering Yes
            // stops the time timer.
            Form topForm = new Form();
            topForm.TopMost = true;
            DialogResult res = MessageBox.Show(topForm, "Jetzt schwitze ich hier schon ganze " + Properties.Settings.Default.Pausenzeit.ToString() + " Minuten!\r\nEs ist Zeit für eine kurze Kaffeepause oder eine Entspannungsübung! Soll ich jetzt den Timer anhalten?\r\n\r\nTipp: Meditationen zum Entspannen zwischendurch finden Sie unter www.entspannung.example/medien.html", "Pause", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            topForm.Dispose();
			if(res == DialogResult.Yes)
			{
				stop_timer();
			}
		}

		/// <summary>
		/// Speichert Änderungen an den User- und Konfigurationsdaten im Form und in der Datenbank
		/// </summary>
		private void BtnKonfigUser_Click(object sender, EventArgs e)
		{
			// A username is required. The password is only changed when the first password field
			// is filled in and both entries match; otherwise the stored password is left alone.
			Hashtable update_benutzer = new Hashtable();

			if (String.IsNullOrEmpty(TbKonfigUserBenutzername.Text))
			{
				MessageBox.Show("Es wurde noch kein Benutzername eingegeben");
				TbKonfigUserBenutzername.Focus();
				return;
			}
			else
			{
				if(TbKonfigUserPW1.Text != "")
				{
					if(TbKonfigUserPW1.Text == TbKonfigUserPW2.Text)
					{
						update_benutzer.Add("Passwort",TbKonfigUserPW1.Text);
					}
					else
					{
						MessageBox.Show("Die Passwortwiederholung stimmt nicht mit dem eingegebenen Passwort überein!");
						TbKonfigUserPW2.Focus();
						return;
					}
				}

				update_benutzer.Add("Vorname",TbKonfigUserVorname.Text);
				update_benutzer.Add("Nachname",TbKonfigUserNachname.Text);
				update_benutzer.Add("Benutzername",TbKonfigUserBenutzername.Text);

                // prüfen, ob Änderung schon jemand vorgenommen hat
                konfliktstatus = ids.prüfeKonflikte("tblBenutzer", (int)lastLoad["tblBenutzer"], idBenutzer,meldung_status);
                if (konfliktstatus == 0 || konfliktstatus == 1)
                {
                    ids.Ändern("tblBenutzer", idBenutzer, update_benutzer);
                    ids.DBUpdate();
                    lastLoad["tblBenutzer"] = ids.getLastLoad("tblBenutzer", idBenutzer);

                    // prüfen, ob nach aktueller änderung weitere Änderungen vorgenommen worden sind
                    // wird nur einmal prüfen
                    if (konfliktstatus == 1)
                        meldung_status = true;
                    
                    // dann Kaffetimer speichern
                    try
                    {
                        // The break reminder is set in minutes and converted to milliseconds; 15
                        // gives 900000. Non-numeric text makes int.Parse throw, the empty catch
                        // swallows it, and the old setting is kept.
                        Properties.Settings.Default.Pausenzeit = int.Parse(TbKonfigKaffee.Text);
                        Properties.Settings.Default.Save();
                        teatimer.Interval = Properties.Settings.Default.Pausenzeit * 60000;
                    }
                    catch { }
                }
                else
                  return;
			}
            // gegebenenfalls Autologin speichern
			if (cbautologin.Enabled)
			{
				// cbautologin is only enabled when the selected user is the last logged-in user,
				// so autologin is only stored for that user.
				if (cbautologin.Checked)
				{
					Properties.Settings.Default.autologin = true;
				}
				else
				{
					Properties.Settings.Default.autologin = false;
				}
				Properties.Settings.Default.Save();
			}

			// The form is cleared and the user list reloaded, so the next edit must start with a
			// new selection.
			LeereBenutzer();
			ShowBenutzer();
		}

		private void BtnKonfigUserLöschen_Click(object sender, EventArgs e)
		{
			// idBenutzer is -1 when no user is selected, and in that case nothing is deleted.
			if (idBenutzer > -1)
			{
                // Benutzer löschen
				ids.Löschen("tblBenutzer", idBenutzer);
				ids.DBUpdate();
            }
			LeereBenutzer();
			ShowBenutzer();
		}

		#region Benutzerkonfiguration

		/// <summary>
		/// Columns 1 to 3 of tblBenutzer hold first name, last name and username. idBenutzer and
		/// lastLoad set here are what BtnKonfigUser_Click later saves against and checks for
		/// conflicts.
		/// </summary>
		private void LBUser_SelectedIndexChanged(object sender, EventArgs e)
		{
			LeereBenutzer();

			if (LBUser.SelectedIndex > -1)
			{
				ListboxBenutzer ausgesucht = (ListboxBenutzer)LBUser.SelectedItem;
				DataRow[] reihen = ids.Suchen("tblBenutzer", "idBenutzer=" + ausgesucht.ID, null);
				if (reihen.Length > 0)
				{
					TbKonfigUserBenutzername.Text = reihen[0].ItemArray[3].ToString();
					TbKonfigUserNachname.Text = reihen[0].ItemArray[2].ToString();
					TbKonfigUserVorname.Text = reihen[0].ItemArray[1].ToString(); 
				}
				idBenutzer = ausgesucht.ID;
				lastLoad["tblBenutzer"] = ids.getLastLoad("tblBenutzer",ausgesucht.ID);
				BtnKonfigUser.Enabled = true;
				BtnKonfigUserNeu.Text = "Neu";
				BtnKonfigUserNeu.Enabled = true;
				BtnKonfigUserLöschen.Enabled = true;
				
			}
			// The break interval and autologin are local settings, so they can only be edited when
			// the selected username matches LastUser, ignoring case and surrounding spaces.
			if(TbKonfigUserBenutzername.Text.Trim().ToLower() == Properties.Settings.Default.LastUser.Trim().ToLower())
			{
				TbKonfigKaffee.Text = Properties.Settings.Default.Pausenzeit.ToString();
				TbKonfigKaffee.Enabled = true;
				cbautologin.Enabled = true;
				if (Properties.Settings.Default.autologin) {cbautologin.Checked = true;}
			}
		}

		/// <summary>
		/// Löscht Benutzer aus den Kontrollen
		/// </summary>
		private void LeereBenutzer()
		{
			// Resetting idBenutzer to -1 keeps the delete handler from acting on the previous
			// user.
			idBenutzer = -1;
			TbKonfigUserBenutzername.Text = String.Empty;
			TbKonfigUserNachname.Text = String.Empty;
			TbKonfigUserPW1.Text = String.Empty;
			TbKonfigUserPW2.Text = String.Empty;
			TbKonfigUserVorname.Text = String.Empty;
			cbautologin.Checked = false;
			cbautologin.Enabled = false;
			TbKonfigKaffee.Enabled = false;
			TbKonfigKaffee.Text = String.Empty;
			BtnKonfigUserNeu.Enabled = false;
			BtnKonfigUserNeu.Text = "Neu";
			BtnKonfigUser.Enabled = false;
			BtnKonfigUserLöschen.Enabled = false;
		}
		#endregion
		/// <summary>
		/// läuft die Zeit...
		/// soll ein Regler überschritten werden, wird eine Meldung ausgegeben.
		/// </summary>
		private void Zeittimer_Tick(object sender, EventArgs e)
		{
			// tick counts the timer's ticks, and the status text labels it as minutes. berechnen
			// turns it into the cost so far.
			tick += 1;
			lblabelZeitDat.Text = tick.ToString();
			lblAktSummeDat.Text = berechnen(tick).ToString("N");

			// A project budget of 0 is shown as "0,00", and in that case no countdown or warning
			// happens.
			if (lblBudgetDat.Text != "0,00")
			{
				// Worked example: budget 500, hourly rate 90 and tick 10 give a cost of 15.00 and
				// 485.00 remaining.
				decimal Budget = budget - berechnen(tick);
				if (Budget < 0)
				{
					lblBudgetWegDat.ForeColor = Color.Red;
					// The warning is shown only once per overrun. minusbudget goes back to false
					// only when the remaining amount is non-negative again, for example after a
					// rate change.
					if(!minusbudget)
					{
						MessageBox.Show("Achtung! Sie haben Ihr Projektbudget überschritten!", "Budget überschritten", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						minusbudget = true;
					}
				}
				else
				{
					lblBudgetWegDat.ForeColor = Color.Black;
					minusbudget = false;
				}
				lblBudgetWegDat.Text = Budget.ToString("N");
			}

			if (lbleigBudgetDat.Text != "0,00")
			{
				// Same countdown as above, but for the user's own budget.
				decimal eigBudget = eigbudget - berechnen(tick);
				if (eigBudget < 0)
				{
					lbleigBudgetWegDat.ForeColor = Color.Red;
					if(!minuseigbudget)
					{
						MessageBox.Show("Achtung! Sie haben Ihr eigenes Projektbudget überschritten!", "eigenes Budget überschritten", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						minuseigbudget = true;
					}
				}
				else
				{
					lbleigBudgetWegDat.ForeColor = Color.Black;
					minuseigbudget = false;
				}
				lbleigBudgetWegDat.Text = eigBudget.ToString("N");
			}
			statusAblauf.Text = lblabelZeitDat.Text + " min - " + lblAktSummeDat.Text + " " + lblaktPreisWährung.Text;
			notifyIcon1.Text = "Zeiterfassung 2.0 läuft \r\n" + statusAblauf.Text;
			// After the labels are updated, SchreibeZwischenXML is called on every tick.
			SchreibeZwischenXML();
		}

		/// <summary>
		/// errechnet die aktuell angefallenen Kosten
		/// </summary>
		private decimal berechnen(decimal tick)
		{
			// The hourly rate divided by 60 gives the rate per minute. With rate 80 and tick 45,
			// 1.3333… times 45 rounds to 60.00. The result is also kept in summ.
			this.summ = tick *(this.StdSatz / 60);
			this.summ = decimal.Round(this.summ,2);
			return this.summ;
		}

		private void BtnProjektLöschen_Click(object sender, EventArgs e)
		{
			// Membership is judged from the entries in the member list box, not from a new
			// database query.
			bool mitglied = false;
			foreach (ListboxBenutzer lb in LBProjektBenutzer.Items)
			{
				if (lb.ID == user)
				{
					mitglied = true;
				}
			}

			if (mitglied)
			{
				// When other members exist, the prompt warns that their booked times are lost too.
				// On Yes, the project row and every tblDaten row for it are deleted before
				// DBUpdate, then the lists are refreshed.
				if (LBProjektBenutzer.Items.Count > 1)
				{
					DialogResult result1 = MessageBox.Show("Diesem Projekt sind noch weitere Mitglieder zugeordnet.\r\nBeim Löschen des Projekts gehen alle bereits gespeicherten Zeiten aller Mitgleider verloren.\r\nSoll das Projekt wirklich gelöscht werden?", "Projekt löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
					if (result1 == DialogResult.Yes)
					{
						ids.Löschen("tblProjekte", idProjektAktuell);
						ids.Löschen("tblDaten", "IdProjekt=" + idProjektAktuell);
						ids.DBUpdate();
					ShowProjekte();
					Projektauswahl();
					}
				}
				else
				{
					DialogResult result1 = MessageBox.Show("Beim Löschen des Projekts gehen alle bereits gespeicherten Zeiten und Daten verloren.\r\nSoll das Projekt wirklich gelöscht werden?", "Projekt löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
					if (result1 == DialogResult.Yes)
					{
						ids.Löschen("tblProjekte", idProjektAktuell);
						ids.Löschen("tblDaten", "IdProjekt=" + idProjektAktuell);
						ids.DBUpdate();
					ShowProjekte();
					Projektauswahl();
				}
			}
			}
			else
			{
				MessageBox.Show("Sie sind nicht Mitglied des Projekts.\r\nNur Mitglieder des Projekts dürfen das Projekt auch löschen", "kein Mitglied", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		private void BtnProjektveröffentlichen_Click(object sender, EventArgs e)
		{
			// Switching the radio buttons to public and then clicking the change button reuses its
			// save path to store the new state.
			rbProjektPrivat.Checked = false;
			rbProjektÖff.Checked = true;
			BtnProjekteÄndern.PerformClick();
		}

		private void BtnProjektbeitreten_Click(object sender, EventArgs e)
		{
			// The new entry carries only the current user's ID, because the change button's save
			// path only needs the member list.
			ListboxBenutzer neuesMitglied = new ListboxBenutzer();
            neuesMitglied.ID = user;
			LBProjektBenutzer.Items.Add(neuesMitglied);
			BtnProjekteÄndern.PerformClick();
		}
        
		private void LeereProjektdetails()
		{
			TBProjektName.Text = string.Empty;
			TBProjektPreise.Text = string.Empty;
			TBProjektWährung.Text = string.Empty;
			TBProjektGesamtBudget.Text = string.Empty;
			TBProjektmeinBudget.Text = string.Empty;
			TBProjektBemerkung.Text = string.Empty;
			rbProjektPrivat.Checked = true;
			rbProjektÖff.Checked = false;
			LBProjektBenutzer.Items.Clear();
			// idProjektAktuell -1 and zero original budgets mark that no project is loaded; the
			// change and leave buttons stay disabled until ladeProjektdetails enables them.
			idProjektAktuell = -1;
			budget_org = 0;
			eigbudget_org = 0;
			BtnProjekteÄndern.Enabled = false;
			BtnProjektaustreten.Enabled = false;
		}

		private void ladeProjektdetails(object p)
		{
			LeereProjektdetails();

			bool useristmitglied = false;
			DataRow[] benutzerreihen = null;
			// Project columns: 1 name, 2 member list, 3 rates, 4 remark, 5 total budget, 6
			// currency, 8 private flag, 9 customer id.
			DataRow[] reihen = ids.Suchen("tblProjekte", "idProjekt=" + Convert.ToInt32(p), null);
			if (reihen.Length > 0)
			{
                lastLoad["tblProjekte"] = ids.getLastLoad("tblProjekte", "idProjekt=" + Convert.ToInt32(p));
				TBProjektName.Text = reihen[0].ItemArray[1].ToString();
				TBProjektPreise.Text = reihen[0].ItemArray[3].ToString();
				TBProjektWährung.Text = reihen[0].ItemArray[6].ToString();
				TBProjektGesamtBudget.Text = reihen[0].ItemArray[5].ToString();
				budget_org = Convert.ToDecimal(reihen[0].ItemArray[5]);
				TBProjektBemerkung.Text = reihen[0].ItemArray[4].ToString();

                // Kunden laden
                if ((int)reihen[0].ItemArray[9] > -1)
                {
                    DataRow[] kunden = ids.Suchen("tblKunden", "idKunden=" + (int)reihen[0].ItemArray[9], null);
                    if (kunden.Length > 0)
                    {
                        for (int i = 0; i < kunden.Length; i++)
                        {
                            CbProjekteKunden.Text = kunden[i].ItemArray[1].ToString() + " - " + kunden[i].ItemArray[2].ToString();
                        }
                    }
                }


				// A private project can be published, so the publish button is enabled; a public
				// project already is published, so it is disabled.
				if ((bool)reihen[0].ItemArray[8])
				{
					rbProjektPrivat.Checked = true;
					rbProjektÖff.Checked = false;
					BtnProjektveröffentlichen.Enabled = true;
				}
				else
				{
					rbProjektPrivat.Checked = false;
					rbProjektÖff.Checked = true;
					BtnProjektveröffentlichen.Enabled = false;
				}
				idProjektAktuell = Convert.ToInt32(p);

				// The user's own row supplies the personal budget and its own lastLoad entry under
				// the tblUserdaten key.
				DataRow[] eigenebenutzerreihen = ids.Suchen("tblUserdaten", "idProjekt=" + Convert.ToInt32(p) + " AND idBenutzer=" + user, null);
				if (eigenebenutzerreihen.Length > 0)
				{
					TBProjektmeinBudget.Text = eigenebenutzerreihen[0].ItemArray[3].ToString();
					lastLoad["tblUserdaten"] = ids.getLastLoad("tblUserdaten", (int)eigenebenutzerreihen[0].ItemArray[0]);
					eigbudget_org = Convert.ToDecimal(eigenebenutzerreihen[0].ItemArray[3]);
				}

				// "3,7," splits into "3", "7" and "". The loop stops before the last element, so
				// the trailing empty string is never converted.
				String[] arr = reihen[0].ItemArray[2].ToString().Split(",".ToCharArray());
				for (int i = 0; i < (arr.Length - 1); i++)
				{
					benutzerreihen = ids.Suchen("tblBenutzer", "idBenutzer=" + Convert.ToInt32(arr[i]), null);
					if (benutzerreihen.Length > 0)
					{
						ListboxBenutzer lb = new ListboxBenutzer();
						lb.ID = (int)benutzerreihen[0].ItemArray[0];
						lb._vorname = benutzerreihen[0].ItemArray[1].ToString();
						lb._nachname = benutzerreihen[0].ItemArray[2].ToString();
						lb._benutzername = benutzerreihen[0].ItemArray[3].ToString();
						LBProjektBenutzer.Items.Add(lb);
						// Leaving a project is only offered for public projects the current user
						// belongs to.
						if (lb.ID == user && !rbProjektPrivat.Checked) { BtnProjektaustreten.Enabled = true; useristmitglied = true; }
					}
				}
				// For private projects neither branch runs, so the join button keeps whatever
				// state it had before.
				if (useristmitglied && !rbProjektPrivat.Checked) { BtnProjektbeitreten.Enabled = false; }
				else if (!useristmitglied && !rbProjektPrivat.Checked) { BtnProjektbeitreten.Enabled = true; }

				BtnProjekteÄndern.Enabled = true;
			}
		}

		private void tabProjekte_Paint(object sender, PaintEventArgs e)
		{
			// While LadeProjektNeu is true, each repaint clears both grid selections. A cell click
			// sets it to false so the user's selection stays.
			if (LadeProjektNeu)
			{
				DGValleProjekte.ClearSelection();
				DGVmeineProjekte.ClearSelection();
			}
		}

		private void DGValleProjekte_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			LadeProjektNeu = false;
			IdBenutzerProjekt = string.Empty;
			idProjektAktuell = -1;
			if (DGValleProjekte.SelectedRows.Count > 0)
			{
				DGVmeineProjekte.ClearSelection();
				// Cell 3 holds the project's member ids and cell 2 the project id. The other
				// grid's selection is cleared so only one project appears selected.
				IdBenutzerProjekt = DGValleProjekte.SelectedRows[0].Cells[3].FormattedValue.ToString();
				ladeProjektdetails(DGValleProjekte.SelectedRows[0].Cells[2].FormattedValue);
				BtnProjekteNeu.Text = "Neu";
				BtnProjekteNeu.Enabled = true;
			}
		}

		private void DGVmeineProjekte_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			LadeProjektNeu = false;
			IdBenutzerProjekt = string.Empty;
			idProjektAktuell = -1;
			if (DGVmeineProjekte.SelectedRows.Count > 0)
			{
				DGValleProjekte.ClearSelection();
				// Same as for the grid of all projects, but reading from the user's own project
				// grid.
				IdBenutzerProjekt = DGVmeineProjekte.SelectedRows[0].Cells[3].FormattedValue.ToString();
				ladeProjektdetails(DGVmeineProjekte.SelectedRows[0].Cells[2].FormattedValue);
				BtnProjekteNeu.Text = "Neu";
				BtnProjekteNeu.Enabled = true;
			}
		}
    }
}
