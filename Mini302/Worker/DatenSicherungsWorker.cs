/*
 * Hands database backup, restore and automatic backup to an external program, then ends the
 * running application. It also probes the database at startup. The three public entry points all
 * lead into RunSicherungWiederherstellung. That method checks the provider, may show a dismissable
 * warning, and builds a command line from the saved auto-save settings and the current database
 * name. It then starts the external program and exits with code 0. CheckDatabase works on its own:
 * it runs a test query and, on failure, offers to delete the database file and returns false so
 * the caller can stop.
 */
using Pin.Mini302.Datenbank;
using Pin.Mini302.Einstellungen;
using Pin.Mini302.UI_Dialogs;
using static Pin.Tools.TordaLia;
using System;
using System.Data.SqlServerCe;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace Pin.Mini302.Worker
{
    public class DatenSicherungsWorker
    {
        /// <summary>
        /// Each value maps to one /mode letter on the command line: Sichern to b, Wiederherstellen
        /// to r and Autosave to a. Only Autosave also sets /auto to 1.
        /// </summary>
        private enum Operation { Sichern, Wiederherstellen, Autosave }

        /// <summary>
        /// Shows the dismissable warning registered under the key SicherungsWorker. The caller
        /// aborts only on DialogResult.Cancel, so any other result carries on.
        /// </summary>
        private DialogResult ShowHinweis()
        {
            string header = "Daten sichern und wiederherstellen";
            string content = "Während die " + Application.ProductName + "-Datenbank gesichert oder wiederhergestellt wird, wird " +
            Application.ProductName + " beendet.\n\nNachem die Sicherung oder Wiederherstellung abgeschlossen wurde, wird " +
            Application.ProductName + " wieder gestartet.";

            using (BaseDismissableWarningDlg dlg = new BaseDismissableWarningDlg(header, content, "SicherungsWorker"))
            {
                return dlg.ShowDialog();
            }
        }

        /// <summary>
        /// Opens a fresh context on every call and returns the connection's Database value.
        /// CheckDatabase passes this value to File.Delete, so the code treats it as the path of the
        /// database file.
        /// </summary>
        public static string GetDatabaseFileName()
        {
            using (Mini302Context context = new Mini302Context())
            {
                return context.Database.Connection.Database;
            }
        }

        /// <summary>
        /// With keineIniVerwenden set, the warning dialog is skipped and the saved settings are
        /// ignored: the target directory stays empty and /retain is 1.
        /// </summary>
        private void RunSicherungWiederherstellung(Operation operation, bool keineIniVerwenden = false)
        {
            if (operation != Operation.Wiederherstellen) //bei Wiederherstellung nicht mehr prüfen
            {
                using (Mini302Context context = new Mini302Context())
                {
                    // Backup and autosave stop here with a message when the context does not run
                    // on a SqlCeConnection.
                    if (!(context.Database.Connection is SqlCeConnection))
                    {
                        MessageBox.Show("Die Sicherung kann nur für SQL-CE-Datenbanken benutzt werden. SQL-Server-Datenbanken können Sie direkt auf dem Datenbank-Server sichern.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
            }

            // Autosave never shows the warning, so it runs without waiting for user input.
            if (!keineIniVerwenden && operation != Operation.Autosave)
            {
                DialogResult res = ShowHinweis();

                if (res == DialogResult.Cancel)
                {
                    return;
                }
            }

            string zielPfad = keineIniVerwenden ? string.Empty : GespeicherteEinstellungen.AutoSavePath;
            string callerpath = Application.ExecutablePath;
            string mode;
            string auto = "0";
            switch (operation)
            {
                case Operation.Sichern:
                    mode = "b";
                    break;
                case Operation.Wiederherstellen:
                    mode = "r";
                    break;
                case Operation.Autosave:
                    mode = "a";
                    auto = "1";
                    break;
                default:
                    mode = "b";
                    break;
            }
            // Example: with AutoSavePath C:\Sicherung, targetdir becomes
            // C:\Sicherung\mini302backup.sdf. An empty or blank path is passed on unchanged as an
            // empty targetdir.
            if (!string.IsNullOrWhiteSpace(zielPfad))
            {
                zielPfad = Path.Combine(zielPfad, "mini302backup.sdf");
            }
            
            // Every value is quoted, so paths containing spaces stay one argument. /retain takes
            // AutoSaveNumberOfSaves from the settings, or 1 when keineIniVerwenden is set.
            var param = string.Format("/mode:{0} /file:\"{1}\" /caller:\"{2}\" /targetdir:\"{3}\" /auto:\"{4}\" /retain:\"{5}\"",
                mode, GetDatabaseFileName(), callerpath, zielPfad, auto, keineIniVerwenden ? 1 : GespeicherteEinstellungen.AutoSaveNumberOfSaves);
            
            var prc = new ProcessStartInfo("MiniSicherung.exe", param);
            Process.Start(prc);

            // The application ends right after starting the external program, as the warning text
            // announces. Code placed after a call to this method is not reached once this line
            // runs.
            Environment.Exit(0);
        }

        public void Autosave()
        {
            Logger.Info("Automatische Sicherung Mini302-DB nach " + GespeicherteEinstellungen.AutoSavePath);
            RunSicherungWiederherstellung(Operation.Autosave);
        }

        public void Sichern()
        {
            RunSicherungWiederherstellung(Operation.Sichern);
        }

        public void Wiederherstellen(bool keineIniVerwenden = false)
        {
            RunSicherungWiederherstellung(Operation.Wiederherstellen, keineIniVerwenden);
        }

        /// <summary>
        /// Returns true when a COUNT(*) on Mandant succeeds. Any exception while opening or
        /// querying counts as an unusable database.
        /// </summary>
        public static bool CheckDatabase()
        {
            using (Mini302Context context = new Mini302Context())
            {
                try
                {
                    context.Database.Connection.Open();
                    var command = context.Database.Connection.CreateCommand();
                    command.CommandText = @"SELECT COUNT(*) FROM Mandant";
                    command.ExecuteScalar();
                }
                catch (Exception ex)
                {
                    Logger.Fatal("Fehler beim Öffnen der " + Application.ProductName + "-Datenbank.", ex);
                    var dr = MessageBox.Show("Fehler beim Zugriff auf die " + Application.ProductName + "-Datenbank:" +
                    "\n\n " + ex.Message + "\n\nDie Datei " + GetDatabaseFileName() + " ist wahrscheinlich keine gültige " + Application.ProductName +
                    "-Datenbank.\n\nWenn Sie diese Datei löschen, haben Sie beim nächsten Start von " + Application.ProductName +
                    " die Möglichkeit, eine Datensicherung einzuspielen oder mit einer leeren Datenbank anzufangen." +
                    "\n\nWollen Sie die Datei " + GetDatabaseFileName() + " jetzt löschen?",
                    Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Error);
                    Console.WriteLine(ex.Message);
                    if (dr == DialogResult.Yes)
                    {
                        // The connection is closed before File.Delete, so this process no longer
                        // holds the file open while it is deleted.
                        context.Database.Connection.Close();
                        File.Delete(GetDatabaseFileName());
                        MessageBox.Show(string.Format("Die Datei {0} wurde gelöscht.", GetDatabaseFileName()), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    MessageBox.Show(Application.ProductName + " wird jetzt beendet.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // The application is not ended here; the caller has to act on false after this
                    // closing message.
                    return false;
                }
            }
            return true;
        }
    }
}
