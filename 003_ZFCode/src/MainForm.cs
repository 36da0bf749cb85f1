/*
 * Holds the main window's shared state and its start-up sequence. On load it opens the OleDb
 * database named in the settings, adds missing schema items, registers five tables in an
 * InitDataSet with lastLoad seeded to 0, stores any leftover session file through checkDead, and
 * then logs the user in. All table access goes through ids. lastLoad holds, per table, the value
 * passed to prüfeKonflikte. Tab switching refreshes the chosen tab or logs out, and start_timer
 * and stop_timer bracket a recording session whose end is written by schreibeDB.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using Funktionen;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Diagnostics;
using Zeiterfassung.Properties;
using System.Runtime.InteropServices;

namespace Zeiterfassung
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// The connection is opened and closed around each block of schema commands rather than
        /// kept open.
        /// </summary>
        internal OleDbConnection Conn;
        private InitDataSet ids;
        /// <summary>
        /// konfliktstatus holds the result of the latest prüfeKonflikte call. Only 0 and 1 let a
        /// save continue.
        /// </summary>
        private int konfliktstatus;
        /// <summary>
        /// meldung_status is passed into every prüfeKonflikte call and is set true after a status
        /// of 1.
        /// </summary>
        private bool meldung_status;
        /// <summary>
        /// StdSatz is the selected hourly rate. 0 means none is selected, and start_timer then
        /// refuses to start.
        /// </summary>
        private decimal StdSatz;
        private decimal summ;
        /// <summary>
        /// tick is reset to 0 on start and stop. schreibeDB stores a session only while it is above
        /// 0.
        /// </summary>
        private decimal tick;
        private bool LadeProjektNeu;
        /// <summary>
        /// minusbudget and minuseigbudget switch notifyTimer_Tick to the red icon list.
        /// </summary>
        private bool minusbudget;
        private bool minuseigbudget;
        private System.Xml.XmlTextWriter xmlWriter;
        private TimeSpan zeit;
        private decimal budget;
        private decimal eigbudget;
        /// <summary>
        /// budget_org and eigbudget_org are the reference values the project save compares against
        /// to decide whether tblDaten rows must be shifted.
        /// </summary>
        private decimal budget_org;
        private decimal eigbudget_org;
        /// <summary>
        /// lasttab is the tab reselected after logout and after stopping the timer.
        /// </summary>
        private TabPage lasttab;
        private int Iconindex;
        private Bitmap bm;

        [DllImport("kernel32.dll", SetLastError = true)]
        static extern int SetProcessWorkingSetSize(IntPtr process, int minimumWorkingSetSize, int maximumWorkingSetSize);

        /// <summary>
        /// Returns true when a SELECT on the table can be opened, and false when it throws.
        /// Conn.Open sits outside the try, so a failure to open propagates. The connection is
        /// closed in finally on both outcomes.
        /// </summary>
        private bool checkTable(string table, string primkey)
        {
            ALCommand.Clear();
            ALCommand.Add(new OleDbCommand("SELECT * FROM " + table, Conn));
            Conn.Open();
            try
            {
                ALCommand[0].ExecuteReader().Close();
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                Conn.Close();
            }
        }

        /// <summary>
        /// Each statement runs in its own try, so a table or column that already exists only logs
        /// its message and the remaining statements still run. The CREATE must come first so the
        /// following ALTERs have a table to add to.
        /// </summary>
        private void CreateTable()
        {
            ALCommand.Clear();
            ALCommand.Add(new OleDbCommand("Create Table tblChange", Conn));
            ALCommand.Add(new OleDbCommand("Alter Table tblChange ADD Column IdChange INT IDENTITY PRIMARY KEY", Conn));
            ALCommand.Add(new OleDbCommand("Alter Table tblChange ADD Column Tabelle Text (50) ", Conn));
            ALCommand.Add(new OleDbCommand("Alter Table tblChange ADD Column Zeitstempel INT", Conn));
            ALCommand.Add(new OleDbCommand("Alter Table tblChange ADD Column IPAdresse TEXT (50) ", Conn));
            ALCommand.Add(new OleDbCommand("Alter Table tblChange ADD Column Name Text (50) ", Conn));
            ALCommand.Add(new OleDbCommand("Alter Table tblChange ADD Column Löschen INT", Conn));
            ALCommand.Add(new OleDbCommand("Alter Table Projekte ADD Column Währung Text(5)", Conn));
            ALCommand.Add(new OleDbCommand("Alter Table Projekte ADD Column LastChange INT", Conn));
            ALCommand.Add(new OleDbCommand("Alter Table benutzer ADD Column LastChange INT", Conn));
            ALCommand.Add(new OleDbCommand("Alter Table daten ADD Column LastChange INT", Conn));
            Conn.Open();
            for (int i = 0; i < ALCommand.Count; i++)
            {
                try
                { ALCommand[i].ExecuteNonQuery(); }
                catch (Exception ex) { Debug.WriteLine(ex.Message); }
            }
            Conn.Close();
        }

        /// <summary>
        /// Same pattern as CreateTable for the customer table, plus the idKunden column on
        /// tblProjekte. MainForm_Load calls it inside a try, so a failing Open is ignored as well.
        /// </summary>
        private void CreateKundenTable()
        {
            Conn.Open();
            ArrayList alc = new ArrayList();
            alc.Add(new OleDbCommand("Create Table tblKunden", Conn));
            alc.Add(new OleDbCommand("Alter Table tblKunden ADD Column idKunden INT IDENTITY PRIMARY KEY", Conn));
            alc.Add(new OleDbCommand("Alter Table tblKunden ADD Column Firma Text (255) ", Conn));
            alc.Add(new OleDbCommand("Alter Table tblKunden ADD Column Ansprechpartner Text (255)", Conn));
            alc.Add(new OleDbCommand("Alter Table tblKunden ADD Column Adresse TEXT (255) ", Conn));
            alc.Add(new OleDbCommand("Alter Table tblKunden ADD Column PLZ Text (10) ", Conn));
            alc.Add(new OleDbCommand("Alter Table tblKunden ADD Column Ort TEXT (255)", Conn));
            alc.Add(new OleDbCommand("Alter Table tblKunden ADD Column Telefon Text (50)", Conn));
            alc.Add(new OleDbCommand("Alter Table tblKunden ADD Column Fax Text (50)", Conn));
            alc.Add(new OleDbCommand("Alter Table tblKunden ADD Column Mobil TEXT (50) ", Conn));
            alc.Add(new OleDbCommand("Alter Table tblKunden ADD Column Mail TEXT (100) ", Conn));
            alc.Add(new OleDbCommand("Alter Table tblKunden ADD Column LastChange INT", Conn));
            alc.Add(new OleDbCommand("Alter Table tblProjekte ADD Column idKunden INT ", Conn));
            for (int i = 0; i < alc.Count; i++)
            {
                try
                { ((OleDbCommand)alc[i]).ExecuteNonQuery(); }
                catch (Exception ex) { Debug.WriteLine(ex.Message); }
            }
            Conn.Close();
        }

        /// <summary>
        /// Forces a full garbage collection and waits for finalizers. On NT-based Windows it then
        /// calls SetProcessWorkingSetSize with -1 and -1, which asks the system to trim the process
        /// working set.
        /// </summary>
        public void FlushMemory()
        {
            // Flush di memory araound
            GC.Collect();
            GC.WaitForPendingFinalizers();
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                SetProcessWorkingSetSize(Process.GetCurrentProcess().Handle, -1, -1);
            }
        }

        #region Initialized Variables
        /// <summary>
        /// ALCommand is shared by checkTable and CreateTable, and each clears it before use.
        /// </summary>
        List<OleDbCommand> ALCommand = new List<OleDbCommand>();

        /// <summary>
        /// user is -1 while no one is logged in. Logout sets it back to -1.
        /// </summary>
        internal int user = -1;
        private string währung = "€";
        /// <summary>
        /// lastLoad is keyed by table name, and its values are unboxed with (int) before each
        /// conflict check, so every key needs an int value before its first save.
        /// </summary>
        internal Hashtable lastLoad = new Hashtable();

        private int idBenutzer = -1;
        private DateTime startzeit = System.DateTime.Now;
        private DateTime endzeit = System.DateTime.Now;

        /// <summary>
        /// IdBenutzerProjekt holds the "id,id," member string built by the project handlers.
        /// </summary>
        private string IdBenutzerProjekt = string.Empty;
        /// <summary>
        /// idProjektAktuell is -1 while no project is selected, which keeps BtnProjekteÄndern
        /// disabled.
        /// </summary>
        private int idProjektAktuell = -1;

        /// <summary>
        /// Per-user folder under local application data, where zf.xml is written.
        /// </summary>
        private string userpfad = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "digital-services", "ZF");
        private int idKunde = -1;
        #endregion

        #region Initialized Methods

        public MainForm()
        {
            InitializeComponent();
            helpProvider1.HelpNamespace = "Handbuch_Zeiterfassung_2.chm";
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            Conn = new OleDbConnection(Settings.Default.connectionstring);
            // The database file path comes from the connection's DataSource and is split into
            // folder and file name for InitDataSet.
            string pfad = new FileInfo(Conn.DataSource).DirectoryName;
            string dbname = new FileInfo(Conn.DataSource).Name;
            try
            {
                CreateKundenTable();
            }
            catch { }

            statusVersion.Text = "V " + Application.ProductVersion;

            ids = new InitDataSet(Conn, pfad, dbname, statusUser.Text);
            ids._Änderung = true;
            // Each table is registered with its primary-key column, and its lastLoad entry is
            // seeded with 0 so the (int) casts in the save handlers never meet a missing key.
            ids.SetTables("tblBenutzer", "idBenutzer");
            lastLoad.Add("tblBenutzer", 0);
            ids.SetTables("tblDaten", "idDaten");
            lastLoad.Add("tblDaten", 0);
            ids.SetTables("tblProjekte", "idProjekt");
            lastLoad.Add("tblProjekte", 0);
            ids.SetTables("tblUserdaten", "idUserdaten");
            lastLoad.Add("tblUserdaten", 0);
            ids.SetTables("tblKunden", "idKunden");
            lastLoad.Add("tblKunden", 0);
            // checkDead runs before login and depends only on userpfad, so a leftover session is
            // stored whoever logs in next.
            checkDead();
            autologin();
            lasttab = tabControl1.TabPages[0];
        }

        /// <summary>
        /// With autologin on, the user saved in Settings LastUser is looked up with quotes doubled,
        /// and null is treated as empty. If found, it is logged in directly. Otherwise, and
        /// whenever autologin is off, LoginForm is shown modally. Projektauswahl runs on all three
        /// paths.
        /// </summary>
        private void autologin()
        {
            if (Settings.Default.autologin)
            {
                DataRow[] dr = ids.SuchenIntern("tblBenutzer", "Benutzername='" + (Settings.Default.LastUser ?? string.Empty).Replace("'", "''") + "'", null);
                if (dr.Length > 0)
                {
                    // Columns 1 and 2 form the status-bar name and column 0 is the user id.
                    // lastLoad for tblBenutzer is refreshed for that id.
                    statusUser.Text = dr[0].ItemArray[1].ToString() + " " + dr[0].ItemArray[2].ToString();
                    user = (int)dr[0].ItemArray[0];
                    lastLoad["tblBenutzer"] = ids.getLastLoad("tblBenutzer", user);
                    ids.BenutzerName = Settings.Default.LastUser;
                    Projektauswahl();
                }
                else
                {
                    LoginForm LF1 = new LoginForm(this, ids);
                    LF1.ShowDialog();
                    Projektauswahl();
                }
            }
            else
            {
                LoginForm LF1 = new LoginForm(this, ids);
                LF1.ShowDialog();
                Projektauswahl();
            }
        }

        private void Projektauswahl()
        {
            comboBoxProjekt.Items.Clear();
            cBProjektauswahlStat.Items.Clear();

            DataRow[] projektliste = this.ids.Suchen("tblProjekte", "alle", "Projekt ASC");
            if (projektliste.Length > 0)
            {
                for (int i = 0; i < projektliste.Length; i++)
                {
                    // A comma is put in front of the stored member list so every id can be matched
                    // as ",id,". Example: "13,7," becomes ",13,7,", which matches user 7 but not
                    // user 3.
                    if (("," + projektliste[i].ItemArray[2].ToString()).Contains("," + user + ","))
                    {
                        comboBoxProjekt.Items.Add(projektliste[i].ItemArray[1].ToString());
                        cBProjektauswahlStat.Items.Add(projektliste[i].ItemArray[1].ToString());
                    }
                }
            }
        }
        #endregion

        #region Be- oder entfernter Code


        /// <summary>
        /// Tabs 0 to 4 remember themselves in lasttab and refresh their content. Tab 5 acts as a
        /// logout button: the switch is cancelled and Logout reselects lasttab.
        /// </summary>
        private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
        {
            switch (e.TabPageIndex)
            {
                case 0:
                    {
                        lasttab = e.TabPage;
                        ShowErfassung();
                        break;
                    }
                case 1:
                    {
                        lasttab = e.TabPage;
                        ShowKunde();
                        break;
                    }
                case 2:
                    {
                        lasttab = e.TabPage;
                        ShowProjekte();
                        break;
                    }
                case 3:
                    {
                        lasttab = e.TabPage;
                        ShowBenutzer();
                        break;
                    }
                case 4:
                    {
                        lasttab = e.TabPage;
                        ShowStatistik();
                        break;
                    }
                case 5:
                    {
                        e.Cancel = true;
                        Logout();
                        break;
                    }
            }
        }

        private void Logout()
        {
            user = -1;
            tabControl1.SelectedTab = lasttab;
            LeereForm();
            LoginForm LF1 = new LoginForm(this, ids);
            // The lists are reloaded only when the login dialog is not cancelled. After a cancel
            // the form stays cleared with user -1.
            if (LF1.ShowDialog() != DialogResult.Cancel)
            {
                ShowProjekte();
                LeereBenutzer();
                ShowBenutzer();
                DGVStatistik.Rows.Clear();
                Projektauswahl();
            }
        }

        private void LeereForm()
        {
            statusUser.Text = string.Empty;
            statusAblauf.Text = string.Empty;
            LeereProjektdetails();
            LeereZeiterfassung();
        }

        private void LeereZeiterfassung()
        {
            // A running session is stopped first so schreibeDB stores it while the labels still
            // hold its values. The fields below reset those labels.
            if (Zeittimer.Enabled)
            { stop_timer(); }
            comboBoxProjekt.Items.Clear();
            comboBoxProjekt.Text = "Projekt wählen";
            StdSatz = 0;
            comboBoxStdSatz.Items.Clear();
            comboBoxStdSatz.Text = "Stundensatz wählen";
            währung = string.Empty;
            lblaktPreisWährung.Text = währung;
            lblRestBudgetWährung.Text = währung;
            lblResteigBudgetWährung.Text = währung;
            lblStundensatzWährung.Text = währung;
            lblbudgetwährung.Text = währung;
            lbleigbudgetwährung.Text = währung;
            lbleigBudgetDat.Text = "0,00";
            lblBudgetDat.Text = "0,00";
            lblBudgetWegDat.Text = "0,00";
            lbleigBudgetWegDat.Text = "0,00";
            lblabelZeitDat.Text = "0";
            lblAktSummeDat.Text = "0,00";
            textBoxBemerkung.Text = string.Empty;
        }

        private void ShowErfassung()
        {
        }

        /// <summary>
        /// Rebuilds both project grids. Private projects of a member go only to DGVmeineProjekte,
        /// and public ones to both grids with different icons. Public projects of other users go
        /// only to DGValleProjekte, and private projects of other users are not shown. Column 8 is
        /// the private flag and column 2 the member list.
        /// </summary>
        private void ShowProjekte()
        {
            LeereProjektdetails();
            DGValleProjekte.Rows.Clear();
            DGVmeineProjekte.Rows.Clear();
            ShowKunde();
            ShowBenutzer();
            DataRow[] projektliste = this.ids.Suchen("tblProjekte", "alle", "Projekt ASC");
            if (projektliste.Length > 0)
            {
                for (int i = 0; i < projektliste.Length; i++)
                {
                    decimal ist = Convert.ToDecimal(projektliste[i].ItemArray[5]);
                    DataRow[] drbudget = this.ids.Suchen("tblUserdaten", "idBenutzer=" + user + "AND idProjekt=" + (int)projektliste[i].ItemArray[0], null);
                    if (drbudget.Length > 0)
                    {
                        try
                        {
                            decimal eigenesBudget = Convert.ToDecimal(drbudget[0].ItemArray[3]);
                            int iduserdaten = (int)drbudget[0].ItemArray[0];
                        }
                        catch
                        {
                        }
                    }
                    if (("," + projektliste[i].ItemArray[2].ToString()).Contains("," + user + ","))
                    {
                        if ((bool)projektliste[i].ItemArray[8] == true)
                        { DGVmeineProjekte.Rows.Add(Resources.privat, projektliste[i].ItemArray[1].ToString(), (int)projektliste[i].ItemArray[0], projektliste[i].ItemArray[2].ToString()); }
                        else
                        {
                            DGValleProjekte.Rows.Add(Resources.user_, projektliste[i].ItemArray[1].ToString(), (int)projektliste[i].ItemArray[0], projektliste[i].ItemArray[2].ToString());
                            DGVmeineProjekte.Rows.Add(Resources.Hakengrün16, projektliste[i].ItemArray[1].ToString(), (int)projektliste[i].ItemArray[0], projektliste[i].ItemArray[2].ToString());
                        }
                    }
                    else
                    {
                        if ((bool)projektliste[i].ItemArray[8] == false)
                        { DGValleProjekte.Rows.Add(global::Zeiterfassung.Properties.Resources.user_logout_klein, projektliste[i].ItemArray[1].ToString(), (int)projektliste[i].ItemArray[0], projektliste[i].ItemArray[2].ToString()); }
                    }
                }
            }
            LadeProjektNeu = true;
        }

        /// <summary>
        /// The same ListboxBenutzer object is added to both list boxes, so both show the same
        /// entries in last-name order.
        /// </summary>
        private void ShowBenutzer()
        {
            LBUser.Items.Clear();
            LBBenutzer.Items.Clear();
            DataRow[] benutzer = this.ids.Suchen("tblBenutzer", "alle", "Nachname ASC");
            if (benutzer.Length > 0)
            {
                for (int i = 0; i < benutzer.Length; i++)
                {
                    ListboxBenutzer lb = new ListboxBenutzer();
                    lb.ID = (int)benutzer[i].ItemArray[0];
                    lb._vorname = benutzer[i].ItemArray[1].ToString();
                    lb._nachname = benutzer[i].ItemArray[2].ToString();
                    lb._benutzername = benutzer[i].ItemArray[3].ToString();
                    lb._passwort = benutzer[i].ItemArray[4].ToString();
                    LBUser.Items.Add(lb);
                    LBBenutzer.Items.Add(lb);
                }
            }
        }

        private void ShowStatistik()
        {
        }

        private void buttonStart_Click(object sender, EventArgs e)
        {
            start_timer();
        }

        /// <summary>
        /// Starting needs a nonzero StdSatz. The break timer interval is Settings Pausenzeit in
        /// minutes times 60000 milliseconds, for example 45 gives 2,700,000.
        /// </summary>
        private void start_timer()
        {
            if (StdSatz != 0)
            {
                pictureBox1.Image = global::Zeiterfassung.Properties.Resources.Uhren200;
                buttonStart.Enabled = false;
                buttonStop.Enabled = true;
                teatimer.Interval = Settings.Default.Pausenzeit * 60000;
                teatimer.Start();
                Zeittimer.Start();
                endzeit = System.DateTime.Now;
                startzeit = System.DateTime.Now;
                tick = 0;
                lblAktSummeDat.Text = "0,00";
                lblabelZeitDat.Text = "0";
                notifyTimer.Start();
                statusAblauf.Text = lblabelZeitDat.Text + " min - " + lblAktSummeDat.Text + " " + lblaktPreisWährung.Text;
                notifyIcon1.Text = "Zeiterfassung 2.0 gestartet\r\n" + statusAblauf.Text;
            }
            else
            {
                MessageBox.Show("Es wurde noch kein gültiger Stundensatz ausgewählt", "Stundensatz wählen", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }

        private void buttonStop_Click(object sender, EventArgs e)
        {
            if (Zeittimer.Enabled)
            { stop_timer(); }
        }

        private void stop_timer()
        {
            pictureBox1.Image = global::Zeiterfassung.Properties.Resources.Uhren200_Standbild;
            buttonStart.Enabled = true;
            buttonStop.Enabled = false;
            // endzeit must be set before schreibeDB, which stores it as the session end.
            endzeit = System.DateTime.Now;
            teatimer.Stop();
            Zeittimer.Stop();
            schreibeDB();
            // tick is cleared here whether or not schreibeDB inserted the row.
            tick = 0;
            notifyTimer.Stop();
            notifyIcon1.Icon = Resources.uhr;
            notifyIcon1.Text = "Zeiterfassung 2.0 gestoppt\r\nletzte Daten: " + statusAblauf.Text;
            tabControl1.SelectedTab = lasttab;
        }

        /// <summary>
        /// Changing the rate during a session stops and saves that session first. A selection that
        /// does not convert sets StdSatz to 0, which blocks the next start.
        /// </summary>
        private void comboBoxStdSatz_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Zeittimer.Enabled)
            { stop_timer(); }
            try
            { StdSatz = Convert.ToDecimal(comboBoxStdSatz.SelectedItem); }
            catch
            { StdSatz = 0; }
        }
        #endregion
    }
}
