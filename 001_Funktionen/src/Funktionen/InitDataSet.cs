/*
 * Keeps an in-memory DataSet of database tables, read and written through either SqlClient or
 * OleDb adapters, and coordinates edits between several running clients through a shared tblChange
 * table. Each registered table gets its own adapter plus tblChange rows holding a change counter,
 * a writer and a delete counter; every write bumps those values, and each client compares them
 * with the counters it last saw. Once the file watcher has reported a write to the watched file,
 * Suchen first calls LeseChangeSQC, which refills every table changed by another writer, clearing
 * it first when its delete counter moved. Edits, deletes and user-table changes only mark local
 * rows and queue the table; DBUpdate pushes the queue later, while Neu, NeuChange and BenutzerNeu
 * write at once. The change table must be loaded, and a table registered through SetTables, before
 * other methods can name it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Resources;
using System.Threading;
using System.IO;
using System.Net;
using System.Data.SqlClient;
using System.Collections;

namespace Funktionen
{
    /// <summary>
    /// Datenbankklasse
    /// Bezeichnungen und Strukturen müssen eingehalten werden!
    /// </summary>
    public class InitDataSet
    {
        #region "Variablendeklarationen"
        /// <summary>
        /// Selects the SqlClient branch when true and the OleDb branch otherwise; every database
        /// method branches on it, and HTDataAdapter holds adapters of the matching type, so
        /// adapters are cast by this flag.
        /// </summary>
        private bool sql;
        private bool mysql;
        private bool änderungsbehandlung;
        /// <summary>
        /// Holds every table loaded through SetTables or Benutzerverwaltung; each constructor
        /// switches off EnforceConstraints so refills, placeholder keys and relations are not
        /// checked against constraints.
        /// </summary>
        private DataSet DS = new DataSet("DataSetDatenbank");
     
        private OleDbConnection conn;
        private SqlConnection sqlconn;
        /// <summary>
        /// Running number used to give each adapter's table mapping a distinct source name; it only
        /// grows when a table has been registered.
        /// </summary>
        private Int32 tablecount;
        private String FilePath = "";
        private String FileName = "";
        /// <summary>
        /// Per table, the change counter last seen in or written to tblChange. Values are Int64
        /// when seeded by the constructor and strings after any update, so every read goes through
        /// Convert.ToInt64.
        /// </summary>
        Hashtable HTÜberwachung = new Hashtable();
        /// <summary>
        /// Per table, the delete counter last seen; a different value in tblChange means the table
        /// must be cleared before it is refilled.
        /// </summary>
        Hashtable HTLöschen = new Hashtable();
        /// <summary>
        /// Per table, set when rows were deleted locally or SetNull ran, and reset when the next
        /// change-table bump raises the delete counter.
        /// </summary>
        Hashtable HTLöschenLokal = new Hashtable();
        /// <summary>
        /// Maps a table name to its adapter, a SqlDataAdapter or OleDbDataAdapter depending on sql;
        /// the update and refill code casts to that type.
        /// </summary>
        Hashtable HTDataAdapter = new Hashtable();
        string TableBenutzer = string.Empty;
        /// <summary>
        /// Adapters and local copy for tblChange, whose rows carry, per tracked table, the change
        /// counter, writer fields and delete counter.
        /// </summary>
        OleDbDataAdapter ODChange = new OleDbDataAdapter();
        SqlDataAdapter ODChange_SQL = new SqlDataAdapter();
        DataTable DTChange = new DataTable("tblChange");

        /// <summary>
        /// Tick of the last write reported by the file watcher and the tick already handled; both
        /// start at construction time, so no refresh runs until the watcher fires.
        /// </summary>
        long AktChangeSqcTick = System.DateTime.Now.Ticks;
        long LastChangeSqcTick = System.DateTime.Now.Ticks;
        long AktChangeSQLTick = 0;
        long LastChangeSQLTick = 0;
        /// <summary>
        /// Configured only by the four-argument constructors through filewatch.
        /// </summary>
        FileSystemWatcher filewatcher = new FileSystemWatcher();
        /// <summary>
        /// Written into change rows by every bump and compared with the writer value of a change
        /// row to decide whether a change came from this machine.
        /// </summary>
        string ipadresse = string.Empty;
        string username = string.Empty;
        /// <summary>
        /// Failure counter shared by every retry loop in the class; a successful step resets it to
        /// 0.
        /// </summary>
        short ErrorTimerRound = 0;
        String _pfad = string.Empty;
        /// <summary>
        /// Supplies the random waits between retries, so clients retrying at once spread their
        /// attempts.
        /// </summary>
        System.Random rnd = new Random();

        /// <summary>
        /// Shared user object filled in by the login methods and returned to callers;
        /// Benutzerverwaltung creates it.
        /// </summary>
        private Benutzer ben;

        //Für OnRowUpdated
        private Int32 lastId;
        /// <summary>
        /// Names the key column OnRowUpdated writes a new identity into; lastId holds that
        /// identity, or -1 after a failed DBUpdateNeu.
        /// </summary>
        private String LastPrimKey = string.Empty;

        //für Änderungsbehandlung
        private List<String> UpdateTabellen = new List<String>();

        #endregion

        #region "Konstruktoren"
        /// <summary>
        /// Instanziiert ein DateSet mit Änderungsbehandlung
        /// </summary>
        /// <param name="conn">AccessDB-Verbindung</param>
        /// <param name="FilePath">Pfad zur Datenbank ohne Dateibezeichnung</param>
        /// <param name="FileName">Dateiname der Datenbank ohne Pfad</param>
        /// <param name="Benutzername">aktueller Benutzer</param>
        public InitDataSet(OleDbConnection conn, String FilePath, String FileName, string Benutzername)
        {
            // Loads tblChange through SetChangeTable first, then seeds the three tracking tables
            // from each change row with a positive IdChange, and finally starts the file watcher.
            // The local address is the first entry of the host's DNS lookup. Reading by position,
            // column 1 is used as the table name, column 2 as the change counter and column 5 as
            // the delete counter; a second change row for the same table name makes Hashtable.Add
            // throw and ends construction with an exception.
            this.conn = conn;
            this.FilePath = FilePath;
           
            this.username = Benutzername;
            DS.EnforceConstraints = false;
            this.FileName = FileName;

            this.sql = false;
            this.mysql = false;

            IPAddress[] adresslist = Dns.GetHostEntry(Dns.GetHostName()).AddressList;
            ipadresse = adresslist[0].ToString();
            SetChangeTable(); String PrimKey = this.DTChange.PrimaryKey[0].ToString();

            // Only positive keys are read, since rows created locally carry zero or negative
            // placeholder keys until the database assigns one.
            DataRow[] dr = this.DTChange.Select(PrimKey + ">0");
            if (dr.Length > 0)
            {
                String Tabelle;
                foreach (DataRow neu in dr)
                {
                    Tabelle = neu.ItemArray[1].ToString();
                    this.HTÜberwachung.Add(Tabelle, Convert.ToInt64(neu.ItemArray[2]));
                    this.HTLöschen.Add(Tabelle, Convert.ToInt64(neu.ItemArray[5]));
                    this.HTLöschenLokal.Add(Tabelle, false);
                }
            }
            filewatch();
        }

        /// <summary>
        /// Sets up an OleDb instance without tblChange and without a file watcher, so
        /// AktChangeSqcTick never advances and Suchen never triggers a refresh.
        /// </summary>
        public InitDataSet(OleDbConnection conn, String Benutzername)
        {
            this.conn = conn;
            
            this.username = Benutzername;
            DS.EnforceConstraints = false;

            this.sql = false;
            this.mysql = false;
        }

        /// <summary>
        /// SqlClient counterpart of the two-argument OleDb constructor, with the same absence of
        /// change loading and watching.
        /// </summary>
        public InitDataSet(SqlConnection sqlconn, String Benutzername)
        {
            this.sqlconn = sqlconn;

            this.username = Benutzername;
            DS.EnforceConstraints = false;

            this.sql = true;
            this.mysql = false;

            

        }

        /// <summary>
        /// SqlClient counterpart of the first constructor; sql is set to true before SetChangeTable
        /// runs, because SetChangeTable picks its adapter from that flag.
        /// </summary>
        public InitDataSet(SqlConnection sqlconn,String FilePath, String FileName, string Benutzername)
        {
            this.sqlconn = sqlconn;
            this.FilePath = FilePath;
            
            this.username = Benutzername;
            DS.EnforceConstraints = false;
            this.FileName = FileName;

            this.sql = true;
            this.mysql = false;
          
            IPAddress[] adresslist = Dns.GetHostEntry(Dns.GetHostName()).AddressList;
            ipadresse = adresslist[0].ToString();

            SetChangeTable();
            String PrimKey = this.DTChange.PrimaryKey[0].ToString();

            DataRow[] dr = this.DTChange.Select(PrimKey + ">0");
            if (dr.Length > 0)
            {
                String Tabelle; 
                foreach (DataRow neu in dr)
                {
                  
                    Tabelle = neu.ItemArray[1].ToString();
                    this.HTÜberwachung.Add(Tabelle, Convert.ToInt64(neu.ItemArray[2]));
                    this.HTLöschen.Add(Tabelle, Convert.ToInt64(neu.ItemArray[5]));
                    this.HTLöschenLokal.Add(Tabelle, false);
                  
                }
            }
            filewatch();

        }
    
        #endregion

        #region "Öffentliche Eigenschaften"

        /// <summary>
        /// Drops a table from the dataset and forgets its adapter; any exception, such as an
        /// unknown name or a relation still referring to the table, turns into false. The tracking
        /// entries stay, so a later SetTables for the same name keeps the counters already seen.
        /// </summary>
        public bool UnloadTable(string Tabelle)
        {
            try
            {
                DS.Tables.Remove(DS.Tables[Tabelle]);
                HTDataAdapter.Remove(Tabelle);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Reads the key column name first, since it is needed to rebuild the table and is gone
        /// once UnloadTable has removed it. After a 200 ms pause SetTables loads the table again
        /// from the database under a new mapping number, so local changes not yet sent are
        /// discarded; failures from SetTables come back with a "Refresh" prefix.
        /// </summary>
        public void RefreshTable(string Tabelle)
        {
            String PrimaryKey = DS.Tables[Tabelle].PrimaryKey[0].ToString();
            if (UnloadTable(Tabelle) == false)
                throw new Exception("Die Tabelle '" + Tabelle + "' konnte nicht aktualisiert werden!\r\n");
          
                System.Threading.Thread.Sleep(200);
                try
                {
                    SetTables(Tabelle,PrimaryKey);
                }
                catch (Exception ex)
                {
                    throw new Exception("Refresh " + ex.Message);
                }
          

        }

        /// <summary>
        /// Marks each row with a positive key as deleted in the local table, and Row_Deleted flags
        /// the table in HTLöschenLokal. Nothing is written here; the deletions reach the database
        /// when an adapter Update runs for this table. Going through Suchen means a pending remote
        /// refresh may run first.
        /// </summary>
        public void LeereTabelle(string Tabelle)
        {
           
         DataRow[] dr = Suchen(Tabelle, "alle", null);
         try
         {
             for (Int32 i = 0; i < dr.Length; i++)
             {
                 dr[i].Delete();
             }
         }
         catch (Exception ex)
         {
             throw new Exception("Fehler bei Tabellenleerung: " + ex.Message);
         }
        }

        /// <summary>
        /// Resets the identity of the table's key column directly in the database, with DBCC
        /// CHECKIDENT on the SqlClient side and ALTER COLUMN ... COUNTER(1,1) on the OleDb side.
        /// Errors from the command are swallowed so the connection is closed afterwards; an error
        /// from Open propagates. The key name comes from the loaded table, so the table must be
        /// registered.
        /// </summary>
        public void ResetAutowert(String Tabelle)
        {
            String PrimaryKey = DS.Tables[Tabelle].PrimaryKey[0].ToString();
         
                if (sql)
                {
                    SqlCommand cmd = new SqlCommand("DBCC CHECKIDENT ('" + Tabelle + "', RESEED, 0)", sqlconn);
                    sqlconn.Open();
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch
                    {

                    }

                    sqlconn.Close();
                }
                else
                {
                    OleDbCommand cmd = new OleDbCommand("ALTER TABLE " + Tabelle + " ALTER COLUMN " + PrimaryKey + " COUNTER(1,1)", conn);
                    conn.Open();
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch
                    {

                    }

                    conn.Close();
                }

        }

        /// <summary>
        /// Removes the rows of every table without marking them deleted, so no adapter Update
        /// deletes anything in the database; tables, adapters and counters stay registered.
        /// </summary>
        public void LeereDataset()
        {
            DS.Clear();
        }

        /// <summary>
        /// The user name written into the Name field of every change-table bump; a new value
        /// affects later bumps only.
        /// </summary>
        public string BenutzerName
        {
            set
            {
                username = value;
            }
            get
            {
                return this.username;
            }
        }

        #endregion

        #region"Private Methoden"

        /// <summary>
        /// Watches FilePath for last-write changes of files matching FileName. The handler only
        /// records a tick, so the refresh itself is deferred to the next LeseChangeSQC call instead
        /// of running on the watcher's event thread; raising events is enabled last, once filter
        /// and handler are in place.
        /// </summary>
        private void filewatch()
        {
            this.filewatcher.Path = FilePath;
            this.filewatcher.Filter = FileName;
            this.filewatcher.NotifyFilter = NotifyFilters.LastWrite;
            filewatcher.Changed += new FileSystemEventHandler(filewatcher_Changed);
            this.filewatcher.EnableRaisingEvents = true; //Hier wird das Überwachen gestartet
        }

        /// <summary>
        /// Aktualisiert das lokale Dataset mit Änderungsinformationen
        /// </summary>
        private void AktualisiereDataset()
        {
            // Pulls tblChange again; because DTChange has a primary key, Fill updates existing
            // change rows in place and appends new ones. A table is refilled only when its change
            // counter at position 2 differs from HTÜberwachung, the writer value at position 3 is
            // neither this machine's address nor "system", and an adapter is registered for it.
            // Example: HTÜberwachung holds "7", another client bumped the row to 8, so the table
            // is refilled and HTÜberwachung becomes "8".
            if (this.sql)
            {
                ODChange_SQL.Fill(DTChange);
                String PrimKey = DTChange.PrimaryKey[0].ToString();
                DataRow[] dr = DTChange.Select(PrimKey + ">0");
                String BenutzerName = string.Empty;
                String Tabelle = string.Empty;
                String TimeStamp = string.Empty;
                bool löschen = false;

                if (dr.Length > 0)
                {
                    foreach (DataRow neu in dr)
                    {
                        if (Convert.ToInt64(neu.ItemArray[2]) != Convert.ToInt64(HTÜberwachung[neu.ItemArray[1].ToString()]))
                        {
                            Tabelle = neu.ItemArray[1].ToString();
                            BenutzerName = neu.ItemArray[3].ToString();
                            TimeStamp = neu.ItemArray[2].ToString();

                            if (BenutzerName != ipadresse && BenutzerName != "system" && HTDataAdapter.ContainsKey(Tabelle))
                            {
                                SqlDataAdapter od = (SqlDataAdapter)HTDataAdapter[Tabelle];
                                // A moved delete counter at position 5 means rows were removed
                                // elsewhere; Fill adds and updates rows by key but cannot drop
                                // rows that no longer exist, so the local table is cleared before
                                // the refill.
                                if (Convert.ToInt64(neu.ItemArray[5]) != Convert.ToInt64(HTLöschen[Tabelle]))
                                {
                                    löschen = true;
                                    HTLöschen[Tabelle] = neu.ItemArray[5].ToString();
                                }
                                if (löschen)
                                {
                                    DS.Tables[Tabelle].Clear();
                                    löschen = false;
                                }

                                // Each failed refill waits a random 350 to 649 ms and raises
                                // ErrorTimerRound; at the third failure a warning is shown and the
                                // table is left, with HTÜberwachung unchanged, so a later pass
                                // still sees the counter as different.
                                while (true)
                                {
                                    try
                                    {
                                        od.Fill(DS, Tabelle);
                                        ErrorTimerRound = 0;
                                        HTÜberwachung[Tabelle] = TimeStamp;
                                        break;
                                    }
                                    catch (Exception ex)
                                    {
                                        Thread.Sleep(rnd.Next(350, 650));

                                        ErrorTimerRound++;
                                        if (ErrorTimerRound >= 3)
                                        {
                                            MessageBox.Show("Fehler bei der Aktualisierung der Tabelle \"" + Tabelle + "\"!\r\nBitte starten Sie das Programm neu!\r\n\r\n" + ex.Message, "DB - Aktualisierungsfehler!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // OleDb branch, following the same steps with ODChange and the OleDb adapters
                // stored in HTDataAdapter.
                ODChange.Fill(DTChange);
                String PrimKey = DTChange.PrimaryKey[0].ToString();
                DataRow[] dr = DTChange.Select(PrimKey + ">0");


                String BenutzerName = string.Empty;
                String Tabelle = string.Empty;
                String TimeStamp = string.Empty;
                bool löschen = false;

                if (dr.Length > 0)
                {
                    foreach (DataRow neu in dr)
                    {
                        if (Convert.ToInt64(neu.ItemArray[2]) != Convert.ToInt64(HTÜberwachung[neu.ItemArray[1].ToString()]))
                        {

                            Tabelle = neu.ItemArray[1].ToString();
                            BenutzerName = neu.ItemArray[3].ToString();
                            TimeStamp = neu.ItemArray[2].ToString();
                                    if(BenutzerName != ipadresse && BenutzerName != "system" && HTDataAdapter.ContainsKey(Tabelle))
                                    {
                                OleDbDataAdapter od = (OleDbDataAdapter)HTDataAdapter[Tabelle];
                                if (Convert.ToInt64(neu.ItemArray[5]) != Convert.ToInt64(HTLöschen[Tabelle]))
                                {
                                    löschen = true;
                                    HTLöschen[Tabelle] = neu.ItemArray[5].ToString();
                                }
                                if (löschen)
                                {
                                    DS.Tables[Tabelle].Clear();
                                    löschen = false;
                                }

                                while (true)
                                {
                                    try
                                    {
                                        od.Fill(DS, Tabelle);
                                        ErrorTimerRound = 0;
                                        HTÜberwachung[Tabelle] = TimeStamp;
                                        break;
                                    }
                                    catch (Exception ex)
                                    {
                                        Thread.Sleep(rnd.Next(350, 650));

                                        ErrorTimerRound++;
                                        if (ErrorTimerRound >= 3)
                                        {
                                            MessageBox.Show("Fehler bei der Aktualisierung der Tabelle \"" + Tabelle + "\"!\r\nBitte starten Sie das Programm neu!\r\n\r\n" + ex.Message, "DB - Aktualisierungsfehler!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;

                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            LastChangeSqcTick = this.AktChangeSqcTick; // Hier wird der zuletzt abgefragte Tick gespeichert.
            


        }

        /// <summary>
        /// Initialisiert die Tabellen im Dataset.
        /// Änderungsbehandlung: setze Constraints false
        /// PK ist immer der erste Index in einem DataSet
        /// </summary>
        /// <param name="Tabellenname"></param>
        public void SetTables(String Tabellenname, string PrimaryKey)
        {
            // Builds an adapter whose SELECT reads the whole table, lets a command builder derive
            // the statements Update needs, and attaches the RowUpdated handler that replaces
            // placeholder keys with database identities. On the SqlClient side the key is
            // configured after the first Fill, because the column exists only once AddWithKey has
            // loaded the schema; the OleDb side adds the key column as Int32 before filling. In
            // both, the key counts down from 0, so new local rows get zero or negative
            // placeholders.
            if (sql == true)
            {
                System.Data.SqlClient.SqlDataAdapter od = new System.Data.SqlClient.SqlDataAdapter();
                DataTable dt = new DataTable(Tabellenname);

                try
                {
                    od.MissingSchemaAction = MissingSchemaAction.AddWithKey;
                    // The builder attaches itself to the adapter, so no reference needs to be kept
                    // for Update to obtain generated insert, update and delete commands.
                    SqlCommandBuilder odcb = new SqlCommandBuilder(od);
                    od.MissingMappingAction = MissingMappingAction.Passthrough;
                    od.RowUpdated += new System.Data.SqlClient.SqlRowUpdatedEventHandler(ODA_SQLRowUpdated);

                    string strQuery;
                    strQuery = "SELECT * FROM " + Tabellenname;

                    od.SelectCommand = new SqlCommand(strQuery, this.sqlconn);
                    // Mapping source names are made distinct with tablecount, which is raised only
                    // after the table has been registered.
                    od.TableMappings.Add("Table" + tablecount.ToString(), Tabellenname);

                }
                catch (Exception ex)
                {
                    throw new Exception("Fehler bei der Initialisierung der Tabelle '" + Tabellenname + "'\r\n" + ex.Message);
                }

                // Each failure waits a random 400 to 699 ms and raises ErrorTimerRound; the third
                // failure throws. An empty PrimaryKey argument or a name matching no column fails
                // inside this loop too, so it is reported after three attempts.
                while (true)
                {
                    try
                    {
                        od.Fill(dt);
                        ErrorTimerRound = 0;
                        if (string.IsNullOrEmpty(PrimaryKey))
                            throw new Exception("Fehlender Primarschlüssel für Tabelle '" + Tabellenname);

                        DataColumn[] PrimaryKeyColumns = new DataColumn[1];
                        PrimaryKeyColumns[0] = dt.Columns[PrimaryKey];
                        PrimaryKeyColumns[0].AutoIncrement = true;
                        PrimaryKeyColumns[0].AutoIncrementSeed = 0;
                        PrimaryKeyColumns[0].AutoIncrementStep = -1;
                        dt.PrimaryKey = PrimaryKeyColumns;
                        break;
                    }
                    catch (Exception ex)
                    {
                        Thread.Sleep(rnd.Next(400, 700));
                        ErrorTimerRound++;
                        if (ErrorTimerRound >= 3)
                        {
                            throw new Exception("Fehler bei der Erstellung der Tabelle '" + Tabellenname + "'\r\n" + ex.Message);
                        }
                    }
                }
                try
                {
                    // The table joins the dataset and the adapter map first; then the deletion
                    // hook is attached and tracking entries are added only where missing, keeping
                    // counters the constructor seeded from tblChange. A table without a change row
                    // gets one at once through NeuChange, written to the database with counters 0
                    // and writer "system", which the refresh check skips.
                    DS.Tables.Add(dt);
                    HTDataAdapter.Add(Tabellenname, od);
                    tablecount++;
                    DS.Tables[Tabellenname].RowDeleted += new DataRowChangeEventHandler(Row_Deleted);
                    if (HTÜberwachung.ContainsKey(Tabellenname) == false)
                        HTÜberwachung.Add(Tabellenname, "0");
                    if (HTLöschen.ContainsKey(Tabellenname) == false)
                        HTLöschen.Add(Tabellenname, "0");
                    if (HTLöschenLokal.ContainsKey(Tabellenname) == false)
                        HTLöschenLokal.Add(Tabellenname, false);
                   
                    if (DTChange.Select("Tabelle='" + Tabellenname + "'").Length == 0)
                    {
                        Hashtable htChange = new Hashtable();
                        htChange.Add("Tabelle", Tabellenname);
                        htChange.Add("Zeitstempel", 0);
                        htChange.Add("IPAdresse", "system");
                        htChange.Add("Name", "system");
                        htChange.Add("Löschen", 0);
                        NeuChange(htChange);
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("Fehler bei der Registrierung der Tabelle '" + Tabellenname + "'\r\n" + ex.Message);
                }
            }
            else
            {
                // OleDb branch: the key column is created before Fill under the given name, and
                // the primary key is set only when a name was given, so an empty name leaves the
                // table without one.
                OleDbDataAdapter od = new OleDbDataAdapter();
                DataTable dt = new DataTable(Tabellenname);

                try
                {
                    od.MissingSchemaAction = MissingSchemaAction.AddWithKey;
                    OleDbCommandBuilder odcb = new OleDbCommandBuilder(od);
                    od.MissingMappingAction = MissingMappingAction.Passthrough;
                    od.RowUpdated += new OleDbRowUpdatedEventHandler(OnRowUpdated);

                    string strQuery;
                    strQuery = "SELECT * FROM " + Tabellenname;

                    DataColumn PrimaryKeyColumn = dt.Columns.Add(PrimaryKey, typeof(System.Int32));
                    PrimaryKeyColumn.AutoIncrement = true;
                    PrimaryKeyColumn.AutoIncrementSeed = 0;
                    PrimaryKeyColumn.AutoIncrementStep = -1;



                    od.SelectCommand = new OleDbCommand(strQuery, conn);
                    od.TableMappings.Add("Table" + tablecount.ToString(), Tabellenname);
                    if (PrimaryKey != "")
                        dt.PrimaryKey = new DataColumn[] { dt.Columns[PrimaryKey] };

                }
                catch (Exception ex)
                {
                    throw new Exception("Fehler bei der Initialisierung der Tabelle '" + Tabellenname + "'\r\n" + ex.Message);
                }

                // Same retry rule as the SqlClient branch, without the key step, since the key was
                // set up before loading.
                while (true)
                {
                    try
                    {
                        od.Fill(dt);
                        ErrorTimerRound = 0;
                        break;
                    }
                    catch (Exception ex)
                    {
                        Thread.Sleep(rnd.Next(400, 700));
                        ErrorTimerRound++;
                        if (ErrorTimerRound >= 3)
                        {
                            throw new Exception("Fehler bei der Erstellung der Tabelle '" + Tabellenname + "'\r\n" + ex.Message);
                        }
                    }
                }
                try
                {
                    DS.Tables.Add(dt);
                    HTDataAdapter.Add(Tabellenname, od);
                    tablecount++;

                    DS.Tables[Tabellenname].RowDeleted += new DataRowChangeEventHandler(Row_Deleted);
                    if (HTÜberwachung.ContainsKey(Tabellenname) == false)
                        HTÜberwachung.Add(Tabellenname, "0");
                    if (HTLöschen.ContainsKey(Tabellenname) == false)
                        HTLöschen.Add(Tabellenname, "0");
                    if (HTLöschenLokal.ContainsKey(Tabellenname) == false)
                        HTLöschenLokal.Add(Tabellenname, false);
                    if (DTChange.Select("Tabelle='" + Tabellenname + "'").Length == 0)
                    {
                        Hashtable htChange = new Hashtable();
                        htChange.Add("Tabelle", Tabellenname);
                        htChange.Add("Zeitstempel", 0);
                        htChange.Add("IPAdresse", "system");
                        htChange.Add("Name", "system");
                        htChange.Add("Löschen", 0);
                        NeuChange(htChange);
                    }

                }
                catch (Exception ex)
                {
                    throw new Exception("Fehler bei der Registrierung der Tabelle '" + Tabellenname + "'\r\n" + ex.Message);
                }
            }
        }

        /// <summary>
        /// Prepares DTChange and its adapter the way SetTables prepares ordinary tables, with
        /// IdChange as the counting-down key, and fills it with the same retry rule. It has to run
        /// before any table is registered, since registration reads and inserts change rows; a
        /// second call fails when adding the IdChange column again.
        /// </summary>
        public void SetChangeTable()
        {
            if (sql)
            {
                try
                {
                    ODChange_SQL.MissingSchemaAction = MissingSchemaAction.AddWithKey;
                    SqlCommandBuilder odcb = new SqlCommandBuilder(ODChange_SQL);
                    ODChange_SQL.MissingMappingAction = MissingMappingAction.Passthrough;
                    ODChange_SQL.RowUpdated += new SqlRowUpdatedEventHandler(ODA_SQLRowUpdated);

                    string strQuery;
                    strQuery = "SELECT * FROM tblChange";

                    // Seed 0 and step -1 give new local rows the keys 0, -1, -2 and so on; the
                    // ">0" filters used throughout keep those unsaved rows out until OnRowUpdated
                    // stores the identity from the database.
                    DataColumn PrimaryKeyColumn = DTChange.Columns.Add("IdChange", typeof(int));
                    PrimaryKeyColumn.AutoIncrement = true;
                    PrimaryKeyColumn.AutoIncrementSeed = 0;
                    PrimaryKeyColumn.AutoIncrementStep = -1;

                    ODChange_SQL.SelectCommand = new SqlCommand(strQuery, this.sqlconn);
                    ODChange_SQL.TableMappings.Add("Table" + tablecount.ToString(), "tblChange");
                    
                    DTChange.PrimaryKey = new DataColumn[] { DTChange.Columns["IdChange"] };

                }
                catch (Exception ex)
                {
                    throw new Exception("Fehler bei der Initialisierung der Tabelle 'tblChange'\r\n" + ex.Message);
                }

                while (true)
                {
                    try
                    {
                        ODChange_SQL.Fill(DTChange);
                        ErrorTimerRound = 0;
                        break;
                    }
                    catch (Exception ex)
                    {
                        Thread.Sleep(rnd.Next(400, 700));
                        ErrorTimerRound++;
                        if (ErrorTimerRound >= 3)
                        {
                            throw new Exception("Fehler bei der Erstellung der Tabelle 'tblChange'\r\n" + ex.Message);
                        }
                    }
                }
            }
            else
            {
                try
                {
                    ODChange.MissingSchemaAction = MissingSchemaAction.AddWithKey;
                    OleDbCommandBuilder odcb = new OleDbCommandBuilder(ODChange);
                    ODChange.MissingMappingAction = MissingMappingAction.Passthrough;
                    ODChange.RowUpdated += new OleDbRowUpdatedEventHandler(OnRowUpdated);

                    string strQuery;
                    strQuery = "SELECT * FROM tblChange";

                    DataColumn PrimaryKeyColumn = DTChange.Columns.Add("IdChange", typeof(int));
                    PrimaryKeyColumn.AutoIncrement = true;
                    PrimaryKeyColumn.AutoIncrementSeed = 0;
                    PrimaryKeyColumn.AutoIncrementStep = -1;

                    ODChange.SelectCommand = new OleDbCommand(strQuery, conn);
                    ODChange.TableMappings.Add("Table" + tablecount.ToString(), "tblChange");
                    
                    DTChange.PrimaryKey = new DataColumn[] { DTChange.Columns["IdChange"] };

                }
                catch (Exception ex)
                {
                    throw new Exception("Fehler bei der Initialisierung der Tabelle 'tblChange'\r\n" + ex.Message);
                }

                while (true)
                {
                    try
                    {
                        ODChange.Fill(DTChange);
                        ErrorTimerRound = 0;
                        break;
                    }
                    catch (Exception ex)
                    {
                        Thread.Sleep(rnd.Next(400, 700));
                        ErrorTimerRound++;
                        if (ErrorTimerRound >= 3)
                        {
                            throw new Exception("Fehler bei der Erstellung der Tabelle 'tblChange'\r\n" + ex.Message);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Event: Wenn Änderungen an der Datenbank vorgenommen wurden.
        /// </summary>
        /// <param name="sender">objekt von "filewatch"</param>
        /// <param name="e">Argumente des Change-Evens</param>
        private void filewatcher_Changed(object sender, FileSystemEventArgs e)
        {
            // Runs on the watcher's event thread and only stores the current tick; LeseChangeSQC
            // compares it with LastChangeSqcTick on its next call, so several quick writes lead to
            // a single refresh.
            AktChangeSqcTick = System.DateTime.Now.Ticks;

        }

        //neu (Letzte Änderung ermitteln)
        /// <summary>
        /// Ermittelt letzte Änderung einer Tabelle
        /// </summary>
        /// <param name="Tabelle"></param>
        /// <param name="Bedingung">Bedingung</param>
        /// <returns></returns>
        public Int32 getLastLoad(String Tabelle, String Bedingung)
        {
            // Returns the LastChange value of the first row matching the condition, or 0 when no
            // row matches or the value is null or empty. It reads through SuchenIntern, so it
            // never triggers a remote refresh; Ändern uses it to compute the next LastChange.
            String PrimaryKey = DS.Tables[Tabelle].PrimaryKey[0].ToString();
            DataRow[] dr = SuchenIntern(Tabelle, Bedingung, null);
            if (dr.Length > 0)
            {
                String LastChange = dr[0]["LastChange"].ToString();

                if (string.IsNullOrEmpty(LastChange))
                    return 0;
                else
                    return Convert.ToInt32(LastChange);
            }
            else
                return 0;

        }

        /// <summary>
        /// Key-based variant; the condition is built as "key = ID", so key column Id and ID 12 give
        /// "Id = 12".
        /// </summary>
        public Int32 getLastLoad(String Tabelle, Int32 ID)
        {
            String PrimaryKey = DS.Tables[Tabelle].PrimaryKey[0].ToString();
            DataRow[] dr = SuchenIntern(Tabelle, PrimaryKey + "=" + ID, null);
            if (dr.Length > 0)
            {
                String LastChange = dr[0]["LastChange"].ToString();

                if (string.IsNullOrEmpty(LastChange))
                    return 0;
                else
                    return Convert.ToInt32(LastChange);
            }
            else
                return 0;
        }

        //neu
        /// <summary>
        /// Prüft ob ein Datensatz verändert wurde.
        /// </summary>
        /// <param name="Tabelle">Tabelle</param>
        /// <param name="timestamp">TimeStamp der zuletzt gelesenen Tabelle.</param>
        /// <param name="Bedingung">Bedingung für den zu prüfenden Datensatz</param>
        /// <param name="showMessage">Konfliktbehandlung aktiv</param> 
        /// <returns>0, wenn kein Konflikt; 1, wenn Konflikt und weiter;2 wenn Konflikt und Abbrechen;</returns>
        public Int32 prüfeKonflikte(String Tabelle, Int64 timestamp, String Bedingung, bool showMessage)
        {

            // With change tracking off or a zero timestamp there is nothing to compare and 0 comes
            // back. Otherwise remote changes are pulled in first, so the row's LastChange reflects
            // other clients, and a value greater than the caller's timestamp is a conflict.
            // Example: the caller loaded the row at LastChange 5, another client saved it as 6,
            // and 6 > 5 is a conflict. The condition must match a row, since the first match is
            // read directly.
            if (this._Änderung == true)
            {
                if (timestamp == 0)
                    return 0;

                LeseChangeSQC();
                Int32 ret = 0;
                DataRow[] dr = SuchenIntern(Tabelle, Bedingung, null);
                string lastChange = dr[0]["LastChange"].ToString();
                if (!string.IsNullOrEmpty(lastChange))
                {
                    if (Convert.ToDouble(lastChange) > Convert.ToDouble(timestamp))
                    {
                        // The dialog appears only when showMessage is false, with Yes giving 1 and
                        // No giving 2; with showMessage true a conflict returns 1 without asking.
                        // The name shown is the Name field of the first change row for the table,
                        // so it is the table's last recorded writer.
                        if (showMessage != true)
                        {
                            DataRow[] drchange = this.DTChange.Select("Tabelle='" + Tabelle + "'");
                            string name = drchange[0]["Name"].ToString();
                            DialogResult nächsterDatensatz = MessageBox.Show("An diesem Datensatz erfolgten während Ihrer Bearbeitung Veränderungen durch Benutzer " + name + ".\r\nWenn Sie diese Änderungen überschreiben wollen, klicken Sie auf JA.\r\nAnderenfalls klicken Sie NEIN. Laden Sie dann den aktuellen Datensatz neu und bearbeiten ihn erneut.", "Änderungen erfolgt", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                            if (nächsterDatensatz == DialogResult.Yes)
                            {
                                ret = 1;
                            }
                            else
                            {
                                ret = 2;
                            }
                        }
                        else
                        {
                            ret = 1;
                        }
                    }
                }
                return ret;
            }
            return 0;
        }

        //neu
        /// <summary>
        /// Prüft ob ein Datensatz verändert wurde.
        /// </summary>
        /// <param name="Tabelle">Tabelle</param>
        /// <param name="timestamp">TimeStamp der zuletzt gelesenen Tabelle.</param>
        /// <param name="ID">PK der Zeile</param>
        /// <param name="showMessage">Konfliktbehandlung aktiv</param>
        /// <returns>0, wenn kein Konflikt; 1, wenn Konflikt und weiter; 2, wenn Konflikt und Neuladen;</returns>
        public Int32 prüfeKonflikte(String Tabelle, Int64 timestamp, Int32 ID, bool showMessage)
        {

            // Same check addressed by key value; the codes and the dialog rule are the same, and
            // the dialog title also names the table.
            if (this._Änderung == true)
            {
                if (timestamp == 0)
                    return 0;

                LeseChangeSQC();
                Int32 ret = 0;
                String PrimKey = this.DS.Tables[Tabelle].PrimaryKey[0].ToString();
                DataRow[] dr = SuchenIntern(Tabelle, PrimKey + "=" + ID, null);
                string lastChange = dr[0]["LastChange"].ToString();
                if (!string.IsNullOrEmpty(lastChange))
                {
                    if (Convert.ToDouble(lastChange) > Convert.ToDouble(timestamp))
                    {
                        if (showMessage != true)
                        {
                            DataRow[] drchange = this.DTChange.Select("Tabelle='" + Tabelle + "'");
                            string name = drchange[0]["Name"].ToString();
                            DialogResult nächsterDatensatz = MessageBox.Show("An diesem Datensatz erfolgten während Ihrer Bearbeitung Veränderungen durch Benutzer " + name + ".\r\nWenn Sie diese Änderungen überschreiben wollen, klicken Sie auf JA.\r\nAnderenfalls klicken Sie NEIN. Laden Sie dann den aktuellen Datensatz neu und bearbeiten ihn erneut.", "Änderungen an Tabelle " + Tabelle + " erfolgt", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                            if (nächsterDatensatz == DialogResult.Yes)
                            {
                                ret = 1;
                            }
                            else
                            {
                                ret = 2;
                            }
                        }
                        else
                        {
                            ret = 1;
                        }
                    }
                }
                return ret;
            }
            return 0;
        }


        #endregion

        #region "Unterprozeduren"



        private static void ODA_FillError(object sender, FillErrorEventArgs e)
        {
            MessageBox.Show(e.Errors.Message, "Funktionen Fillerror", MessageBoxButtons.OK, MessageBoxIcon.Error);
            //Continue wird angegeben damit etwaige Fehlermeldungen von
            //leeren bzw. indizierten Dataset deaktiviert werden.
            e.Continue = true;
        }

        /// <summary>
        /// Merkt vor, dass in einer Tabelle lokal Zeilen gelöscht wurden.
        /// </summary>
        /// <param name="sender">Tabelle</param>
        /// <param name="e">Argumente des Löschereignisses</param>
        private void Row_Deleted(Object sender, System.Data.DataRowChangeEventArgs e)
        {
            // The sender is the DataTable, whose ToString gives its table name, so the flag lands
            // under the same key used elsewhere; the next change-table bump then raises the delete
            // counter.
            HTLöschenLokal[sender.ToString()] = true;
        }

        protected void OnRowUpdated(object sender, OleDbRowUpdatedEventArgs args)
        {
            OleDbCommand idCMD = new OleDbCommand("SELECT @@IDENTITY", conn);
            if (args.StatementType == StatementType.Insert)
            {
                lastId = (Int32)idCMD.ExecuteScalar();
                args.Row[LastPrimKey] = lastId;
            }
        }

        /// <summary>
        /// SqlClient version of the same handler; the key column's ReadOnly flag is cleared first,
        /// since a schema loaded with AddWithKey can mark an identity column read-only and the
        /// assignment would then be refused.
        /// </summary>
        protected void ODA_SQLRowUpdated(object sender, SqlRowUpdatedEventArgs args)
        {
            SqlCommand idCMD = new SqlCommand("SELECT @@IDENTITY", sqlconn);
            if (args.StatementType == StatementType.Insert)
            {
                lastId = Convert.ToInt32(idCMD.ExecuteScalar().ToString());
                args.Row.Table.Columns[LastPrimKey].ReadOnly = false;
                args.Row[LastPrimKey] = lastId;
            }
        }


        /// <summary>
        /// Links a parent column of Tab1 with a child column of Tab2 under RelationName for
        /// SucheJoin. createConstraints is false, so no unique or foreign-key constraint is added;
        /// both tables must be loaded, and a relation name already in use throws.
        /// </summary>
        public void SetRelations(String RelationName, String Tab1, String Tab1_Parent_Row, String Tab2, String Tab2_Child_Row)
        {

            //Referenz anlegen
            DataColumn icId;
            DataColumn icId_ebene;

            icId = DS.Tables[Tab1].Columns[Tab1_Parent_Row];
            icId_ebene = DS.Tables[Tab2].Columns[Tab2_Child_Row];

            //Relation anlegen
            DataRelation drR = new DataRelation(RelationName, icId, icId_ebene, false);
            DS.Relations.Add(drR);

        }

        /// <summary>
        /// Sends each queued table to the database in queue order and announces each write in
        /// tblChange. Per table it pulls remote changes through LeseChangeSQC, lets the adapter
        /// write pending inserts, updates and deletes, then bumps the newest change row for the
        /// table with counter + 1, this machine's address and user, and delete counter + 1 when a
        /// local delete was flagged. Example: HTÜberwachung "7" is written as 8 and stored back as
        /// "8".
        /// </summary>
        public bool DBUpdate()
        {
            String Tabelle = string.Empty;
            if (sql)
            {
                try
                {
                    foreach (String Tab in UpdateTabellen)
                    {
                        Tabelle = Tab;
                        
                            LastPrimKey = DS.Tables[Tab].PrimaryKey[0].ToString();
                        
                        SqlDataAdapter od = (SqlDataAdapter)HTDataAdapter[Tab]; 

                        // A failure waits a random 800 to 1299 ms; after three retries the next
                        // failure throws to the outer catch, which shows the table name and
                        // returns false, leaving the queue intact for the next call. A retry runs
                        // Update again, but rows already written were accepted by the adapter, so
                        // only rows still pending go out.
                        while (true)
                        {
                            LeseChangeSQC();

                            try
                            {
                                    od.Update(DS, Tab);

                               
                                    Hashtable htChange = new Hashtable();
                                    htChange.Add("Zeitstempel", Convert.ToInt64(HTÜberwachung[Tab]) + 1);
                                    htChange.Add("IPAdresse", this.ipadresse);
                                    htChange.Add("Name", this.username);

                                    if (Convert.ToBoolean(HTLöschenLokal[Tab]) == true)
                                    {
                                        htChange.Add("Löschen", Convert.ToInt64(HTLöschen[Tab]) + 1);
                                        HTLöschenLokal[Tab] = false;
                                        HTLöschen[Tab] = (Convert.ToInt64(HTLöschen[Tab]) + 1).ToString();
                                    }

                                    String PrimKey = DTChange.PrimaryKey[0].ToString();

                                    // The change row used is the one with the highest IdChange for
                                    // this table; values are stored as strings and converted by
                                    // each column, and null values are skipped.
                                    DataRow[] dr = DTChange.Select("Tabelle='" + Tab + "'", PrimKey + " DESC");

                                    // ItemArray[0] is IdChange because SetChangeTable adds that
                                    // column before the first Fill.
                                    Int32 maxIdChange = (Int32)dr[0].ItemArray[0];

                                    DataRow[] n = this.DTChange.Select(PrimKey + " = " + maxIdChange);
                                    foreach (DictionaryEntry def in htChange)
                                    {
                                        if (def.Value != null)
                                        {
                                            n[0][Convert.ToString(def.Key)] = Convert.ToString(def.Value);
                                        }
                                    }

                                    ODChange_SQL.Update(this.DTChange);

                                    this.HTÜberwachung[Tab] = (Convert.ToInt64(HTÜberwachung[Tab]) + 1).ToString();
                                ErrorTimerRound = 0;
                                break;
                            }

                            catch (Exception ex)
                            {
                                if (ErrorTimerRound < 3)
                                {
                                    Thread.Sleep(rnd.Next(800, 1300));
                                    ErrorTimerRound++;
                                }
                                else
                                {
                                    ErrorTimerRound = 0;
                                    throw new Exception("Fehler bei SQl-Datenbankupdate: " + ex.Message);

                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(Tabelle + ": " + ex.Message);
                    return false;
                }

            }
            else
            {
                // OleDb branch, with the same steps and retry rule using the OleDb adapters and
                // ODChange.
                try
                {
                    foreach (string Tab in UpdateTabellen)
                    {
                        Tabelle = Tab;

                            LastPrimKey = DS.Tables[Tab].PrimaryKey[0].ToString();

                        OleDbDataAdapter od = (OleDbDataAdapter)HTDataAdapter[Tab];
                       

                        while (true)
                        {
                            LeseChangeSQC();

                            try
                            {
                                    od.Update(DS, Tab);

                                   

                                    Hashtable htChange = new Hashtable();
                                    htChange.Add("Zeitstempel", Convert.ToInt64(HTÜberwachung[Tab]) + 1);
                                    htChange.Add("IPAdresse", this.ipadresse);
                                    htChange.Add("Name", this.username);

                                    if (Convert.ToBoolean(HTLöschenLokal[Tab]) == true)
                                    {
                                        htChange.Add("Löschen", Convert.ToInt64(HTLöschen[Tab]) + 1);
                                        HTLöschenLokal[Tab] = false;
                                        HTLöschen[Tab] = (Convert.ToInt64(HTLöschen[Tab]) + 1).ToString();
                                    }

                                    String PrimKey = DTChange.PrimaryKey[0].ToString();

                                    DataRow[] dr = DTChange.Select("Tabelle='" + Tab + "'", PrimKey + " DESC");

                                    Int32 maxIdChange = (Int32)dr[0].ItemArray[0];

                                    DataRow[] n = this.DTChange.Select(PrimKey + " = " + maxIdChange);
                                    foreach (DictionaryEntry def in htChange)
                                    {
                                        if (def.Value != null)
                                        {
                                            n[0][Convert.ToString(def.Key)] = Convert.ToString(def.Value);
                                        }
                                    }

                                    ODChange.Update(this.DTChange);

                                    this.HTÜberwachung[Tab] = (Convert.ToInt64(HTÜberwachung[Tab]) + 1).ToString();
                                ErrorTimerRound = 0;
                                break;
                            }

                            catch (Exception ex)
                            {
                                if (ErrorTimerRound < 3)
                                {
                                    Thread.Sleep(rnd.Next(800, 1300));
                                    ErrorTimerRound++;
                                }
                                else
                                {
                                    ErrorTimerRound = 0;
                                    throw new Exception("Fehler bei Datenbankupdate: " + ex.Message);

                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(Tabelle + ": " + ex.Message);
                    return false;
                }

            }

            // Reached only when every queued table went through, so the queue is emptied for the
            // next round.
            UpdateTabellen.Clear();

            return true;
        }

        //neu
        private void DBUpdateNeu(String Tabelle)
        {
            // Writes one table at once instead of waiting for the queue; Neu, NeuChange and
            // BenutzerNeu call it right after adding a row. For tblChange only DTChange is pushed.
            // Other tables are pushed and then bumped without touching the delete counter, and the
            // change counter wraps: 1999999999 + 1 gives 2000000000, which is not below the limit,
            // so 1 is written and stored. A final failure shows a message and sets lastId to -1
            // instead of passing the exception on.
            if (sql)
            {
               
                try
                {
                  
                    SqlDataAdapter od = null;
                  
                  

                    // LastPrimKey has to name the key of the table being written, so OnRowUpdated
                    // puts the new identity into the right column.
                    if (Tabelle == "tblChange")
                    {
                        LastPrimKey = DTChange.PrimaryKey[0].ToString();
                        od = ODChange_SQL;
                    }
                    else
                    {
                        LastPrimKey = DS.Tables[Tabelle].PrimaryKey[0].ToString();
                        od = (SqlDataAdapter)HTDataAdapter[Tabelle];

                    }

                    while (true)
                    {
                        LeseChangeSQC();

                        try
                        {
                            if (Tabelle == "tblChange")
                            {
                                od.Update(DTChange);
                            }
                            else
                            {
                                od.Update(DS, Tabelle);
                            }


                            if (Tabelle != "tblChange")
                            {
                                Hashtable htChange = new Hashtable();
                                if (Convert.ToInt64(HTÜberwachung[Tabelle]) + 1 < 2000000000)
                                    htChange.Add("Zeitstempel", Convert.ToInt64(HTÜberwachung[Tabelle]) + 1);
                                else
                                    htChange.Add("Zeitstempel", 1);

                                htChange.Add("IPAdresse", this.ipadresse);
                                htChange.Add("Name", this.username);

                                String PrimKey = this.DTChange.PrimaryKey[0].ToString();

                                DataRow[] dr = this.DTChange.Select("Tabelle='" + Tabelle + "'", PrimKey + " DESC");

                                Int32 maxIdChange = (Int32)dr[0].ItemArray[0];

                                DataRow[] n = this.DTChange.Select(PrimKey + " = " + maxIdChange);
                                foreach (DictionaryEntry def in htChange)
                                {
                                    if (def.Value != null)
                                    {
                                        n[0][Convert.ToString(def.Key)] = Convert.ToString(def.Value);
                                    }
                                }
                                ODChange_SQL.Update(this.DTChange);
                                if (Convert.ToInt64(HTÜberwachung[Tabelle]) + 1 < 2000000000)
                                    HTÜberwachung[Tabelle] = (Convert.ToInt64(HTÜberwachung[Tabelle]) + 1).ToString();
                                else
                                    HTÜberwachung[Tabelle] = "1";
                            }
                           
                            ErrorTimerRound = 0;
                            break;
                        }
                        catch (Exception ex)
                        {
                            if (ErrorTimerRound < 3)
                            {
                                Thread.Sleep(rnd.Next(800, 1300));
                                ErrorTimerRound++;
                            }
                            else
                            {
                                ErrorTimerRound = 0;
                                throw new Exception("Datenbankupdate: " + ex.Message);

                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(Tabelle + ": " + ex.Message);
                    lastId = -1;
                }

            }
            else
            {
                // OleDb branch, with the same choice of adapter, retry rule and counter wrap.
                try
                {
                    OleDbDataAdapter od = null;
                   
                    if (Tabelle == "tblChange")
                    {
                        LastPrimKey = DTChange.PrimaryKey[0].ToString();
                        od = ODChange;
                    }

                    else
                    {
                        LastPrimKey = DS.Tables[Tabelle].PrimaryKey[0].ToString();
                        od = (OleDbDataAdapter)HTDataAdapter[Tabelle]; 

                    }

                    while (true)
                    {
                        LeseChangeSQC();

                        try
                        {
                            if (Tabelle == "tblChange")
                            {

                                od.Update(DTChange);
                            }
                            else
                            {
                                od.Update(DS, Tabelle);
                            }

                            if (Tabelle != "tblChange")
                            {
                                Hashtable htChange = new Hashtable();
                                if (Convert.ToInt64(HTÜberwachung[Tabelle]) + 1 < 2000000000)
                                    htChange.Add("Zeitstempel", Convert.ToInt64(HTÜberwachung[Tabelle]) + 1);
                                else
                                    htChange.Add("Zeitstempel", 1);

                                htChange.Add("IPAdresse", this.ipadresse);
                                htChange.Add("Name", this.username);

                                String PrimKey = this.DTChange.PrimaryKey[0].ToString();

                                DataRow[] dr = this.DTChange.Select("Tabelle='" + Tabelle + "'", PrimKey + " DESC");

                                Int32 maxIdChange = (Int32)dr[0].ItemArray[0];

                                DataRow[] n = this.DTChange.Select(PrimKey + " = " + maxIdChange);
                                foreach (DictionaryEntry def in htChange)
                                {
                                    if (def.Value != null)
                                    {
                                        n[0][Convert.ToString(def.Key)] = Convert.ToString(def.Value);
                                    }
                                }
                                ODChange.Update(this.DTChange);
                                if (Convert.ToInt64(HTÜberwachung[Tabelle]) + 1 < 2000000000)
                                    HTÜberwachung[Tabelle] = (Convert.ToInt64(HTÜberwachung[Tabelle]) + 1).ToString();
                                else
                                    HTÜberwachung[Tabelle] = "1";
                            }
                    
                            ErrorTimerRound = 0;
                            break;


                        }
                        catch (Exception ex)
                        {
                            if (ErrorTimerRound < 3)
                            {
                                Thread.Sleep(rnd.Next(800, 1300));
                                ErrorTimerRound++;

                            }
                            else
                            {
                                ErrorTimerRound = 0;
                                throw new Exception("Datenbankupdate: " + ex.Message);

                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(Tabelle + ": " + ex.Message);
                    lastId = -1;
                }
            }


        }

        /// <summary>
        /// Announces a change in tblChange without sending any rows, for changes made directly in
        /// the database such as SetNull. Steps and retry rule match DBUpdate, including the delete
        /// counter bump when HTLöschenLokal is set, which SetNull always sets, so other clients
        /// clear and refill the table. Failures show a message and return false.
        /// </summary>
        public bool DBUpdateNull(String Tabelle)
        {
           
            
            if (sql)
            {

                try
                {
                    while (true)
                    {
                           try
                            {
                                Hashtable htChange = new Hashtable();
                                htChange.Add("Zeitstempel", Convert.ToInt64(HTÜberwachung[Tabelle]) + 1);
                                htChange.Add("IPAdresse", this.ipadresse);
                                htChange.Add("Name", this.username);

                                if (Convert.ToBoolean(HTLöschenLokal[Tabelle]) == true)
                                {
                                    htChange.Add("Löschen", Convert.ToInt64(HTLöschen[Tabelle]) + 1);
                                    HTLöschenLokal[Tabelle] = false;
                                    HTLöschen[Tabelle] = (Convert.ToInt64(HTLöschen[Tabelle]) + 1).ToString();
                                }

                                String PrimKey = DTChange.PrimaryKey[0].ToString();

                                DataRow[] dr = DTChange.Select("Tabelle='" + Tabelle + "'", PrimKey + " DESC");

                                Int32 maxIdChange = (Int32)dr[0].ItemArray[0];

                                DataRow[] n = this.DTChange.Select(PrimKey + " = " + maxIdChange);
                                foreach (DictionaryEntry def in htChange)
                                {
                                    if (def.Value != null)
                                    {
                                        n[0][Convert.ToString(def.Key)] = Convert.ToString(def.Value);
                                    }
                                }

                                ODChange_SQL.Update(this.DTChange);

                                this.HTÜberwachung[Tabelle] = (Convert.ToInt64(HTÜberwachung[Tabelle]) + 1).ToString();
                                ErrorTimerRound = 0;
                                break;
                            }

                            catch (Exception ex)
                            {
                                if (ErrorTimerRound < 3)
                                {
                                    Thread.Sleep(rnd.Next(800, 1300));
                                    ErrorTimerRound++;
                                }
                                else
                                {
                                    ErrorTimerRound = 0;
                                    throw new Exception("Fehler bei SQl-Datenbankupdate: " + ex.Message);

                                }
                            }
                        }
                    
                }
                catch (Exception ex)
                {
                    MessageBox.Show(Tabelle + ": " + ex.Message);
                    return false;
                }

            }
            else
            {
                // Only this OleDb branch clears and refills the local copy before the bump, so
                // this client sees the direct change; a failed refill goes to the outer catch and
                // no bump is written.
                try
                {
                    OleDbDataAdapter od = (OleDbDataAdapter)HTDataAdapter[Tabelle];
                    DS.Tables[Tabelle].Clear();
                    od.Fill(DS, Tabelle);


                    while (true)
                    {
                        try
                        { 
                            Hashtable htChange = new Hashtable();
                            htChange.Add("Zeitstempel", Convert.ToInt64(HTÜberwachung[Tabelle]) + 1);
                            htChange.Add("IPAdresse", this.ipadresse);
                            htChange.Add("Name", this.username);

                            if (Convert.ToBoolean(HTLöschenLokal[Tabelle]) == true)
                            {
                                htChange.Add("Löschen", Convert.ToInt64(HTLöschen[Tabelle]) + 1);
                                HTLöschenLokal[Tabelle] = false;
                                HTLöschen[Tabelle] = (Convert.ToInt64(HTLöschen[Tabelle]) + 1).ToString();
                            }

                            String PrimKey = DTChange.PrimaryKey[0].ToString();

                            DataRow[] dr = DTChange.Select("Tabelle='" + Tabelle + "'", PrimKey + " DESC");

                            Int32 maxIdChange = (Int32)dr[0].ItemArray[0];

                            DataRow[] n = this.DTChange.Select(PrimKey + " = " + maxIdChange);
                            foreach (DictionaryEntry def in htChange)
                            {
                                if (def.Value != null)
                                {
                                    n[0][Convert.ToString(def.Key)] = Convert.ToString(def.Value);
                                }
                            }

                            ODChange.Update(this.DTChange);

                            this.HTÜberwachung[Tabelle] = (Convert.ToInt64(HTÜberwachung[Tabelle]) + 1).ToString();
                            ErrorTimerRound = 0;
                            break;
                        }
                     
                        catch (Exception ex)
                        {
                            if (ErrorTimerRound < 3)
                            {
                                Thread.Sleep(rnd.Next(800, 1300));
                                ErrorTimerRound++;
                            }
                            else
                            {
                                ErrorTimerRound = 0;
                                throw new Exception("Fehler bei Datenbankupdate: " + ex.Message);

                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(Tabelle + ": " + ex.Message);
                    return false;
                }
            }

            return true;
        }
       
        //neu
        private void AddUpdateTable(String Tabellenname)
        {
            // Queues a table for the next DBUpdate; a name is held at most once, so repeated edits
            // to one table give a single write and a single bump.
            if (!UpdateTabellen.Contains(Tabellenname))
                UpdateTabellen.Add(Tabellenname);
        }
        /// <summary>
        /// Liest die ChangeSQC aus und prüft ob sich der Zeitstempel geändert hat.
        /// und aktualisiert das Dataset.
        /// </summary>
        private void LeseChangeSQC()
        {
            // Refreshes only when the watcher has recorded a write since the last check, then
            // marks that tick as handled, so calls without new writes cost one comparison. Errors
            // from the refresh are shown as a warning and not passed on, so callers such as Suchen
            // go on with the data they have.
            try
            {
                if (AktChangeSqcTick > LastChangeSqcTick) // wenn sich Timestamp erhöht im Filewatcher, dann erfolgt automatische Aktualisierung.
                {
                  
                        if (LastChangeSQLTick == AktChangeSQLTick) 
                            AktualisiereDataset();
                        else

                            LastChangeSQLTick = AktChangeSQLTick;
                   LastChangeSqcTick = AktChangeSqcTick; // Hier wird der zuletzt abgefragte Tick gespeichert.

                }
            }

            //Fehler bei der Änderungsbehandlung
            catch (Exception ex)
            {
                MessageBox.Show("Fehler bei der Änderungsverfolgung!\r\n\r\n" + ex.Message, "Fehler!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

       //neu (mit Änderungsabfrage)
        /// <summary>
        /// Sucht in dem lokalen Dataset für einen Tabelle.
        /// </summary>
        /// <param name="Table">Tabelle</param>
        /// <param name="Bedingungen">Suchbedingungen</param>
        /// <param name="sort">"Sortierfeld Order By"</param>
        /// <returns>DataRow[] - alle Zeilen der Tabelle, die der Bedingung entsprechen.</returns>
        public DataRow[] Suchen(String Tabelle, String Bedingungen, String sort)
        {
            // Pulls in remote changes first, then runs DataTable.Select. Double quotes in the
            // condition become single quotes, and a leading "alle" becomes "key>0" with the rest
            // kept: "alle AND aktiv = true" on key Id becomes "Id>0 AND aktiv = true". Select's
            // default row state leaves out rows marked deleted, and ">0" leaves out unsaved new
            // rows; a null condition throws because Contains is called on it.
            LeseChangeSQC();
            String PrimaryKeyColumn = DS.Tables[Tabelle].PrimaryKey[0].ToString();
            if (Bedingungen.Contains("\""))
                Bedingungen = Bedingungen.Replace("\"", "'");
            
            if (Bedingungen.StartsWith("alle"))
            {
                Bedingungen = Bedingungen.Remove(0, 4);
                Bedingungen = PrimaryKeyColumn + ">0" + Bedingungen;
            }
            return this.DS.Tables[Tabelle].Select(Bedingungen, sort);

        }

        //neu (ohne Änderungsbehandlung)
        /// <summary>
        /// Sucht in dem lokalen Dataset für einen Tabelle.
        /// </summary>
        /// <param name="Table">Tabelle</param>
        /// <param name="Bedingungen">Suchbedingungen</param>
        /// <param name="sort">"Sortierfeld Order By"</param>
        /// <returns>DataRow[] - alle Zeilen der Tabelle, die der Bedingung entsprechen.</returns>
        public DataRow[] SuchenIntern(String Tabelle, String Bedingungen, String sort)
        {

            // Same condition handling as Suchen but without LeseChangeSQC, so getLastLoad and the
            // conflict checks read the table as it stands.
            String PrimaryKeyColumn = DS.Tables[Tabelle].PrimaryKey[0].ToString();
            if (Bedingungen.Contains("\""))
                Bedingungen = Bedingungen.Replace("\"", "'");

            if (Bedingungen.StartsWith("alle"))
            {
                Bedingungen = Bedingungen.Remove(0, 4);
                Bedingungen = PrimaryKeyColumn + ">0" + Bedingungen;
            }
            return this.DS.Tables[Tabelle].Select(Bedingungen, sort);

        }

        //neu: mit Änderungsbehandlung
        public DataRow[] SucheJoin(String RelName, String ParentTabName, String Suchbedingung, String sort, out DataRow ParentRow)
        {
            // Finds parent rows with Suchen and returns the child rows of the first match only,
            // through the named relation, handing that parent out as ParentRow. With no match
            // ParentRow is null and the empty array comes back; exceptions are rethrown as a plain
            // Exception carrying only the message.
            try
            {
                if (Suchbedingung.Contains("\""))
                    Suchbedingung = Suchbedingung.Replace("\"", "'");
                DataRow[] dr = Suchen(ParentTabName, Suchbedingung, sort);
                if (dr.Length > 0)
                {


                    ParentRow = dr[0];
                    return dr[0].GetChildRows(DS.Relations[RelName]);

                }
                else
                {
                    ParentRow = null;
                    return dr;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Adds a row built from column/value pairs and writes it at once through DBUpdateNeu,
        /// returning the identity OnRowUpdated captured, or -1 when the write failed. Values are
        /// assigned as strings and converted by each column's type.
        /// </summary>
        public Int32 Neu(String Tabelle, Hashtable Spalte_Wert)
        {
            DataRow drNew = this.DS.Tables[Tabelle].NewRow();

            foreach (DictionaryEntry def in Spalte_Wert)
            {
                drNew[Convert.ToString(def.Key)] = Convert.ToString(def.Value);

            }
            this.DS.Tables[Tabelle].Rows.Add(drNew);
            DBUpdateNeu(Tabelle);
            
            return this.lastId;
        }

        /// <summary>
        /// Adds a change row to DTChange and writes it at once; SetTables and Benutzerverwaltung
        /// use it to give a new table its first change row. The result is the new IdChange, or -1
        /// on failure.
        /// </summary>
        public Int32 NeuChange(Hashtable Spalte_Wert)
        {
            DataRow drNew = this.DTChange.NewRow();

            foreach (DictionaryEntry def in Spalte_Wert)
            {
                drNew[Convert.ToString(def.Key)] = Convert.ToString(def.Value);

            }
            this.DTChange.Rows.Add(drNew);
            DBUpdateNeu("tblChange");
           
            return this.lastId;
        }

        /// <summary>
        /// Edits the matching row with the highest key and queues the table; nothing reaches the
        /// database until DBUpdate. With change tracking on, LastChange becomes the previous value
        /// plus one and wraps above 2000000: a row at 2000000 gives 2000001, which becomes 1; this
        /// value is written into the caller's Hashtable. The condition must match a row, and the
        /// key must be the first column and an Int32, since it is read as (Int32)ItemArray[0].
        /// </summary>
        public void Ändern(String Tabelle, String Bedingung, Hashtable Spalte_Wert)
        {


            if (this._Änderung == true)
            {
                Int32 last = getLastLoad(Tabelle, Bedingung) + 1;
                if (last > 2000000)
                    last = 1;

                if (!Spalte_Wert.ContainsKey("LastChange"))
                    Spalte_Wert.Add("LastChange", last);
                else
                    Spalte_Wert["LastChange"] = last;
            }



            String PrimKey = DS.Tables[Tabelle].PrimaryKey[0].ToString();

            // Sorting by key descending puts the highest key first; that row is then selected
            // again by its key.
            DataRow[] dr = Suchen(Tabelle, Bedingung, PrimKey + " DESC");

            Int32 maxId = (Int32)dr[0].ItemArray[0];

            DataRow[] n = Suchen(Tabelle, PrimKey + " = " + maxId, null);
            // Null values are skipped, so a column cannot be cleared this way; SetNull does that
            // directly in the database.
            foreach (DictionaryEntry def in Spalte_Wert)
            {
                if (def.Value != null)
                {
                    n[0][Convert.ToString(def.Key)] = Convert.ToString(def.Value);
                }
            }
            AddUpdateTable(Tabelle);


        }

        /// <summary>
        /// Key-addressed form with the same LastChange stamping and wrap at 2000000; a key with no
        /// row makes n[0] throw IndexOutOfRangeException.
        /// </summary>
        public void Ändern(String Tabelle, Int32 PrimaryKeyId, Hashtable Spalte_Wert)
        {

            if (this._Änderung == true)
            {
                Int32 last = getLastLoad(Tabelle, PrimaryKeyId) + 1;
                if (last > 2000000)
                    last = 1;

                if (!Spalte_Wert.ContainsKey("LastChange"))
                    Spalte_Wert.Add("LastChange", last);
                else
                    Spalte_Wert["LastChange"] = last;
            }

            String PrimKey = DS.Tables[Tabelle].PrimaryKey[0].ToString();

            DataRow[] n = Suchen(Tabelle, PrimKey + " = " + PrimaryKeyId, null);
            foreach (DictionaryEntry def in Spalte_Wert)
            {
                if (def.Value != null)
                {
                    n[0][Convert.ToString(def.Key)] = Convert.ToString(def.Value);
                }
            }
            AddUpdateTable(Tabelle);
        }

        /// <summary>
        /// Marks the row with this key deleted, which flags the table through Row_Deleted, and
        /// queues the table even when no row matched. The delete is written at DBUpdate, where the
        /// delete counter is raised so other clients clear their copy before refilling.
        /// </summary>
        public void Löschen(String Tabelle, Int32 PrimaryKeyId)
        {
            String PrimKey = DS.Tables[Tabelle].PrimaryKey[0].ToString();

            DataRow[] dr = Suchen(Tabelle, PrimKey + " = " + PrimaryKeyId, null);

            if (dr.Length > 0)
                dr[0].Delete();

            AddUpdateTable(Tabelle);
        }

        /// <summary>
        /// Marks each row matching the condition deleted, with the same queueing and delete-counter
        /// effect as the key form.
        /// </summary>
        public void Löschen(String Tabelle, String Bedingung)
        {

            DataRow[] dr = Suchen(Tabelle, Bedingung, null);
            if (dr.Length > 0)
            {
                int i;
                for (i = 0; i < dr.Length; i++)
                {
                    dr[i].Delete();
                }

            }
            AddUpdateTable(Tabelle);
        }

        /// <summary>
        /// Sets aktiv to false on the row with this key and queues the table; the row must exist,
        /// and unlike Ändern no LastChange is stamped.
        /// </summary>
        public void Deaktivieren(String Tabelle, Int32 PrimaryKeyId)
        {
            String PrimKey = DS.Tables[Tabelle].PrimaryKey[0].ToString();

            DataRow[] dr = Suchen(Tabelle, PrimKey + " = " + PrimaryKeyId, null);
            dr[0]["aktiv"] = false;

            AddUpdateTable(Tabelle);


        }
        /// <summary>
        /// Sets aktiv to true on the row with this key and queues the table, with the same
        /// preconditions as Deaktivieren.
        /// </summary>
        public void Aktivieren(String Tabelle, Int32 PrimaryKeyId)
        {

            String PrimKey = DS.Tables[Tabelle].PrimaryKey[0].ToString();

            DataRow[] dr = Suchen(Tabelle, PrimKey + " = " + PrimaryKeyId, null);
            dr[0]["aktiv"] = true;

            AddUpdateTable(Tabelle);


        }

        /// <summary>
        /// Asks the database, not the local dataset, for the column maximum. The connection is
        /// opened here and closed in finally, so it must be closed on entry; an empty table gives
        /// DBNull.Value.
        /// </summary>
        public object Max(String Tabelle, string Spalte)
        {
            object obj = null;
            if (sql)
            {
                
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = sqlconn;
                cmd.CommandText = "SELECT MAX(" + Spalte + ") FROM " + Tabelle;
                cmd.Connection.Open();
                try
                {
                    obj = cmd.ExecuteScalar();
                }
                finally
                {
                    cmd.Connection.Close();
                }
            }
            else
            {
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = conn;
                cmd.CommandText = "SELECT MAX(" + Spalte + ") FROM " + Tabelle;
                cmd.Connection.Open();
                try
                {
                    obj = cmd.ExecuteScalar();
                }
                finally
                {
                    cmd.Connection.Close();
                }
            }


            return obj;

        }

        /// <summary>
        /// Counts rows in the database rather than locally, so unsaved local additions and
        /// deletions are not included; same opening and closing rule as Max.
        /// </summary>
        public Int32 Count(String Tabelle)
        {
            Int32 ret = 0;
            if (sql)
            {
                
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = sqlconn;
                cmd.CommandText = "SELECT COUNT(*) FROM " + Tabelle;
                cmd.Connection.Open();
                try
                {
                    ret = Convert.ToInt32(cmd.ExecuteScalar());
                }
                finally
                {
                    cmd.Connection.Close();
                }
            }
            else
            {
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = conn;
                cmd.CommandText = "SELECT COUNT(*) FROM " + Tabelle;
                cmd.Connection.Open();
                try
                {
                    ret = Convert.ToInt32(cmd.ExecuteScalar());
                }
                finally
                {
                    cmd.Connection.Close();
                }
            }
            return ret;
        }

        /// <summary>
        /// Writes NULL into one column of one row directly in the database, since Ändern skips null
        /// values. The local row keeps its old value, and HTLöschenLokal is set so the next bump,
        /// for instance from DBUpdateNull, raises the delete counter and makes other clients clear
        /// and refill the table.
        /// </summary>
        public void SetNull(string Tabelle, Int32 ID, String SpaltetoNull)
        {
            String PrimKey = DS.Tables[Tabelle].PrimaryKey[0].ToString();
            if (sql)
            {
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = sqlconn;

                cmd.CommandText = "UPDATE " + Tabelle + " SET " + SpaltetoNull + " = null WHERE " + PrimKey + " = " + ID ;
                cmd.Connection.Open();
                try
                {
                    cmd.ExecuteNonQuery();
                }
                finally
                {
                    cmd.Connection.Close();
                }
                HTLöschenLokal[Tabelle] = true;
            }
            else
            {
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = conn;

                cmd.CommandText = "UPDATE " + Tabelle + " SET " + SpaltetoNull + " = null WHERE " + PrimKey + " = " + ID ;
                cmd.Connection.Open();
                try
                {
                    cmd.ExecuteNonQuery();
                }
                finally
                {
                    cmd.Connection.Close();
                }
                HTLöschenLokal[Tabelle] = true;
            }

        }

        /// <summary>
        /// Condition form: Bedingung becomes the WHERE clause unchanged, so it has to be written in
        /// the database's SQL rather than in DataTable filter syntax, and no quote replacement
        /// happens.
        /// </summary>
        public void SetNull(string Tabelle, string Bedingung, String SpaltetoNull)
        {
            String PrimKey = DS.Tables[Tabelle].PrimaryKey[0].ToString();
            if (sql)
            {
                
                SqlCommand cmd = new SqlCommand();
                
                cmd.Connection = sqlconn;

                cmd.CommandText = "UPDATE " + Tabelle + " SET " + SpaltetoNull + " = null WHERE " + Bedingung ;
                cmd.Connection.Open();
                try
                {
                    cmd.ExecuteNonQuery();
                }
                finally
                {
                    cmd.Connection.Close();
                }
                HTLöschenLokal[Tabelle] = true;
            }
            else
            {
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = conn;

                cmd.CommandText = "UPDATE " + Tabelle + " SET " + SpaltetoNull + " = null WHERE " + Bedingung ;
                cmd.Connection.Open();
                try
                {
                    cmd.ExecuteNonQuery();
                }
                finally
                {
                    cmd.Connection.Close();
                }
                HTLöschenLokal[Tabelle] = true;
            }
            
        }

        /// <summary>
        /// Deletes all rows of the table directly in the database, with "DELETE * FROM" on the
        /// OleDb side. The local table and tblChange are left as they are, so other clients learn
        /// of it only through a later bump such as DBUpdateNull.
        /// </summary>
        public void LeereTabelleADO(string Tabelle)
        {
            if (sql)
            {
                
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = sqlconn;

                cmd.CommandText = "DELETE FROM " + Tabelle;
                cmd.Connection.Open();
                try
                {
                    cmd.ExecuteNonQuery();
                }
                finally
                {
                    cmd.Connection.Close();
                }
            }
            else
            {
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = conn;

                cmd.CommandText = "DELETE * FROM " + Tabelle;
                cmd.Connection.Open();
                try
                {
                    cmd.ExecuteNonQuery();
                }
                finally
                {
                    cmd.Connection.Close();
                }
            }

        }

        /// <summary>
        /// Soundex Afrage
        /// </summary>
        /// <param name="Tabelle"></param>
        /// <param name="IndexSpalte"></param>
        /// <param name="Wert"></param>
        /// <returns></returns>
        public List<DataRow> SucheÄhnlichkeiten(String Tabelle, Int32 IndexSpalte, String Wert)
        {
            // Collects each row with a positive key whose value in column position IndexSpalte has
            // the same SoundEx.SoundexGerman code as Wert, comparing the codes for equality. The
            // rows come through Suchen, so a remote refresh may run first; no matches give an
            // empty list.
            List<DataRow> lr = new List<DataRow>();

            DataRow[] dr = Suchen(Tabelle, "alle", null);
            string tmpWort1 = string.Empty;
            string tmpWort2 = string.Empty;

            if (dr.Length > 0)
            {
                for (Int32 i = 0; i < dr.Length; i++)
                {
                    tmpWort1 = SoundEx.SoundexGerman(dr[i].ItemArray[IndexSpalte].ToString());
                    tmpWort2 = SoundEx.SoundexGerman(Wert);
                    if (tmpWort1 == tmpWort2)
                    {
                        lr.Add(dr[i]);
                    }
                }


            }
            return lr;
        }

        /// <summary>
        /// Liefert den Max-Wert eines Datasets für den Parameter "Spalte".
        /// </summary>
        /// <param name="Spalte">Wert für den der Maxwert geliefert wird.</param>
        /// <returns></returns>

        public Object MaxValue(String Tabelle, String Spalte, String Bedingung)
        {
            // Computed over the local rows only, filtered by Bedingung in DataTable filter syntax;
            // with no matching row the result is DBNull.Value, and a null or empty condition
            // covers all rows.
            return DS.Tables[Tabelle].Compute("MAX(" + Spalte + ")", Bedingung);
        }

        /// <summary>
        /// Liefert den Min-Wert eines Datasets für den Parameter "Spalte".
        /// </summary>
        /// <param name="Spalte">Wert für den der Minwert geliefert wird.</param>
        /// <returns></returns>

        public Object MinValue(String Tabelle, String Spalte, String Bedingung)
        {
            // Local minimum with the same filter and empty-result rules as MaxValue.
            return DS.Tables[Tabelle].Compute("MIN(" + Spalte + ")", Bedingung);
        }

        /// <summary>
        /// Counts local rows matching Bedingung whose Spalte is not null, since COUNT in a
        /// DataTable expression skips null values.
        /// </summary>
        public Object CountValue(String Tabelle, String Spalte, String Bedingung)
        {
            return DS.Tables[Tabelle].Compute("COUNT(" + Spalte + ")", Bedingung);
        }

        /// <summary>
        /// Returns a DataTable of the distinct values of Spalte among local rows matching
        /// Bedingung, sorted by Spalte; ToTable with distinct true drops repeats, so values 3, 1, 3
        /// give rows 1 and 3.
        /// </summary>
        public Object GroupByValue(String Tabelle, String Spalte, String Bedingung)
        {
            return new DataView(DS.Tables[Tabelle], Bedingung, Spalte, DataViewRowState.CurrentRows).ToTable(true, Spalte);
        }
        #endregion

        #region "Benutzerverwaltung"

        /// <summary>
        /// Loads the user table with id_Benutzer as its counting-down key, stores its adapter and
        /// hooks deletions, then registers it for change tracking like SetTables, adding a change
        /// row when none exists. sqlben picks the adapter type on its own, while DBUpdate casts
        /// stored adapters by sql, so the two have to match. There is no retry here, and a failed
        /// Fill propagates unwrapped. It also creates the shared Benutzer the login methods fill
        /// in.
        /// </summary>
        public void Benutzerverwaltung(String tableBenutzer, bool sqlben)
        {
            this.TableBenutzer = tableBenutzer;
            ben = new Benutzer();


            if (sqlben)
            {
                SqlDataAdapter od = new SqlDataAdapter();

                od.MissingSchemaAction = MissingSchemaAction.AddWithKey;
                SqlCommandBuilder odcb = new SqlCommandBuilder(od);
                od.MissingMappingAction = MissingMappingAction.Passthrough;
                od.RowUpdated += new SqlRowUpdatedEventHandler(ODA_SQLRowUpdated);

                string strQuery = "SELECT * FROM " + TableBenutzer;
                DataTable dt = new DataTable(TableBenutzer);

                DataColumn PrimaryKeyColumn = dt.Columns.Add("id_Benutzer", typeof(System.Int32));
                PrimaryKeyColumn.AutoIncrement = true;
                PrimaryKeyColumn.AutoIncrementSeed = 0;
                PrimaryKeyColumn.AutoIncrementStep = -1;
                od.SelectCommand = new SqlCommand(strQuery, sqlconn);
                od.TableMappings.Add("Table" + tablecount.ToString(), TableBenutzer);

                dt.PrimaryKey = new DataColumn[] { dt.Columns["id_Benutzer"] };

                od.Fill(dt);

                DS.Tables.Add(dt);
                HTDataAdapter.Add(TableBenutzer, od);
                tablecount++;
                DS.Tables[TableBenutzer].RowDeleted += new DataRowChangeEventHandler(Row_Deleted);
            }
            else
            {
                OleDbDataAdapter od = new OleDbDataAdapter();

                od.MissingSchemaAction = MissingSchemaAction.AddWithKey;
                OleDbCommandBuilder odcb = new OleDbCommandBuilder(od);
                od.MissingMappingAction = MissingMappingAction.Passthrough;
                od.RowUpdated += new OleDbRowUpdatedEventHandler(OnRowUpdated);

                string strQuery = "SELECT * FROM " + TableBenutzer;
                DataTable dt = new DataTable(TableBenutzer);

                DataColumn PrimaryKeyColumn = dt.Columns.Add("id_Benutzer", typeof(System.Int32));
                PrimaryKeyColumn.AutoIncrement = true;
                PrimaryKeyColumn.AutoIncrementSeed = 0;
                PrimaryKeyColumn.AutoIncrementStep = -1;
                od.SelectCommand = new OleDbCommand(strQuery, conn);
                od.TableMappings.Add("Table" + tablecount.ToString(), TableBenutzer);

                dt.PrimaryKey = new DataColumn[] { dt.Columns["id_Benutzer"] };

                od.Fill(dt);

                DS.Tables.Add(dt);
                HTDataAdapter.Add(TableBenutzer, od);
                tablecount++;
                DS.Tables[TableBenutzer].RowDeleted += new DataRowChangeEventHandler(Row_Deleted);
            }
            try
            {
                if (HTÜberwachung.ContainsKey(TableBenutzer) == false)
                    HTÜberwachung.Add(TableBenutzer, "0");
                if (HTLöschen.ContainsKey(TableBenutzer) == false)
                    HTLöschen.Add(TableBenutzer, "0");
                if (HTLöschenLokal.ContainsKey(TableBenutzer) == false)
                    HTLöschenLokal.Add(TableBenutzer, false);
                if (DTChange.Select("Tabelle='" + TableBenutzer + "'").Length == 0)
                {
                    Hashtable htChange = new Hashtable();
                    htChange.Add("Tabelle", TableBenutzer);
                    htChange.Add("Zeitstempel", 0);
                    htChange.Add("IPAdresse", "system");
                    htChange.Add("Name", "system");
                    htChange.Add("Löschen", 0);
                    NeuChange(htChange);
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Fehler bei der Registrierung der Tabelle '" + TableBenutzer + "'\r\n" + ex.Message);
            }
        }

        /// <summary>
        /// Copies each editable field of the given user onto the row found by BenutzerID and queues
        /// the user table; login and time columns stay as they are. The same object is returned,
        /// and an unknown id makes Rows.Find return null, so the first assignment throws.
        /// </summary>
        public Benutzer BenutzerÄndern(Benutzer ben)
        {
            Benutzer benNeu = ben;

            DataRow drBenutzer = this.DS.Tables[TableBenutzer].Rows.Find(benNeu.BenutzerID);

            drBenutzer["titel"] = benNeu.BenutzerTitel;
            drBenutzer["vorname"] = benNeu.BenutzerVorname;
            drBenutzer["nachname"] = benNeu.BenutzerName;
            drBenutzer["benutzername"] = benNeu.BenutzerLoginname;
            drBenutzer["gruppe"] = benNeu.BenutzerGruppe;
            drBenutzer["aktiv"] = benNeu.BenutzerAktiv;
            drBenutzer["anrede"] = benNeu.BenutzerAnrede;
            drBenutzer["bemerkungen"] = benNeu.BenutzerBemerkungen;
            drBenutzer["firma"] = benNeu.BenutzerFirma;
            drBenutzer["mail"] = benNeu.BenutzerMail;
            drBenutzer["telefon"] = benNeu.BenutzerTelefon;
            drBenutzer["passwort"] = benNeu.BenutzerPasswort;

            this.AddUpdateTable(TableBenutzer);

            return benNeu;
        }

        /// <summary>
        /// Builds a new Benutzer from the row with this id; a null login reads as false, and null
        /// lastlogin or lastlogout leave those properties at the values a new Benutzer starts with.
        /// No row changes, so nothing is queued.
        /// </summary>
        public Benutzer BenutzerSuchen(Int32 BenutzerID)
        {
            Benutzer ben = new Benutzer();

            DataRow dr = this.DS.Tables[TableBenutzer].Rows.Find(BenutzerID);

            ben.BenutzerAnrede = Convert.ToString(dr["anrede"]);
            ben.BenutzerTitel = Convert.ToString(dr["titel"]);
            ben.BenutzerVorname = Convert.ToString(dr["vorname"]);
            ben.BenutzerName = Convert.ToString(dr["nachname"]);
            ben.BenutzerLoginname = Convert.ToString(dr["benutzername"]);
            ben.BenutzerPasswort = Convert.ToString(dr["passwort"]);
            ben.BenutzerGruppe = Convert.ToInt32(dr["gruppe"]);
            ben.BenutzerAktiv = Convert.ToBoolean(dr["aktiv"]);
            ben.BenutzerID = Convert.ToInt32(dr["id_Benutzer"]);
            ben.BenutzerBemerkungen = Convert.ToString(dr["bemerkungen"]);
            ben.BenutzerFirma = Convert.ToString(dr["firma"]);
            ben.BenutzerMail = Convert.ToString(dr["mail"]);
            ben.BenutzerTelefon = Convert.ToString(dr["telefon"]);

            if (Convert.IsDBNull(dr["login"]) == false) ben.BenutzerLogin = Convert.ToBoolean(dr["login"]);
            else
                ben.BenutzerLogin = false;

            if (Convert.IsDBNull(dr["lastlogin"]) == false) ben.BenutzerLastLogin = Convert.ToDateTime(dr["lastlogin"]);

            if (Convert.IsDBNull(dr["lastlogout"]) == false) ben.BenutzerLastLogout = Convert.ToDateTime(dr["lastlogout"]);

            return ben;
        }

        /// <summary>
        /// Stamps the logout time and login = false on the shared Benutzer and on the user's row,
        /// then queues the user table; the row must exist for Find to return it.
        /// </summary>
        public void BenutzerLogout(Int32 BenutzerID)
        {
            this.ben.BenutzerLastLogout = System.DateTime.Now;
            this.ben.BenutzerLogin = false;
            this.ben.BenutzerID = BenutzerID;

            DataRow dr = this.DS.Tables[TableBenutzer].Rows.Find(this.ben.BenutzerID);
            dr["login"] = ben.BenutzerLogin;
            dr["lastlogout"] = ben.BenutzerLastLogout;



            this.AddUpdateTable(TableBenutzer);
        }

        /// <summary>
        /// Scans the current user rows; login names compare case-insensitively through ToLower, the
        /// password exactly. Status is 0 when the user table has no rows, 2 on a match and 1
        /// otherwise. On a match the shared Benutzer is filled, the row gets login = true and
        /// lastlogin = now, and the table is queued. The shared object is returned in every case,
        /// so on 0 or 1 only BenutzerGruppe is reset to 0 and other fields keep earlier values.
        /// </summary>
        public Benutzer BenutzerLogin(String Benutzername, String PW, out Int32 Status)
        {

            DataRow[] drBenutzer = this.DataAll;
            if (drBenutzer.Length == 0)
            {
                Status = 0;
                ben.BenutzerGruppe = 0;
                return ben;
            }
            if (drBenutzer.Length > 0)
            {
                foreach (DataRow dr in drBenutzer)
                {
                    if (dr["benutzername"].ToString().ToLower() == Benutzername.ToLower() && dr["passwort"].ToString() == PW)
                    {
                        if (Convert.IsDBNull(dr["anrede"]) == false)
                            ben.BenutzerAnrede = Convert.ToString(dr["anrede"]);
                        else
                            ben.BenutzerAnrede = string.Empty;
                        ben.BenutzerGruppe = Convert.ToInt32(dr["gruppe"]);
                        ben.BenutzerID = Convert.ToInt32(dr["id_Benutzer"]);
                        ben.BenutzerTitel = Convert.ToString(dr["titel"]);
                        ben.BenutzerName = Convert.ToString(dr["nachname"]);
                        ben.BenutzerVorname = Convert.ToString(dr["vorname"]);
                        ben.BenutzerLoginname = Convert.ToString(dr["benutzername"]);
                        ben.BenutzerPasswort = Convert.ToString(dr["passwort"]);
                        ben.BenutzerAktiv = Convert.ToBoolean(dr["aktiv"]);
                        ben.BenutzerBemerkungen = Convert.ToString(dr["bemerkungen"]);
                        ben.BenutzerFirma = Convert.ToString(dr["firma"]);
                        ben.BenutzerMail = Convert.ToString(dr["mail"]);
                        ben.BenutzerTelefon = Convert.ToString(dr["telefon"]);
                        ben.BenutzerLogin = true;
                        ben.BenutzerLastLogin = System.DateTime.Now;

                        Status = 2;
                        dr["login"] = ben.BenutzerLogin;
                        dr["lastlogin"] = ben.BenutzerLastLogin;
                        this.AddUpdateTable(TableBenutzer);

                        return ben;
                    }
                }
            }
            // The table is queued here too, although no row changed, so the next DBUpdate still
            // bumps the user table's change row.
            ben.BenutzerGruppe = 0;
            Status = 1;
            this.AddUpdateTable(TableBenutzer);

            return ben;
        }

        /// <summary>
        /// Same lookup by login name alone, without a password check; status codes and side effects
        /// match the form above.
        /// </summary>
        public Benutzer BenutzerLogin(string Benutzername, out Int32 Status)
        {

            DataRow[] drBenutzer = this.DataAll;
            if (drBenutzer.Length == 0)
            {
                Status = 0;
                ben.BenutzerGruppe = 0;
                return ben;
            }
            if (drBenutzer.Length > 0)
            {
                foreach (DataRow dr in drBenutzer)
                {
                    if (dr["benutzername"].ToString().ToLower() == Benutzername.ToLower())
                    {
                        if (Convert.IsDBNull(dr["anrede"]) == false)
                            ben.BenutzerAnrede = Convert.ToString(dr["anrede"]);
                        else
                            ben.BenutzerAnrede = string.Empty;
                        ben.BenutzerGruppe = Convert.ToInt32(dr["gruppe"]);
                        ben.BenutzerID = Convert.ToInt32(dr["id_Benutzer"]);
                        ben.BenutzerTitel = Convert.ToString(dr["titel"]);
                        ben.BenutzerName = Convert.ToString(dr["nachname"]);
                        ben.BenutzerVorname = Convert.ToString(dr["vorname"]);
                        ben.BenutzerLoginname = Convert.ToString(dr["benutzername"]);
                        ben.BenutzerPasswort = Convert.ToString(dr["passwort"]);
                        ben.BenutzerAktiv = Convert.ToBoolean(dr["aktiv"]);
                        ben.BenutzerBemerkungen = Convert.ToString(dr["bemerkungen"]);
                        ben.BenutzerFirma = Convert.ToString(dr["firma"]);
                        ben.BenutzerMail = Convert.ToString(dr["mail"]);
                        ben.BenutzerTelefon = Convert.ToString(dr["telefon"]);
                        ben.BenutzerLogin = true;
                        ben.BenutzerLastLogin = System.DateTime.Now;

                        Status = 2;
                        dr["login"] = ben.BenutzerLogin;
                        dr["lastlogin"] = ben.BenutzerLastLogin;
                        this.AddUpdateTable(TableBenutzer);

                        return ben;
                    }
                }
            }
            ben.BenutzerGruppe = 0;
            Status = 1;
            this.AddUpdateTable(TableBenutzer);

            return ben;
        }

        /// <summary>
        /// Builds the new user row first, then rejects it when a row with the same login name
        /// exists; single quotes are doubled for the filter, so ab'c is looked up as 'ab''c'. On a
        /// duplicate, Duplikat is true, nothing is added and the returned value is whatever lastId
        /// held from an earlier insert. Otherwise the row is written at once and the new id, or -1
        /// on failure, is returned.
        /// </summary>
        public Int32 BenutzerNeu(Benutzer ben, out bool Duplikat)
        {
            DataRow drUni = this.DS.Tables[TableBenutzer].NewRow();
            drUni["titel"] = ben.BenutzerTitel;
            drUni["vorname"] = ben.BenutzerVorname;
            drUni["nachname"] = ben.BenutzerName;
            drUni["benutzername"] = ben.BenutzerLoginname;
            drUni["passwort"] = ben.BenutzerPasswort;
            drUni["gruppe"] = ben.BenutzerGruppe;
            drUni["aktiv"] = ben.BenutzerAktiv;
            drUni["anrede"] = ben.BenutzerAnrede;
            drUni["bemerkungen"] = ben.BenutzerBemerkungen;
            drUni["firma"] = ben.BenutzerFirma;
            drUni["mail"] = ben.BenutzerMail;
            drUni["telefon"] = ben.BenutzerTelefon;
            drUni["login"] = false;


            if (this.DS.Tables[TableBenutzer].Select("benutzername = '" + Convert.ToString(ben.BenutzerLoginname).Replace("'", "''") + "'").Length > 0)
            {
                Duplikat = true;
                return lastId;

            }
            else
            {
                this.DS.Tables[TableBenutzer].Rows.Add(drUni);
                Duplikat = false;
                DBUpdateNeu(TableBenutzer);
                

                return lastId;
            }
        }

        /// <summary>
        /// Marks the user's row deleted, which flags a delete-counter bump, and queues the user
        /// table; the row must exist.
        /// </summary>
        public void BenutzerLöschen(Int32 BenutzerID, DateTime dtaufruf)
        {
            DataRow dr = this.DS.Tables[TableBenutzer].Rows.Find(BenutzerID);
            dr.Delete();

            this.AddUpdateTable(TableBenutzer);
        }

        /// <summary>
        /// Sets the password column to the user's login name and rewrites the login name from the
        /// object; the change is written at the next DBUpdate.
        /// </summary>
        public void Passwortreset(Benutzer ben)
        {
            DataRow dr = this.DS.Tables[TableBenutzer].Rows.Find(ben.BenutzerID);

            dr["benutzername"] = ben.BenutzerLoginname;
            dr["passwort"] = ben.BenutzerLoginname;

            this.AddUpdateTable(TableBenutzer);
        }

        /// <summary>
        /// Stores PWNeu as the password and rewrites the login name from the object, queued like
        /// the other user edits.
        /// </summary>
        public void PasswortÄndern(Benutzer ben, String PWNeu)
        {
            DataRow dr = this.DS.Tables[TableBenutzer].Rows.Find(ben.BenutzerID);
            dr["benutzername"] = ben.BenutzerLoginname;
            dr["passwort"] = PWNeu;

            this.AddUpdateTable(TableBenutzer);
        }

        /// <summary>
        /// Assigns the string "false", which the column converts to its own type on assignment, the
        /// same conversion Ändern relies on for its string values.
        /// </summary>
        public void BenutzerDeaktivieren(Int32 BenutzerID)
        {
            DataRow dr = this.DS.Tables[TableBenutzer].Rows.Find(BenutzerID);
            dr["aktiv"] = "false";

            this.AddUpdateTable(TableBenutzer);
        }

        #endregion

        #region "öffentliche Eigenschaften"

        /// <summary>
        /// All current rows of the user table, read without a remote refresh; TableBenutzer is
        /// empty until Benutzerverwaltung has run.
        /// </summary>
        public DataRow[] DataAll
        {
            get
            {
                return this.DS.Tables[TableBenutzer].Select();
            }
        }

        public bool _Sql
        {
            get
            {
                return sql;
            }
        }

        public bool _MySql
        {
            get
            {
                return mysql;
            }
        }

        /// <summary>
        /// Aktiviert die Änderungsverfolgung
        /// </summary>
        public bool _Änderung
        {
            // When true, Ändern stamps LastChange and prüfeKonflikte compares it; the flag starts
            // false and only this setter changes it.
            get
            {
                return änderungsbehandlung;
            }
            set
            {
                änderungsbehandlung = value;
            }
        }

        #endregion

    }
}
