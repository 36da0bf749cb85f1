/*
 * Shared helpers for the UI and data tests: fresh SQLite databases built from the bundled script,
 * direct SQL against them, starting the main form with autologin, and reflection access to private
 * fields and methods. Settings and Application.OpenForms are process-wide, so test parallelization
 * is turned off for the assembly.
 */
using System;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Funktionen;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Zeiterfassung.Tests
{
    static class TestHilfe
    {
        public static string NeueDatenbank(bool mitBenutzer)
        {
            // A new folder per call gives each test its own database file under the fixed name.
            string ordner = Path.Combine(Path.GetTempPath(), "zftest-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(ordner);
            string datei = Path.Combine(ordner, "Zeiterfassung.db3");
            string skript = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Zeiterfassung.sql"));
            if (mitBenutzer)
                skript += "\nINSERT INTO tblBenutzer (Vorname, Nachname, Benutzername, Passwort) VALUES ('Max', 'Muster', 'max', 'geheim');";
            Abfrage(datei, skript);
            return datei;
        }

        public static object Abfrage(string datei, string sql)
        {
            using (SqliteConnection conn = new SqliteConnection("Data Source=" + datei))
            {
                conn.Open();
                using (SqliteCommand cmd = new SqliteCommand(sql, conn))
                    return cmd.ExecuteScalar();
            }
        }

        public static InitDataSet Öffne(string datei, string benutzer)
        {
            OleDbConnection conn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + datei);
            return new InitDataSet(conn, Path.GetDirectoryName(datei), Path.GetFileName(datei), benutzer);
        }

        public static MainForm StarteMainForm(string datei, string letzterBenutzer = "max")
        {
            Properties.Settings.Default["connectionstring"] = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + datei;
            // Autologin with LastUser logs that user in during startup; a user that does not exist
            // brings up the login dialog instead.
            Properties.Settings.Default.autologin = true;
            Properties.Settings.Default.LastUser = letzterBenutzer;
            MainForm form = new MainForm();
            form.Show();
            // Lets the messages queued by showing the form, such as its load handling, run before
            // the test continues.
            Application.DoEvents();
            return form;
        }

        public static T Feld<T>(object o, string name)
        {
            // Reads instance fields of the object's runtime type, public or not; an unknown name
            // makes GetField return null and the call throw.
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        public static object Rufe(object o, string name, params object[] args)
        {
            // Picks the first instance method with the given name and parameter count; types must
            // fit, or Invoke throws.
            foreach (MethodInfo m in o.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
                if (m.Name == name && m.GetParameters().Length == args.Length)
                    return m.Invoke(o, args);
            throw new MissingMethodException(o.GetType().Name, name);
        }

        public static string Meldung(Action aktion)
        {
            string meldung = null;
            Timer schliesser = new Timer { Interval = 200 };
            // Closes the first modal form once it is open and returns its msgbox_text field; null
            // means no such box appeared while the action ran.
            schliesser.Tick += delegate
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (box != null) { meldung = Feld<string>(box, "msgbox_text"); box.Close(); }
            };
            schliesser.Start();
            aktion();
            schliesser.Stop();
            return meldung;
        }
    }
}
