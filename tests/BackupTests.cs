/*
 * Tests the backup of the database file. After backupDB, the Backup folder holds exactly one file.
 * An older file with today's weekday number is prepared, and closing a newly started MainForm must
 * replace it with a single fresh copy. That copy's name must be
 * Zeiterfassung<weekday>_<dd.dd.dddd>-<n.n>.db3, and the copy must still hold the user max.
 */
using System;
using System.IO;
using Xunit;

namespace Zeiterfassung.Tests
{
    public class BackupTests
    {
        [Fact]
        public void SchliessenSichertKomprimierteKopieUndErsetztAlteDesWochentags()
        {
            string datei = TestHilfe.NeueDatenbank(true);
            string backup = Path.Combine(Path.GetDirectoryName(datei), "Backup");
            MainForm form = TestHilfe.StarteMainForm(datei);
            TestHilfe.Rufe(form, "backupDB", "Zeiterfassung.db3");
            Assert.Single(Directory.GetFiles(backup));
            form.Dispose();

            string alt = Path.Combine(backup, "Zeiterfassung" + (int)DateTime.Now.DayOfWeek + "_01.01.2000-1.1.db3");
            File.WriteAllText(alt, "alt");
            TestHilfe.StarteMainForm(datei).Close();

            string[] dateien = Directory.GetFiles(backup);
            Assert.Single(dateien);
            Assert.Matches(@"Zeiterfassung" + (int)DateTime.Now.DayOfWeek + @"_\d\d\.\d\d\.\d{4}-\d+\.\d+\.db3$", dateien[0]);
            Assert.Equal("max", TestHilfe.Abfrage(dateien[0], "SELECT Benutzername FROM tblBenutzer"));
        }
    }
}
