/*
 * Runs the database backup when the main form closes, and drives the customer tab and the project
 * member lists. On closing, backupDB copies the live Jet database file into a Backup folder beside
 * it, under a name built from the weekday number and a timestamp. It then deletes the other copies
 * for that weekday and compacts the new copy through compactDB. The customer handlers gather the
 * textbox values into a Hashtable keyed by column name and pass it to ids. After a change,
 * ShowKunde refills both customer combo boxes and LeereKunde resets the form, while selecting a
 * customer records idKunde and lastLoad for the conflict check made on edit.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Funktionen;
using System.Data.OleDb;
using System.IO;
using JRO;


namespace Zeiterfassung
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		//http://support.microsoft.com/default.aspx?kbid=231512

	private void compactDB( string Dbname, string savePfad, string Passwort)
	{
		string sOldName = string.Empty;
		string sNewName = string.Empty;
		string tmpName = string.Empty;
		// The temp name is fixed, so a file left over from an earlier run is deleted before the
		// move.
		tmpName = System.IO.Path.GetTempPath()+"tmp.dbx";
		try
		{
		if (System.IO.File.Exists(tmpName)){System.IO.File.Delete(tmpName);}
		// Moving the database aside frees its original name, so CompactDatabase can write the
		// compacted result there.
		System.IO.File.Move(Dbname,tmpName);

        // This is an equality test, so the flag is cleared only when ReadOnly is the sole
        // attribute; ReadOnly together with Archive does not match.
        if (System.IO.File.GetAttributes(tmpName) == System.IO.FileAttributes.ReadOnly)
        {
            System.IO.File.SetAttributes(tmpName, System.IO.FileAttributes.Normal);
        }

		sOldName = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + tmpName + " ;" ;
		sNewName = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Dbname + " ;";
		JetEngine jet = new JetEngine();
		   // Reads the moved file and writes the compacted database back under Dbname; the temp
		   // file is removed only after this succeeds.
		   jet.CompactDatabase(sOldName, sNewName);
		System.IO.File.Delete(tmpName);
		this.statusAblauf.Text = "Datenbank wurde erfolgreich komprimiert";
		}
		catch(Exception err)
		{
		System.Windows.Forms.MessageBox.Show("Fehler beim Komprimieren der Datenbank!" + "\r\n" + "\r\n" + err.Message,"DB-Komprimierfehler",MessageBoxButtons.OK,MessageBoxIcon.Error);
		// Puts the uncompacted file back under its original name if it is still in the temp
		// folder, then rethrows so the caller can report the failure too.
		if (System.IO.File.Exists(tmpName)){System.IO.File.Move(tmpName,Dbname);}
		throw;
		}
	}

		private void backupDB(string DbFilename)
		{
				// The Backup folder is placed in the same directory as the file named by
				// Conn.DataSource.
				string DirectoryName = new FileInfo(Conn.DataSource).DirectoryName;
				string srcBackupDbFilename = Path.Combine(DirectoryName, DbFilename);
				string backupPath = Path.Combine(DirectoryName, "Backup");

				DateTime date1 = System.DateTime.Now;
				DayOfWeek day = date1.DayOfWeek;
				//Sunday = 0
				//Monday = 1
				//Tuesday = 2
				//Wednesday = 3
				//Thursday = 4
				//Friday = 5
				//Saturday = 6
				int iweekday = (int)day;
				// The last four characters are treated as the extension, so "zeit.mdb" splits into
				// "zeit" and ".mdb".
				string filestring1 = DbFilename.Substring(0,DbFilename.Length - 4);
				string filestring2 = DbFilename.Substring(DbFilename.Length- 4);
				// Hour and minute are not zero-padded: weekday 3 at 14:07 gives
				// "zeit3_<dd.MM.yyyy>-14.7.mdb". DateTime.Now is read separately for each part.
				string filestring3 = "_" + System.DateTime.Now.ToString("dd.MM.yyyy") + "-" + System.DateTime.Now.Hour+ "." + System.DateTime.Now.Minute;
				string targetBackupDbFilename = filestring1 + iweekday +filestring3 + filestring2;
				// The wildcard "zeit3*.mdb" matches every backup made on that weekday, so the
				// cleanup leaves one copy per weekday.
				string focusBackupDbFile = filestring1 + iweekday + "*" + filestring2;

				//Backupverzeichnis zusammensetzen
				DirectoryInfo backupDirectory = new DirectoryInfo(backupPath);
				//überprüfen, ob es existent ist, sonst erstellen
				if(!backupDirectory.Exists)
				{
					backupDirectory.Create();
					backupDirectory.Refresh();
					backupDirectory.Attributes = FileAttributes.Normal;
				}

				try
				{
					// A backup from the same minute is not overwritten, but the cleanup and the
					// compaction below still run.
					if (!System.IO.File.Exists(Path.Combine(backupPath, targetBackupDbFilename)))
					{
						System.IO.File.Copy(srcBackupDbFilename, Path.Combine(backupPath, targetBackupDbFilename));
						statusAblauf.Text = "Datenbankdatei erfolgreich nach " + targetBackupDbFilename+ " kopiert.";
					}

					FileInfo[] backupFiles = backupDirectory.GetFiles(focusBackupDbFile);
					if(backupFiles.Length > 0)
					{
						for(int i = 0; i < backupFiles.Length; i++)
						{
							// Every match except the file named for this run is deleted.
							if (backupFiles[i].Name != targetBackupDbFilename)
								backupFiles[i].Delete();
						}
					}
				}
				catch(Exception err)
				{
					// A copy or cleanup error is only shown, and the compaction below is still
					// attempted.
					MessageBox.Show("Datenbank konnte nicht gesichert werden.\r\n" + err.Message,"Fehler bei Backup",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
				try
				{
					// Compacts the backup copy, not the live database, so the working file is
					// never moved by this step.
					compactDB(Path.Combine(backupPath, targetBackupDbFilename),backupPath,"");
					statusAblauf.Text = "Datenbankdatei erfolgreich komprimiert.";
				}
				catch(Exception err)
				{
					MessageBox.Show("Datenbank konnte nicht komprimiert werden.\r\n" + err.Message,"Fehler bei Komprimieren",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
		}

		private void MainForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Runs on every close, before the form goes away; backupDB's errors are shown as
			// message boxes.
			backupDB(new FileInfo(Conn.DataSource).Name);
		}

		private void BtnKundenÄndern_Click(object sender, EventArgs e)
		{
			System.Collections.Hashtable datarow = new System.Collections.Hashtable();
			if (string.IsNullOrEmpty (this.TbKundenFirma.Text))
			{
				MessageBox.Show("Es wurde noch kein Firmenname eingegeben");
				TbKundenFirma.Focus();
				return;
			}
			else
			{
				datarow.Add("Firma", this.TbKundenFirma.Text);
			}
			datarow.Add("Ansprechpartner", this.TbKundenAnsprech.Text);
			datarow.Add("Adresse", this.TbKundenAdresse.Text);
			datarow.Add("PLZ", this.TbKundenPLZ.Text);
			datarow.Add("Ort", this.TbKundenOrt.Text);
			datarow.Add("Telefon", this.TbKundenTel.Text);
			datarow.Add("Fax", this.TbKundenFax.Text);
			datarow.Add("Mobil", this.TbKundenMobil.Text);
			datarow.Add("Mail", this.TbKundenMail.Text);

			// lastLoad["tblKunden"] holds the value getLastLoad returned when the customer was
			// selected. Results 0 and 1 save the change; any other value returns and leaves the
			// typed inputs in place.
			konfliktstatus = ids.prüfeKonflikte("tblKunden",(int)this.lastLoad["tblKunden"],this.idKunde, this.meldung_status);
			if (konfliktstatus == 0 || konfliktstatus == 1)
			{
				ids.Ändern("tblKunden", this.idKunde, datarow);
				ids.DBUpdate();
				// Refreshes the stored value after saving, so the next edit is checked against the
				// state just written.
				this.lastLoad["tblKunden"] = ids.getLastLoad("tblKunden",this.idKunde);
				if (konfliktstatus == 1)
				{
					// After status 1, meldung_status is set and passed into later prüfeKonflikte
					// calls.
					this.meldung_status = true;
				}
			}
			else
			{
				return;
			}
			LeereKunde();
			ShowKunde();
			return;
		}

		private void BtnKundenSpeichern_Click(object sender, EventArgs e)
		{
			// The button has two states: clicked as "Neu" it clears and arms the form, and clicked
			// as "Speichern" it saves.
			if (this.BtnKundenSpeichern.Text == "Neu")
			{
				LeereKunde();
				BtnKundenSpeichern.Text = "Speichern";
				BtnKundenSpeichern.Enabled = true;
				return;
			}

			System.Collections.Hashtable datarow = new System.Collections.Hashtable();
			if (string.IsNullOrEmpty (this.TbKundenFirma.Text))
			{
				MessageBox.Show("Es wurde noch kein Firmenname eingegeben");
				TbKundenFirma.Focus();
				return;
			}
			else
			{
				datarow.Add("Firma", this.TbKundenFirma.Text);
			}
			datarow.Add("Ansprechpartner", this.TbKundenAnsprech.Text);
			datarow.Add("Adresse", this.TbKundenAdresse.Text);
			datarow.Add("PLZ", this.TbKundenPLZ.Text);
			datarow.Add("Ort", this.TbKundenOrt.Text);
			datarow.Add("Telefon", this.TbKundenTel.Text);
			datarow.Add("Fax", this.TbKundenFax.Text);
			datarow.Add("Mobil", this.TbKundenMobil.Text);
			datarow.Add("Mail", this.TbKundenMail.Text);
			// The id returned by Neu becomes the current customer, and the button goes back to its
			// "Neu" state.
			this.idKunde = ids.Neu("tblKunden",datarow);
			BtnKundenSpeichern.Text = "Neu";
			BtnKundenSpeichern.Enabled = true;
			ShowKunde();

		}

		private void BtnKundenLöschen_Click(object sender, EventArgs e)
		{
			// An idKunde of -1, set by LeereKunde, means no customer is selected, so nothing is
			// deleted.
			if (this.idKunde>-1) 
			{
				this.ids.Löschen("tblKunden",this.idKunde);
				this.ids.DBUpdate();
			}
			LeereKunde();
			ShowKunde();
		}

		private void ShowKunde()
		{
			this.cBKunden.Items.Clear();
            this.CbProjekteKunden.Items.Clear();

			// Both combo boxes get the same item objects, sorted by Firma. Column 0 is read as the
			// id, and columns 1 and 2 go into _vorname and _benutzername.
			System.Data.DataRow[] drsel = ids.Suchen("tblKunden","alle","Firma ASC");

			if( drsel.Length > 0 )
			{
				for (int i = 0; i<drsel.Length; i++)
				{
					ListboxBenutzer li = new ListboxBenutzer();
					li.ID = (int)drsel[i].ItemArray[0];
					li._vorname = drsel[i].ItemArray[1].ToString();
					li._benutzername = drsel[i].ItemArray[2].ToString();
					cBKunden.Items.Add(li);
                    CbProjekteKunden.Items.Add(li);
				}
			}
		}

		private void LeereKunde()
		{
			// -1 marks that no customer is loaded, which the delete handler checks.
			this.idKunde = -1;
			this.TbKundenFirma.Text = string.Empty;
			this.TbKundenAnsprech.Text = string.Empty;
			this.TbKundenAdresse.Text = string.Empty;
			this.TbKundenPLZ.Text = string.Empty;
			this.TbKundenOrt.Text = string.Empty;
			this.TbKundenTel.Text = string.Empty;
			this.TbKundenFax.Text = string.Empty;
			this.TbKundenMobil.Text = string.Empty;
			this.TbKundenMail.Text = string.Empty;
			this.BtnKundenSpeichern.Enabled = false;
			this.BtnKundenSpeichern.Text = "Neu";
			this.BtnKundenÄndern.Enabled = false;
			this.BtnKundenLöschen.Enabled = false;
		}

		private void cBKunden_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Clearing first means a lookup that finds no row leaves the textboxes empty, though
			// the id and buttons below are still set.
			LeereKunde();
			if (this.cBKunden.SelectedIndex > -1)
			{
				ListboxBenutzer li = (ListboxBenutzer)cBKunden.SelectedItem;
				System.Data.DataRow[] drs =  ids.Suchen("tblKunden", "idKunden=" + li.ID, null);

				if( drs.Length > 0 )
				{
					// The fields are read by position, so indices 1 to 9 must follow the column
					// order of tblKunden, from Firma to Mail.
					this.TbKundenFirma.Text = drs[0].ItemArray[1].ToString();
					this.TbKundenAnsprech.Text = drs[0].ItemArray[2].ToString();
					this.TbKundenAdresse.Text = drs[0].ItemArray[3].ToString();
					this.TbKundenPLZ.Text = drs[0].ItemArray[4].ToString();
					this.TbKundenOrt.Text = drs[0].ItemArray[5].ToString();
					this.TbKundenTel.Text = drs[0].ItemArray[6].ToString();
					this.TbKundenFax.Text = drs[0].ItemArray[7].ToString();
					this.TbKundenMobil.Text = drs[0].ItemArray[8].ToString();
					this.TbKundenMail.Text = drs[0].ItemArray[9].ToString();
				}
				this.idKunde = li.ID;
				this.lastLoad["tblKunden"] = ids.getLastLoad("tblKunden",li.ID);
				this.BtnKundenÄndern.Enabled = true;
				this.BtnKundenSpeichern.Text = "Neu";
				this.BtnKundenSpeichern.Enabled = true;
				this.BtnKundenLöschen.Enabled =true;
			}
		}

		private void BtnProjekteBenutzerAdd_Click(object sender, EventArgs e)
		{
			if (this.LBBenutzer.SelectedIndex > -1) 
			{
				ListboxBenutzer li = (ListboxBenutzer)this.LBBenutzer.SelectedItem;
				// No duplicate check is made, so the same user can be added more than once.
				this.LBProjektBenutzer.Items.Add(li);
			}
		}

		private void BtnProjekteBenutzerDel_Click(object sender, EventArgs e)
		{
			if (this.LBProjektBenutzer.SelectedIndex > -1)
			{
				// At least one member must stay in the list, so removing the last entry is refused
				// with a message.
				if(this.LBProjektBenutzer.Items.Count>1)
				{
					ListboxBenutzer li = (ListboxBenutzer)this.LBProjektBenutzer.SelectedItem;
					this.LBProjektBenutzer.Items.Remove(li);
				}
				else
				{
					MessageBox.Show("Das ist das einzige Mitglied in diesem Projekt.\r\nSie können es deshalb  nicht aus dem Projekt entfernen","Letztes Mitglied",MessageBoxButtons.OK,MessageBoxIcon.Information);
				}
			}
		}


		}
}
