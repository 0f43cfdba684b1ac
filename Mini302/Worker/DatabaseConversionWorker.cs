/*
 * Performs one-time database maintenance: turning an unprotected SQL Server Compact database into
 * an encrypted, password-protected copy, and creating and assigning VAT rate records for articles.
 * ConvertDb checks the database type and protection state, backs up the file, compacts it into an
 * encrypted temporary file and copies that back over the original. CreateAndConvertMwst first
 * makes sure VAT rate rows exist. Then, if a stored setting asks for it, it assigns a rate to each
 * article that has none. ConvertDb shows wait forms and message boxes unless called silently,
 * while ConvertArtikelMwst always shows its wait form.
 */
using DevExpress.XtraSplashScreen;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Einstellungen;
using Pin.Mini302.Einstellungen;
using Pin.Mini302.UI_SplashWait;
using static Pin.Tools.TordaLia;
using System;
using System.Data.Entity;
using System.Data.Entity.Core;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using System.Windows.Forms;
#region Using directives


#endregion

namespace Pin.Mini302.Worker
{
    public class DatabaseConversionWorker
    {
        public void ConvertDb(bool silent = false)
        {
            // Only a SQL Server Compact database is converted here; any other database is left
            // untouched.
            if (!new Datenbank.Worker.DatabaseFunctions().DatabaseIsSqlCe())
                return;
            
            // wenn db nicht password protected ist, soll sie nach dem ersten Start nun verschlüsselt werden
            if (DbIsPasswordProtected())
                return;

            if (!silent)
                MessageBox.Show("Die Datenbank wird nun aus Gründen der Datensicherheit verschlüsselt und mit einem Kennwort geschützt.\r\nDies kann einige Minuten dauern.\r\n\r\nAm Ende der Umsetzung wird eine Fertigmeldung angezeigt.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            Logger.Info("Datenbank ist noch nicht verschlüsselt.");
            string srcDbFilename;
            // The Database property of the context's connection is used below as the file path of
            // the database.
            using (var context = new Mini302Context(false))
                srcDbFilename = context.Database.Connection.Database;
            Logger.Info($"Starte Verschlüsselung für {srcDbFilename}");
            // Overwrites any earlier .bak file next to the database, so the unencrypted state
            // survives if a later step fails.
            File.Copy(srcDbFilename, Path.ChangeExtension(srcDbFilename, "bak"), true);
            Logger.Info("Alte Datenbank gesichert.");

            var srcConn = new SqlCeConnectionStringBuilder();
            srcConn.DataSource = srcDbFilename;
            srcConn.MaxDatabaseSize = 3500;
            var dstConn = new SqlCeConnectionStringBuilder();
            // For example, data.sdf yields data.tmp in the same folder.
            var tmpDbFilename = Path.ChangeExtension(srcDbFilename, "tmp");
            dstConn.DataSource = tmpDbFilename;
            dstConn.MaxDatabaseSize = 3500;
            dstConn.Encrypt = true;
            // Only the destination gets encryption and the passcode; the source connection string
            // opens the existing file without a password.
            dstConn.Password = GlobaleEinstellungen.GetPasscode();

            if (!silent)
            {
                SplashScreenManager.ShowForm(null, typeof(WaitKtLesen), true, true, false);
                SplashScreenManager.Default.SetWaitFormDescription("Datenbank wird verschlüsselt und komprimiert...");
            }

            try
            {
                // Removes a temp file left over from an earlier run before compacting; File.Delete
                // does nothing if the file is missing.
                File.Delete(tmpDbFilename);
                // Compact writes a fresh copy of the source into the destination connection's
                // file, which applies the encryption and password set above.
                using (var engine = new SqlCeEngine(srcConn.ConnectionString))
                    engine.Compact(dstConn.ConnectionString);
                // Replaces the original at its own path, so the connection path read above now
                // points at the encrypted file.
                File.Copy(tmpDbFilename, srcDbFilename, true);
                File.Delete(tmpDbFilename);
            }
            catch (Exception e)
            {
                Logger.Fatal("Fehler beim Verschlüsseln der Datenbank", e);
                MessageBox.Show(
                    $"Beim Verschlüsseln der Datenbank ist ein Fehler aufgetreten.\r\nDer Fehler wurde protokolliert.\r\n{e.Message}",
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // After logging and informing the user, the exception is rethrown so the caller
                // sees the failure; the .bak copy remains.
                throw;
            }

            Logger.Info($"Datenbank {srcDbFilename} erfolgreich verschlüsselt");
            if (!silent)
            {
                SplashScreenManager.CloseForm(false);
                MessageBox.Show($"Datenbank {srcDbFilename} wurde erfolgreich verschlüsselt.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Returns true when opening the context's connection succeeds and false when it raises a
        /// SqlCeException; any other exception type propagates to the caller.
        /// </summary>
        public bool DbIsPasswordProtected()
        {
            using (var context = new Mini302Context(false))
                // öffnen der Datenbank als Test: ist sie mit einem Kennwort geschützt?
                try
                {
                    context.Database.Connection.Open();
                }
                catch (SqlCeException)
                {
                    return false;
                }

            return true;
        }

        public void CreateAndConvertMwst()
        {
            // Rate rows must exist first, because ConvertArtikelMwst looks up their ids.
            CreateMwstRecords();
            if (GespeicherteEinstellungen.ArtikelMwstKonvertieren)
            {
                ConvertArtikelMwst();
            }
        }

        private void ConvertArtikelMwst()
        {
            try
            {
                SplashScreenManager.ShowForm(null, typeof(WaitKtLesen), true, true, false);
                SplashScreenManager.Default.SetWaitFormDescription("Artikel-MwSt wird konvertiert...");
                using (var context = new Mini302Context(false))
                {
                    //auslesen der aktuellen Datensätze für den MwSt.-Satz
                    var updatecount = 0;
                    // Each lookup takes the first rate with DlDat null in its range, or null if
                    // none matches; a rate between 7 and 16 percent matches neither.
                    var voll = context.MwstSaetze.Where(m => m.DlDat == null && m.MwstProzent >= 16).Select(m => (int?)m.MwstSatzId).FirstOrDefault();
                    var ermaessigt = context.MwstSaetze.Where(m => m.DlDat == null && m.MwstProzent <= 7).Select(m => (int?)m.MwstSatzId).FirstOrDefault(); ;
                    Logger.Info(
                        $"Artikel-MwSt-Konvertierung: voller Satz: \"{voll}\", halber Satz: \"{ermaessigt}\"");
                    //Artikeldaten auslesen und mit den abgefragten Mwst.-Datensätzen vergleichen. Wenn größer als 7 % dann voller Satz 
                    var artikel = context.Artikel.Where(a => a.Artikeldaten.StandardMwstProzent > 0 && a.MwstSatzId == null)
                        .ToList();
                    // Only articles with a positive standard percentage and no rate yet are
                    // loaded. A standard of 7 or less gets the reduced id and anything higher gets
                    // the full id, so 5 maps to ermaessigt while 10 and 19 map to voll.
                    foreach (var a in artikel)
                    {
                        updatecount++;
                        //Die Artikeldaten sollten vorhanden sein, da nur diese Datensätze zurückgegeben wurden, wo auch Artikeldaten vorhanden sind.
                        a.MwstSatzId = a.Artikeldaten.StandardMwstProzent <= 7 ? ermaessigt : voll;
                    }

                    Logger.Info(
                        $"Artikel-Mwst konvertiert in {updatecount} Artikeldatensätzen. Änderungen werden in die DB geschrieben...");
                    context.SaveChanges();
                    Logger.Info("Artikel-Mwst konvertiert, Änderungen gespeichert");
                    // The flag is cleared only after a successful save, so a failed run leaves it
                    // set and the conversion is tried again on the next call.
                    GespeicherteEinstellungen.ArtikelMwstKonvertieren = false;
                }
            }
            catch (Exception e)
            {
                // Errors are logged and shown but not rethrown; the finally block closes the wait
                // form in either case.
                Logger.Fatal("Fehler beim Konvertieren der Artikel-Mwst-Daten", e);
                MessageBox.Show(
                    "Beim Konvertieren der Artikel-Mwst-Daten ist ein Fehler aufgetreten.\r\nDer Fehler wurde protokolliert.\r\n" +
                    e.Message,
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                SplashScreenManager.CloseForm(false);
            }
        }

        private void CreateMwstRecords()
        {
            using (var context = new Mini302Context(false))
            {
                //nachgucken und ggf. MwSt-Datensätze anlegen
                if (context.MwstSaetze.Any())
                    return;

                // Rows are created only when the table is empty. The initial percentages are
                // replaced by the higher pair when the current time is on or after the cutoff in
                // the condition below.
                var mwstErmaessigt = new MwstSatz
                {
                    MwstProzent = 5,
                    Name = "ermäßigter Mwst-Satz"
                };
                var mwstVoll = new MwstSatz
                {
                    MwstProzent = 16,
                    Name = "voller Mwst-Satz"
                };
                if (DateTime.Now >= new DateTime(2021, 1, 1))
                {
                    mwstVoll.MwstProzent = 19;
                    mwstErmaessigt.MwstProzent = 7;
                }

                context.MwstSaetze.Add(mwstErmaessigt);
                context.MwstSaetze.Add(mwstVoll);
                context.SaveChanges();
                // The generated key is read after SaveChanges has stored the rows, and the full
                // rate becomes the stored default.
                GespeicherteEinstellungen.MwstStandardId = mwstVoll.MwstSatzId;
                Logger.Info($"Datensätze für MwSt angelegt: {mwstVoll}, {mwstErmaessigt}");
            }
        }
    }
}
