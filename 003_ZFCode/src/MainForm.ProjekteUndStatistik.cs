/*
 * Handles the project tab, time recording and the statistics tab of the main window. Saving a
 * project first checks the budgets, then writes tblProjekte and the user's tblUserdaten row, each
 * behind a prüfeKonflikte check, and finally shifts the Budget and eigBudget values of existing
 * tblDaten rows by the amount they changed. A running session is mirrored into zf.xml under
 * userpfad by SchreibeZwischenXML. schreibeDB inserts the finished session into tblDaten, and
 * checkDead turns a leftover zf.xml into a tblDaten row; both delete the file once the insert
 * returns an id. erstelleStatistik fills DGVStatistik, the totals and the remaining-budget labels
 * for the selected project, and saveFileDialog1_FileOk exports that grid.
 */
using System;
using System.Windows.Forms;

namespace Zeiterfassung
{
	public partial class MainForm :  System.Windows.Forms.Form
	{
        /// <summary>
        /// Saves the edited project, but only when the logged-in user appears in LBProjektBenutzer.
        /// Any failed validation or conflict check returns early, and later steps are then skipped.
        /// A conflict on tblProjekte leaves nothing written. A conflict on tblUserdaten leaves the
        /// project row already saved but tblDaten unadjusted.
        /// </summary>
        private void BtnProjekteÄndern_Click(object sender, System.EventArgs e)
        {
            // budgetchanged and eigbudchanged decide whether the tblDaten rows are shifted at the
            // end of the method.
            bool mitglied = false, eigbudchanged = false, budgetchanged = false;
            // The membership scan does not stop at the first match, and only the boolean result is
            // used.
            for (int i = 0; i < LBProjektBenutzer.Items.Count; i++)
            {
                ListboxBenutzer item = (ListboxBenutzer)LBProjektBenutzer.Items[i];
                if (item.ID == user)
                {
                    mitglied = true;
                }
            }
            if (mitglied)
            {
                // The member list is rebuilt from scratch below, so the old string must be cleared
                // first or ids would be appended twice.
                this.IdBenutzerProjekt = string.Empty;
                System.Collections.Hashtable projekt = new System.Collections.Hashtable();
                projekt.Add("Projekt", this.TBProjektName.Text);
                projekt.Add("Preise", this.TBProjektPreise.Text);
                decimal budg = 0;
                // An empty field is accepted and leaves budg at 0. Text that is present but does
                // not parse aborts the save before anything is written.
                if (TBProjektGesamtBudget.Text.Trim() != "" && !decimal.TryParse(TBProjektGesamtBudget.Text, out budg))
                {
                    MessageBox.Show("Das Gesamtbudget muss ein Betrag sein.\r\nBitte korrigieren Sie die Eingabe!", "Budget ungültig", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                // For empty text Convert.ToDecimal throws and the empty catch keeps budg at 0. For
                // valid text it yields the same value TryParse already produced.
                try
                {
                    budg = Convert.ToDecimal(TBProjektGesamtBudget.Text);
                }
                catch
                { }

                // A change to the total budget is detected against budget_org, so the tblDaten
                // adjustment further down runs only when the number differs.
                if (budget_org != budg)
                    budgetchanged = true;

                projekt.Add("Budget", budg);
                projekt.Add("Währung", this.TBProjektWährung.Text);
                projekt.Add("Bemerkung", this.TBProjektBemerkung.Text);
                if (rbProjektPrivat.Checked) projekt.Add("privat", true);
                else projekt.Add("privat", false);
                int i;
                // Builds a comma list with a trailing comma, for example members 3 and 7 give
                // "3,7,". Projektauswahl and ShowProjekte find members by searching for ",id," in
                // this format.
                for (i = 0; i < LBProjektBenutzer.Items.Count; i++)
                {
                    ListboxBenutzer item = (ListboxBenutzer)LBProjektBenutzer.Items[i];
                    this.IdBenutzerProjekt = this.IdBenutzerProjekt + item.ID + ",";
                }
                projekt.Add("idBenutzer", IdBenutzerProjekt);

                // When no customer is selected, -1 is stored as idKunden.
                if (CbProjekteKunden.SelectedIndex > -1)
                {
                    projekt.Add("idKunden", ((ListboxBenutzer)CbProjekteKunden.SelectedItem).ID);
                }
                else
                {
                    projekt.Add("idKunden", -1);
                }

                // Das eigene Budget plus die Summe der Budgets aller anderen Mitglieder darf nicht größer sein als das beabsichtigte Gesamtbudget!
                System.Collections.Hashtable eigbudget = new System.Collections.Hashtable();
                // tempbudget starts at 0, so an empty own-budget field counts as 0 for the change
                // check and the stored value.
                decimal tempbudget = 0;
                if (TBProjektmeinBudget.Text.Trim() != "" && !decimal.TryParse(TBProjektmeinBudget.Text, out tempbudget))
                {
                    MessageBox.Show("Das eigene Budget muss ein Betrag sein.\r\nBitte korrigieren Sie die Eingabe!", "Budget ungültig", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                // The whole own-budget check sits in this try. Empty text makes Convert.ToDecimal
                // throw, and the catch then skips both limit checks and keeps tempbudget at 0.
                try
                {
                    tempbudget = Convert.ToDecimal(TBProjektmeinBudget.Text);

                    // Example: with a total of 1000, an own budget of 1200 is rejected here before
                    // the other members are summed.
                    if (tempbudget > budg)
                    {
                        MessageBox.Show("Das eigene Budget kann nicht größer sein als das gesamte Projektbudget.\r\nBitte korrigieren Sie die Beträge!", "Budget zu groß", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }                        
                    
                    // Collects all tblUserdaten rows of the project. Column 1 is compared with the
                    // user id and column 3 is summed as the budgets the other members hold.
                    System.Data.DataRow[] gefuBenutzerinProjekt = ids.Suchen("tblUserdaten", "idProjekt=" + this.idProjektAktuell, null);
                    decimal budgetvergeben = 0;
                    if (gefuBenutzerinProjekt.Length > 0)
                    {
                        for (int y = 0; y < gefuBenutzerinProjekt.Length; y++)
                        {
                            if ((int)gefuBenutzerinProjekt[y].ItemArray[1] != user) // Benutzer darf nicht eigenes Budget bei der Budgetsumme der Projektmitglieder berücksichtigt werden
                            {
                                budgetvergeben = budgetvergeben + Convert.ToDecimal(gefuBenutzerinProjekt[y].ItemArray[3]);
                            }
                        }
                    }
                    // Example: total 1000, other members 600, own request 500. Then 1000 - 600 =
                    // 400 < 500, so the save is refused and the message shows 600 already given
                    // out and 400 still free.
                    if (budg - budgetvergeben < tempbudget)
                    {
                        MessageBox.Show("Die Summe der eigenen Budgets der aller Projektmitglieder übersteigt das Gesamtbudget.\r\nBitte korrigieren Sie die Summen." +
                                        "\r\nBereits vergebene Budgetsumme: " + budgetvergeben.ToString("N") + "\r\nFür Sie noch verfügbar sind: " + (budg - budgetvergeben).ToString("N"), "Budget überschritten", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }
                catch
                { }

                // Only a real difference from eigbudget_org triggers the per-user tblDaten
                // adjustment below.
                if (eigbudget_org != tempbudget)
                    eigbudchanged = true;
				
                eigbudget.Add("eigenesBudget", tempbudget);
                eigbudget.Add("idBenutzer", user);
                eigbudget.Add("idProjekt", this.idProjektAktuell);
                
                // Only statuses 0 and 1 let the update go ahead; any other value ends the method.
                // After a status of 1, meldung_status is set true and is passed into the following
                // checks. lastLoad is refreshed after DBUpdate so the next check on this row gets
                // the new value.
                konfliktstatus = ids.prüfeKonflikte("tblProjekte", (int)lastLoad["tblProjekte"], this.idProjektAktuell,meldung_status);
                if (konfliktstatus == 0 || konfliktstatus == 1)
                {
                    ids.Ändern("tblProjekte", this.idProjektAktuell, projekt);  
                    ids.DBUpdate();
                    lastLoad["tblProjekte"] = ids.getLastLoad("tblProjekte", this.idProjektAktuell);
                    if (konfliktstatus == 1)
                    {
                        meldung_status = true;
                    }
                }
                else
                {
                    return;
                }
                // If anything in this block throws, for example because no tblUserdaten row exists
                // for this user and project, the catch inserts the own-budget row instead. The
                // DBUpdate at the end of the method follows that insert.
                try
                {
                    konfliktstatus = ids.prüfeKonflikte("tblUserdaten", (int)lastLoad["tblUserdaten"], "idBenutzer=" + user + " AND idProjekt=" + this.idProjektAktuell, meldung_status);  
                    if (konfliktstatus == 0 || konfliktstatus == 1)
                    {
                        ids.Ändern("tblUserdaten", "idBenutzer=" + user + " AND idProjekt=" + this.idProjektAktuell, eigbudget);
                        ids.DBUpdate();
                        lastLoad["tblUserdaten"] = ids.getLastLoad("tblUserdaten", "idBenutzer=" + user + " AND idProjekt=" + this.idProjektAktuell);
                        if (konfliktstatus == 1)
                        {
                            meldung_status = true;
                        }
                    }
                    else
                    {
                        return;
                    }
                }
                catch
                {
                    ids.Neu("tblUserdaten", eigbudget);
                }

                // das Gesamtbudget des Projektes wurde geändert,
                // es muss folglich der Wert in der tblDaten bei allen Mittgliedern mitgeändert werden.
                // jeder Eintrag bekommt die Differenz der Budgets zu- bzw. abgezogen
                if (budgetchanged)
                {
                    // Every tblDaten row of the project gets the difference between the new and
                    // old total added to its Budget column (index 10). Example: budget_org 1000
                    // and a new total of 1200 add 200 to each row. A row whose value cannot be
                    // converted or written is skipped by its empty catch.
                    System.Data.DataRow[] userinprojekt = ids.Suchen("tblDaten", "idProjekt =" + this.idProjektAktuell, null);
                    if (userinprojekt.Length > 0)
                    {
                        decimal savedbudget = 0;
                        System.Collections.Hashtable savebudget = new System.Collections.Hashtable();
                        if (budget_org < budg)
                        {
                            savedbudget = budg - budget_org; // es ist mehr Budget dazugekommen
                            for (int y = 0; y < userinprojekt.Length; y++)
                            {
                                try
                                {
                                    savebudget["Budget"] = Convert.ToDecimal(userinprojekt[y].ItemArray[10])+savedbudget;
                                    ids.Ändern("tblDaten", (int)userinprojekt[y].ItemArray[0], savebudget);
                                    // Clearing keeps the hashtable holding only the Budget key for
                                    // the next row's Ändern call.
                                    savebudget.Clear();
                                }
                                catch
                                { }
                            }
                        }
                        else
                        {
                            // This branch runs only when the total shrank, because budgetchanged
                            // already rules out equality. Example: 1000 to 800 subtracts 200 from
                            // every row.
                            savedbudget = budget_org-budg;
                            for (int y = 0; y < userinprojekt.Length; y++)
                            {
                                try
                                {
                                    savebudget["Budget"] = Convert.ToDecimal(userinprojekt[y].ItemArray[10]) - savedbudget;
                                    ids.Ändern("tblDaten", (int)userinprojekt[y].ItemArray[0], savebudget);
                                    savebudget.Clear();
                                }
                                catch
                                { }
                            }
                        }
                    }
                }

                // der Benutzer hat sein eigenes Budget geändert
                // die Differenz der Budgets bekommen die tblDaten Einträge für diesen Benutzer und die Projektbeteiligung zugezogen bzw. abgezogen
                if (eigbudchanged)
                {
                    // Only this user's rows of the project are shifted, on the eigBudget column
                    // (index 11). Example: eigbudget_org 300 and a new own budget of 250 subtract
                    // 50 from each of these rows.
                    System.Data.DataRow[] userinprojekt = ids.Suchen("tblDaten", "idProjekt =" + this.idProjektAktuell + " AND idBenutzer="+user, null);
                    if (userinprojekt.Length > 0)
                    {
                        System.Collections.Hashtable eigenesbudget = new System.Collections.Hashtable();
                        decimal saveeigbudget = 0;
                        if (eigbudget_org < tempbudget)
                        {
                            saveeigbudget = tempbudget - eigbudget_org; // es ist mehr Budget dazugekommen
                            for (int y = 0; y < userinprojekt.Length; y++)
                            {
                                try
                                {
                                    eigenesbudget["eigBudget"] = Convert.ToDecimal(userinprojekt[y].ItemArray[11]) + saveeigbudget;
                                    ids.Ändern("tblDaten", (int)userinprojekt[y].ItemArray[0], eigenesbudget);
                                    eigenesbudget.Clear();
                                }
                                catch
                                { }
                            }
                        }
                        else
                        {
                            saveeigbudget = eigbudget_org-tempbudget;
                            for (int y = 0; y < userinprojekt.Length; y++)
                            {
                                try
                                {
                                    eigenesbudget["eigBudget"] = Convert.ToDecimal(userinprojekt[y].ItemArray[11]) - saveeigbudget;
                                    ids.Ändern("tblDaten", (int)userinprojekt[y].ItemArray[0], eigenesbudget);
                                    eigenesbudget.Clear();
                                }
                                catch
                                { }
                            }
                        }
                    }
                }
                
                // Writes the tblDaten changes from both adjustment loops in one call.
                ids.DBUpdate();

                // Reloads the project grids and the project combo boxes so they show the saved
                // values.
                this.ShowProjekte();
                this.Projektauswahl();
                
            }
            else
            {
                MessageBox.Show("Nur Mitglieder des Projekts können dieses auch ändern!", "kein Mitglied", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Neither project button can be used with a blank or whitespace-only name. The change
        /// button is enabled only when a project is selected, that is when idProjektAktuell is not
        /// -1.
        /// </summary>
        private void TBProjektName_Leave(object sender, System.EventArgs e)
        {
            if (string.IsNullOrEmpty(this.TBProjektName.Text.Trim()))
            {
                this.BtnProjekteNeu.Enabled = false;
                this.BtnProjekteÄndern.Enabled = false;
                return;
            }
            else
            {
                this.BtnProjekteNeu.Enabled = true;

                if (this.idProjektAktuell != -1)
                {
                    this.BtnProjekteÄndern.Enabled = true;
                }
            }
        }
        /// <summary>
        /// After confirmation, removes the user from the project's member list, writes the shorter
        /// list to tblProjekte, and then deletes the user's tblUserdaten and tblDaten rows for this
        /// project.
        /// </summary>
        private void BtnProjektaustreten_Click(object sender, System.EventArgs e)
        {
            if (MessageBox.Show("Achtung!\r\nWenn Sie aus dem Projekt austreten, werden alle bisher in diesem Projekt von Ihnen geleisteten Zeiten gelöscht!" +
                "\r\nSind Sie sicher?", "aus Projekt austreten", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                // i stays -1 when the user is not in the list. The list is then left as it is and
                // the rest of the method still runs.
                int i = -1;
                IdBenutzerProjekt = string.Empty;

                for (int y = 0; y < LBProjektBenutzer.Items.Count; y++)
                {
                    ListboxBenutzer item = (ListboxBenutzer)LBProjektBenutzer.Items[y];
                    if (item.ID == this.user)
                    {
                        i = y;
                    }
                }

                if (i > -1)
                {
                    // The last remaining member cannot leave, so a project never ends up with an
                    // empty member list through this path.
                    if (this.LBProjektBenutzer.Items.Count > 1)
                    {
                        this.LBProjektBenutzer.Items.RemoveAt(i);
                    }
                    else
                    {
                        MessageBox.Show("Sie sind das einzige Mitglied in diesem Projekt.\r\nSie können deshalb nicht aus dem Projekt austreten", "Letztes Mitglied", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                // Rebuilds the "id,id," string from the remaining list entries in the same format
                // as the save handler.
                for (i = 0; i < LBProjektBenutzer.Items.Count; i++)
                {
                    ListboxBenutzer item = (ListboxBenutzer)LBProjektBenutzer.Items[i];
                    this.IdBenutzerProjekt = this.IdBenutzerProjekt + item.ID + ",";
                }
                System.Collections.Hashtable projekt = new System.Collections.Hashtable();
                projekt.Add("idBenutzer", this.IdBenutzerProjekt);

                // The same conflict rule as in the save handler applies: only statuses 0 and 1
                // continue. Any other status returns before the user's rows are deleted.
                konfliktstatus = ids.prüfeKonflikte("tblProjekte", (int)lastLoad["tblProjekte"], this.idProjektAktuell, meldung_status);
                if (konfliktstatus == 0 || konfliktstatus == 1)
                {
                    ids.Ändern("tblProjekte", this.idProjektAktuell, projekt);
                    ids.DBUpdate();
                    lastLoad["tblProjekte"] = ids.getLastLoad("tblProjekte", this.idProjektAktuell);
                    if (konfliktstatus == 1)
                    {
                        meldung_status = true;
                    }
                }
                else
                {
                    return;
                }
                // The deletions run only after the member list has been stored, and one DBUpdate
                // writes both.
                ids.Löschen("tblUserdaten", "idBenutzer=" + this.user + " AND idProjekt=" + this.idProjektAktuell);
                ids.Löschen("tblDaten", "idBenutzer=" + this.user + " AND idProjekt=" + this.idProjektAktuell);
                ids.DBUpdate();
                this.ShowProjekte();
                this.Projektauswahl();

            }
        }
        /// <summary>
        /// Stores the finished session as a tblDaten row, but only when tick is above 0. On a
        /// successful insert it deletes zf.xml and resets tick, so checkDead will not insert the
        /// same session a second time.
        /// </summary>
        private void schreibeDB()
        {
            
            try
            {
                // zeit is computed and kept in the field but is not part of the stored row. The
                // stored duration is tick.
                this.zeit = this.endzeit.Subtract(this.startzeit);
            }
            catch
            { }
            if (this.tick > 0)
            {
                // The budget labels are parsed with the current culture, and their values go into
                // the Budget and eigBudget columns that erstelleStatistik later reads with
                // MinValue.
                this.budget = System.Convert.ToDecimal(this.lblBudgetWegDat.Text);
                this.eigbudget = System.Convert.ToDecimal(this.lbleigBudgetWegDat.Text);                
                System.Collections.Hashtable daten = new System.Collections.Hashtable();
                daten.Add("idBenutzer", this.user);
                daten.Add("idProjekt", this.idProjektAktuell);
                // Start and end are stored as short time strings. Datum is the date of saving, so
                // a session that runs past midnight gets the date of the day it stopped.
                daten.Add("start", this.startzeit.ToShortTimeString());
                daten.Add("ende", this.endzeit.ToShortTimeString());
                daten.Add("preis", System.Convert.ToDecimal(this.lblAktSummeDat.Text));
                // tick becomes the zeit column, which erstelleStatistik sums and labels in
                // minutes.
                daten.Add("zeit", this.tick);
                daten.Add("Datum", System.DateTime.Now.ToShortDateString());
                daten.Add("Status", this.textBoxBemerkung.Text);
                daten.Add("Einheit", System.Convert.ToDecimal(this.comboBoxStdSatz.SelectedItem));
                daten.Add("Budget", this.budget);
                daten.Add("eigBudget", this.eigbudget);
                int neueId = -1;
                // The insert runs only when all eleven keys listed above are present.
                if (daten.Count == 11)
                {
                    neueId = this.ids.Neu("tblDaten", daten);
                }
                else
                {
                   MessageBox.Show("Es ist ein Fehler beim Speichern der letzten Zeiterfassung aufgetreten" + "\r\n" + "Datensatz konnte nicht gespeichert werden", "Speicherfehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                // Neu returning -1 or less means no row was created. zf.xml and tick are then
                // kept.
                if (neueId > -1)
                {
                    System.IO.File.Delete(System.IO.Path.Combine(this.userpfad, "zf.xml"));
                    this.tick = 0;
                }
            }
        }
        /// <summary>
        /// Rewrites zf.xml with the current session state so checkDead can store it on the next
        /// start. The element names must match the cases in checkDead: ProjektId, User, Summe,
        /// Endzeit and Bemerkung are mapped there to idProjekt, idBenutzer, preis, ende and Status.
        /// </summary>
        private void SchreibeZwischenXML()
        {
            // openXML recreates the file and sets xmlWriter to null on failure, which is why the
            // null check must come straight after it.
            this.openXML();
            if (this.xmlWriter == null) return;
            this.xmlWriter.WriteStartElement("ProjektId");
            this.xmlWriter.WriteString(this.idProjektAktuell.ToString());
            this.xmlWriter.WriteEndElement();
            this.xmlWriter.WriteStartElement("User");
            this.xmlWriter.WriteString(this.user.ToString());
            this.xmlWriter.WriteEndElement();
            this.xmlWriter.WriteStartElement("Summe");
            this.xmlWriter.WriteString(this.lblAktSummeDat.Text.Trim());
            this.xmlWriter.WriteEndElement();
            this.xmlWriter.WriteStartElement("Einheit");
            // comboBoxStdSatz.SelectedItem must be set here. checkDead converts Einheit back with
            // Convert.ToDecimal.
            this.xmlWriter.WriteString(this.comboBoxStdSatz.SelectedItem.ToString());
            this.xmlWriter.WriteEndElement();
            this.xmlWriter.WriteStartElement("Endzeit");
            // Endzeit and Start are written as full date-time strings, while schreibeDB stores
            // only short time strings.
            this.xmlWriter.WriteString(this.endzeit.ToString());
            this.xmlWriter.WriteEndElement();
            this.xmlWriter.WriteStartElement("Start");
            this.xmlWriter.WriteString(this.startzeit.ToString());
            this.xmlWriter.WriteEndElement();
            this.xmlWriter.WriteStartElement("Datum");
            this.xmlWriter.WriteString(System.DateTime.Now.ToShortDateString());
            this.xmlWriter.WriteEndElement();
            this.zeit = this.endzeit.Subtract(this.startzeit);
            this.xmlWriter.WriteStartElement("Zeit");
            this.xmlWriter.WriteString(this.tick.ToString());
            this.xmlWriter.WriteEndElement();
            this.xmlWriter.WriteStartElement("Bemerkung");
            this.xmlWriter.WriteString(this.textBoxBemerkung.Text);
            this.xmlWriter.WriteEndElement();
            this.xmlWriter.WriteStartElement("Budget");
            this.xmlWriter.WriteString(this.lblBudgetWegDat.Text);
            this.xmlWriter.WriteEndElement();
            this.xmlWriter.WriteStartElement("eigBudget");
            this.xmlWriter.WriteString(this.lbleigBudgetWegDat.Text);
            this.xmlWriter.WriteEndElement();
            // Close also ends the still-open daten root element and releases the file.
            this.xmlWriter.Close();
        }
        /// <summary>
        /// Creates userpfad if needed and opens a new zf.xml, replacing an existing one. It writes
        /// the declaration, the daten root and a Projekt element, and leaves the root open for
        /// SchreibeZwischenXML.
        /// </summary>
        private void openXML()
        {
            try
            {
                System.IO.DirectoryInfo directoryInfo = new System.IO.DirectoryInfo(this.userpfad);
                if (!directoryInfo.Exists)
                {
                    directoryInfo.Create();
                }
                this.xmlWriter = new System.Xml.XmlTextWriter(System.IO.Path.Combine(this.userpfad, "zf.xml"), System.Text.Encoding.UTF8);
                this.xmlWriter.Formatting = System.Xml.Formatting.Indented;
                this.xmlWriter.Indentation = 3;
                this.xmlWriter.IndentChar = ' ';
                // Passing true marks the XML declaration as standalone.
                this.xmlWriter.WriteStartDocument(true);
                this.xmlWriter.WriteStartElement("daten", "zf");
                this.xmlWriter.WriteStartElement("Projekt");
                // SelectedItem.ToString() throws when no item is selected, so the typed combo text
                // is written instead.
                try
                {
                    this.xmlWriter.WriteString(this.comboBoxProjekt.SelectedItem.ToString());
                }
                catch
                {
                    this.xmlWriter.WriteString(this.comboBoxProjekt.Text);
                }
                this.xmlWriter.WriteEndElement();
            }
            catch
            {
                this.xmlWriter = null;
                MessageBox.Show("Es ist ein Fehler beim Öffnen der Datei zf.xml aufgetreten!", "XML", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        private void BtnExport_Click(object sender, System.EventArgs e)
        {
            // Only shows the dialog. The export runs in saveFileDialog1_FileOk, which fires only
            // when the user confirms a file name.
            this.saveFileDialog1.ShowDialog();
        }
        private void cBProjektauswahlStat_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.erstelleStatistik(false);
        }
        /// <summary>
        /// Fills DGVStatistik for the project selected in cBProjektauswahlStat. With meine false it
        /// shows every member's rows and the user-name column. With meine true it shows only the
        /// current user's rows and hides that column. The link text is set to the opposite choice,
        /// which LLbStatmeineDaten_LinkClicked reads to toggle.
        /// </summary>
        private void erstelleStatistik(bool meine)
        {
            // The grid and all four labels are reset first, so with no project selected they show
            // zero totals and an empty currency.
            this.DGVStatistik.Rows.Clear();
            this.lblStatGesamtpreis.Text = "0,00";
            this.lblStatGesamtzeit.Text = "0 min";
            this.lblStatBudget.Text = "0,00";
            this.lblStateigBudget.Text = "0,00";
            System.DateTime start;
            System.DateTime ende;
            System.DateTime datum;
            int gesamtzeit = 0;
            decimal stundensatz = 0;
            decimal gesamtkosten = 0;
            decimal aktkosten = 0;
            decimal budgetprojekt = 0;
            decimal verbrauchtebudgetprojekt = 0;
            decimal stdbudget = 0;
            decimal eigenesbudgetprojekt = 0;
            decimal usereigbudgetprojekt = 0;
            string curusername = string.Empty;
            string currency = string.Empty;
            int curridprojekt = -1;

            if (cBProjektauswahlStat.SelectedIndex > -1)
            {
                // The project is looked up by its displayed name with single quotes doubled for
                // the filter. Column 0 is used as the project id, column 5 as the total budget and
                // column 6 as the currency.
                System.Data.DataRow[] projekt = ids.Suchen("tblProjekte", "Projekt='" + cBProjektauswahlStat.SelectedItem.ToString().Replace("'", "''") + @"'", "Projekt ASC");
                if (meine == false)
                {
                    this.LLbStatmeineDaten.Text = "zeige nur meine Daten";
                    if (projekt.Length > 0)
                    {
                        curridprojekt = (int)projekt[0].ItemArray[0];
                        currency = projekt[0].ItemArray[6].ToString();
                        System.Data.DataRow[] projektdaten = ids.Suchen("tblDaten", "idProjekt=" + curridprojekt, null);
                        // The user's own budget comes from column 3 of the tblUserdaten row. It
                        // stays 0 when there is no row or the value does not convert.
                        System.Data.DataRow[] usereigbudget = ids.Suchen("tblUserdaten", "idBenutzer=" + user + " AND idProjekt=" + (int)projekt[0].ItemArray[0], null);
                        if (usereigbudget.Length > 0)
                        {
                            try
                            {
                                usereigbudgetprojekt = Convert.ToDecimal(usereigbudget[0].ItemArray[3]);
                            }
                            catch
                            {
                            }
                        }
                        budgetprojekt = Convert.ToDecimal(projekt[0].ItemArray[5]);
                        this.DGVStatistik.Columns[0].Visible = true;
                        
                        if (projektdaten.Length > 0)
                        {
                            // A date or time that cannot be converted falls back to the current
                            // moment instead of skipping the row. The cost (column 6) and minutes
                            // (column 5) of every row go into the totals.
                            for (int i = 0; i < projektdaten.Length; i++)
                            {
                                try
                                {
                                    datum = System.Convert.ToDateTime(projektdaten[i].ItemArray[7]);
                                }
                                catch
                                {
                                    datum = System.DateTime.Now;
                                }
                                try
                                {
                                    start = System.Convert.ToDateTime(projektdaten[i].ItemArray[3]);
                                }
                                catch
                                {
                                    start = System.DateTime.Now;
                                }
                                try
                                {
                                    ende = System.Convert.ToDateTime(projektdaten[i].ItemArray[4]);
                                }
                                catch
                                {
                                    ende = System.DateTime.Now;
                                }
                                aktkosten = Convert.ToDecimal(projektdaten[i].ItemArray[6]);
                                gesamtkosten += aktkosten;
                                stundensatz = Convert.ToDecimal(projektdaten[i].ItemArray[9]);
                                stdbudget = Convert.ToDecimal(projektdaten[i].ItemArray[10]);
                                // eigenesbudgetprojekt changes only on the current user's rows.
                                // Other members' rows repeat the most recent value seen, and rows
                                // before the first own row show 0.
                                if ((int)projektdaten[i].ItemArray[1] == user)
                                {
                                    eigenesbudgetprojekt = Convert.ToDecimal(projektdaten[i].ItemArray[11]);
                                }
                                // The displayed name is column 3 of the tblBenutzer row. If no
                                // user row is found, the name from the previous row stays.
                                System.Data.DataRow[] benutzer = ids.Suchen("tblBenutzer", "idBenutzer=" + (int)projektdaten[i].ItemArray[1], null);
                                if (benutzer.Length > 0)
                                {
                                    curusername = benutzer[0].ItemArray[3].ToString();
                                }
                                gesamtzeit += System.Convert.ToInt32(projektdaten[i].ItemArray[5].ToString());
                                this.DGVStatistik.Rows.Add(new object[]
				                {
					                curusername, 
					                datum.ToShortDateString(), 
					                start.ToShortTimeString() + " Uhr", 
					                ende.ToShortTimeString() + " Uhr", 
					                projektdaten[i].ItemArray[5].ToString(), 
					                stundensatz.ToString("N"), 
					                aktkosten.ToString("N") + " " + currency, 
					                stdbudget.ToString("N") + " " + currency, 
					                eigenesbudgetprojekt.ToString("N") + " " + currency,
					                projektdaten[i].ItemArray[8].ToString()
				                });

                            }
                        }
                    }
                }
                else
                {
                    this.LLbStatmeineDaten.Text = "zeige alle Daten";
                    if (projekt.Length > 0)
                    {
                        currency = projekt[0].ItemArray[6].ToString();
                        curridprojekt = (int)projekt[0].ItemArray[0];
                        // In this mode the query is limited to the current user, and the name
                        // column is filled from Settings LastUser instead of a tblBenutzer lookup.
                        System.Data.DataRow[] projektdaten = ids.Suchen("tblDaten", "idProjekt=" + curridprojekt + " AND idBenutzer=" + user, null);
                        System.Data.DataRow[] usereigbudget = ids.Suchen("tblUserdaten", "idBenutzer=" + user + " AND idProjekt=" + (int)projekt[0].ItemArray[0], null);
                        if (usereigbudget.Length > 0)
                        {
                            try
                            {
                                usereigbudgetprojekt = Convert.ToDecimal(usereigbudget[0].ItemArray[3]);
                            }
                            catch
                            {
                            }
                        }
                        this.DGVStatistik.Columns[0].Visible = false;
                        
                        budgetprojekt = Convert.ToDecimal(projekt[0].ItemArray[5]);
                        if (projektdaten.Length > 0)
                        {
                            for (int i = 0; i < projektdaten.Length; i++)
                            {
                                try
                                {
                                    datum = System.Convert.ToDateTime(projektdaten[i].ItemArray[7]);
                                }
                                catch
                                {
                                    datum = System.DateTime.Now;
                                }
                                try
                                {
                                    start = System.Convert.ToDateTime(projektdaten[i].ItemArray[3]);
                                }
                                catch
                                {
                                    start = System.DateTime.Now;
                                }
                                try
                                {
                                    ende = System.Convert.ToDateTime(projektdaten[i].ItemArray[4]);
                                }
                                catch
                                {
                                    ende = System.DateTime.Now;
                                }
                                aktkosten = Convert.ToDecimal(projektdaten[i].ItemArray[6]);
                                gesamtkosten += aktkosten;
                                stundensatz = Convert.ToDecimal(projektdaten[i].ItemArray[9]);
                                stdbudget = Convert.ToDecimal(projektdaten[i].ItemArray[10]);
                                if ((int)projektdaten[i].ItemArray[1] == user)
                                {
                                    eigenesbudgetprojekt = Convert.ToDecimal(projektdaten[i].ItemArray[11]);
                                }
                                curusername = Zeiterfassung.Properties.Settings.Default.LastUser;
                                gesamtzeit += System.Convert.ToInt32(projektdaten[i].ItemArray[5].ToString());
                                this.DGVStatistik.Rows.Add(new object[]
				                {
					                curusername, 
					                datum.ToShortDateString(), 
					                start.ToShortTimeString() + " Uhr", 
					                ende.ToShortTimeString() + " Uhr", 
					                projektdaten[i].ItemArray[5].ToString(), 
					                stundensatz.ToString("N"), 
					                aktkosten.ToString("N") + " " + currency, 
					                stdbudget.ToString("N") + " " + currency, 
					                eigenesbudgetprojekt.ToString("N") + " " + currency,
					                projektdaten[i].ItemArray[8].ToString()
				                });

                            }
                        }
                    }
                }
                
            }
            this.lblStatGesamtpreis.Text =  gesamtkosten.ToString("N") + " " + currency;
            this.lblStatGesamtzeit.Text = gesamtzeit.ToString() + " min";
            object budgetusedupres = 0;
            object usereigbudgetusedupres = 0;
            // The remaining total budget is the project budget minus the smallest Budget value
            // stored in the project's tblDaten rows. Example: 1000 and a minimum of 350 show
            // 650,00. With no rows MinValue yields DBNull and 0,00 is shown.
            if (budgetprojekt > 0)
            {
                 budgetusedupres = this.ids.MinValue("tblDaten", "Budget", "idProjekt=" + curridprojekt);

				if (!Convert.IsDBNull(budgetusedupres))
				{
					this.lblStatBudget.Text = (budgetprojekt-Convert.ToDecimal(budgetusedupres)).ToString("N") + " " + currency;
				}
				else
				{
					this.lblStatBudget.Text = "0,00 " + currency;
				}
            }
            else
            {
                this.lblStatBudget.Text = "0,00 " + currency;
            }

            // The same rule applies to the own budget, using the smallest eigBudget among this
            // user's rows of the project.
            if (usereigbudgetprojekt > 0)
            {
                usereigbudgetusedupres = this.ids.MinValue("tblDaten", "eigBudget", "idProjekt=" + curridprojekt + " AND idBenutzer=" + user);

				if (!Convert.IsDBNull(usereigbudgetusedupres))
				{
					this.lblStateigBudget.Text = (usereigbudgetprojekt-Convert.ToDecimal(usereigbudgetusedupres)).ToString("N") + " " + currency;
				}
				else
				{
					this.lblStateigBudget.Text = "0,00 " + currency;
				}
            }
            else
            {
                this.lblStateigBudget.Text = "0,00 " + currency;
            }
        }
        /// <summary>
        /// Runs on form load. If zf.xml exists, it turns its elements into a tblDaten row and
        /// inserts it. The file is deleted only after Neu returns an id, so a failed insert keeps
        /// it for the next start.
        /// </summary>
        private void checkDead()
        {
            System.IO.FileInfo fileinfo = new System.IO.FileInfo(System.IO.Path.Combine(this.userpfad, "zf.xml"));
            if (fileinfo.Exists)
            {
                System.Collections.Hashtable ht = new System.Collections.Hashtable();
                System.Xml.XmlTextReader xtr = new System.Xml.XmlTextReader(System.IO.Path.Combine(this.userpfad, "zf.xml"));
                try
                {
                    // Each known element name adds one key. ReadString then leaves the reader on
                    // that element's end tag, and Read moves past it. Unknown names such as
                    // Projekt or daten are ignored.
                    while (xtr.Read())
                    {
                        switch (xtr.Name)
                        {
                            case "ProjektId":
                                ht.Add("idProjekt", System.Convert.ToInt32(xtr.ReadString()));
                                break;
                            case "Start":
                        		ht.Add("start", xtr.ReadString());
                                break;
                            case "User":
                                ht.Add("idBenutzer", System.Convert.ToInt32(xtr.ReadString()));
                                break;
                            case "Summe":
                                ht.Add("preis", System.Convert.ToDecimal(xtr.ReadString()));
                                break;
                            case "Endzeit":
								ht.Add("ende", xtr.ReadString());
                                break;
                            case "Datum":
								ht.Add("Datum", xtr.ReadString());
                                break;
                            case "Zeit":
                                ht.Add("zeit", System.Convert.ToInt32(xtr.ReadString()));
                                break;
                            case "Bemerkung":
								ht.Add("Status", xtr.ReadString());
                                break;
                            case "Budget":
                                ht.Add("Budget", System.Convert.ToDecimal(xtr.ReadString()));
                                break;
                            case "eigBudget":
                                ht.Add("eigBudget", System.Convert.ToDecimal(xtr.ReadString()));
                                break;
                            case "Einheit":
                                ht.Add("Einheit", System.Convert.ToDecimal(xtr.ReadString()));
                                break;
                            default:                                
                                break;                            
                        }                        
                    }                    
                }
                catch{ ht.Clear(); }
                xtr.Close();
                // A file that held none of the known elements inserts nothing. Otherwise whatever
                // keys were read are inserted, even if some are missing.
                if (ht.Count > 0)
                {
                    int neueId = ids.Neu("tblDaten", ht);
                    if (neueId > -1)
                    {
                        System.IO.File.Delete(System.IO.Path.Combine(this.userpfad, "zf.xml"));
                        this.tick = 0;
                    }
                }
            }
        }
        private void LLbStatmeineDaten_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // The link text written by erstelleStatistik decides which view comes next, so the two
            // texts must stay identical in both places.
            if (this.LLbStatmeineDaten.Text == "zeige nur meine Daten")
            {
                this.erstelleStatistik(true);
                return;
            }
            this.erstelleStatistik(false);
        }

        private void startToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this.start_timer();
        }

        private void stopToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Stopping only when Zeittimer runs keeps stop_timer and its save from running twice.
            if (this.Zeittimer.Enabled)
            this.stop_timer();
        }

        /// <summary>
        /// Steps through the tray animation frames and wraps to 0 at the count of imageListNotify.
        /// The same index is used on the red list whenever minusbudget or minuseigbudget is set.
        /// Each frame is scaled to 16×16 and converted to an icon.
        /// </summary>
        private void notifyTimer_Tick(object sender, System.EventArgs e)
        {
            this.Iconindex++;
            if (Iconindex >= imageListNotify.Images.Count)
            {
                Iconindex = 0;
            }

            if (minusbudget || minuseigbudget)
            {
                bm = new System.Drawing.Bitmap(imageListNotifyRot.Images[Iconindex], new System.Drawing.Size(16, 16));
            }
            else
            {
                bm = new System.Drawing.Bitmap(imageListNotify.Images[Iconindex], new System.Drawing.Size(16, 16));
            }
            this.notifyIcon1.Icon = IconEncoder.Converter.BitmapToIcon(bm);
        }

        private void UhrTimer_Tick(object sender, System.EventArgs e)
        {
            this.statusZeit.Text = System.DateTime.Now.ToString();
        }

        private void statusInfo_Click(object sender, System.EventArgs e)
        {
            // The about box is shown without blocking the main window.
            AboutBox _AboutBox = new AboutBox();
            _AboutBox.Show();
        }

        /// <summary>
        /// Exports the statistics grid to the chosen file. The status text is set after the export
        /// call returns.
        /// </summary>
        private void saveFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ExcelFunktion.DatagridViewtoExcel(this.DGVStatistik, this.saveFileDialog1.FileName,true);
            this.statusAblauf.Text = "Daten erfolgreich exportiert";
        }

        /// <summary>
        /// The button works in two steps. When its caption is "Neu", it clears the user fields,
        /// switches the caption to "Speichern" and disables itself until
        /// TbKonfigUserBenutzername_Leave enables it again. The second click validates the input
        /// and inserts the user.
        /// </summary>
        private void BtnKonfigUserNeu_Click(object sender, System.EventArgs e)
        {
            if (BtnKonfigUserNeu.Text == "Neu")
            {
                this.LeereBenutzer();
                this.BtnKonfigUserNeu.Text = "Speichern";
                this.BtnKonfigUserNeu.Enabled = false;
                return;
            }
            System.Collections.Hashtable benutzerdaten = new System.Collections.Hashtable();
            if (string.IsNullOrEmpty(this.TbKonfigUserBenutzername.Text))
            {
                MessageBox.Show("Es wurde noch kein Benutzername eingegeben");
                this.TbKonfigUserBenutzername.Focus();
                return;
            }
            // With an empty first password field no Passwort key is added, so the new user is
            // stored without one.
            if (this.TbKonfigUserPW1.Text != "")
            {
                if (this.TbKonfigUserPW1.Text == this.TbKonfigUserPW2.Text)
                {
                    benutzerdaten.Add("Passwort", this.TbKonfigUserPW1.Text);
                }
                else
                {
                    MessageBox.Show("Die Passwortwiederholung stimmt nicht mit dem eingegebenen Passwort überein!");
                    this.TbKonfigUserPW2.Focus();
                    return;
                }
            }
            benutzerdaten.Add("Vorname", this.TbKonfigUserVorname.Text);
            benutzerdaten.Add("Nachname", this.TbKonfigUserNachname.Text);
            benutzerdaten.Add("Benutzername", this.TbKonfigUserBenutzername.Text);
            // A name already present in tblBenutzer, compared with single quotes doubled, stops
            // the insert.
            System.Data.DataRow[] tbusername = ids.Suchen("tblBenutzer", "Benutzername='" + this.TbKonfigUserBenutzername.Text.Replace("'", "''") + "'", null);
            if (tbusername.Length > 0)
            {
                MessageBox.Show("Dieser Benutzername ist bereits vergeben");
                return;
            }

            // The new row's id becomes idBenutzer, which TbKonfigUserBenutzername_Leave uses to
            // enable BtnKonfigUser.
            this.idBenutzer = this.ids.Neu("tblBenutzer", benutzerdaten);
            this.BtnKonfigUserNeu.Text = "Neu";
            this.BtnKonfigUserNeu.Enabled = true;
            this.ShowBenutzer();
        }

        /// <summary>
        /// A blank or whitespace-only user name disables both user buttons. BtnKonfigUser is
        /// enabled only when a user is selected, that is when idBenutzer is not -1.
        /// </summary>
        private void TbKonfigUserBenutzername_Leave(object sender, System.EventArgs e)
        {
            if (string.IsNullOrEmpty(this.TbKonfigUserBenutzername.Text.Trim()))
            {
                this.BtnKonfigUserNeu.Enabled = false;
                this.BtnKonfigUser.Enabled = false;
                return;
            }
            else
            {
                this.BtnKonfigUserNeu.Enabled = true;
                if (this.idBenutzer != -1)
                {
                    this.BtnKonfigUser.Enabled = true;
                }
            }
        }
    }
}    
