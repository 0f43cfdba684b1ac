/*
 * Drives first-time setup at startup. It detects whether a database exists, creates or imports
 * one, and then walks through serial number entry, the KostentraegerEinleseWorker import and an
 * optional setup download. Progress is stored in
 * GespeicherteEinstellungen.LetzterEinrichtunsSchritt, so EinrichtungAbschliessen can resume at
 * the first unfinished step after a cancel or restart. The steps are recorded as follows:
 * ErsteinrichtungDatenbank records 1, the serial step 2, the import step 3 and the end 4. Dialogs
 * are chosen by ProductOptions.ProductBrand, and CheckDemoLimitations caps the demo edition by
 * counting records.
 */
using Pin.Mini302.Connect.Licensing;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Initializer;
using Pin.Mini302.Einstellungen;
using Pin.Mini302.UI_Dialogs;
using Pin.Mini302.UI_Dialogs.EinrichtungsAssistent;
using Pin.Mini302.UI_SplashWait;
using Pin.Tools;
using static Pin.Tools.TordaLia;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Pin.Mini302.Worker
{
    public class EinrichtungsAssistent
    {
        /// <summary>
        /// Looks for the connection entry named Mini302Context, compared case-insensitively. For
        /// SqlClient it returns true at once. Otherwise the file name is the text after the first
        /// '=' in the first ';'-separated segment: Data Source=C:\Daten\db.sdf;Password=x yields
        /// C:\Daten\db.sdf. Spaces after '=' are kept. A missing '=' or missing file moves on to
        /// the next entry, and the method ends in false.
        /// </summary>
        public static bool ExistsDatabaseFile()
        {
            Logger.Debug("Prüfe Datenbank - Lese Konfig");
            TordaLia.ReadConfiguration();
            Logger.Debug(string.Format("Prüfe Datenbank - {0} Connectionstrings vorhanden", TordaLia.DbConnections.Count));
            for (int i = 0; i < TordaLia.DbConnections.Count; i++)
            {
                if (TordaLia.DbConnections[i].Name.Equals("Mini302Context", StringComparison.InvariantCultureIgnoreCase))
                {
                    string connStr = TordaLia.DbConnections[i].ConnectionString.Split(new string[] { ";" }, StringSplitOptions.None)[0];
                    
                    if (TordaLia.DbConnections[i].ProviderName.Equals("System.Data.SqlClient", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // SQL-Server: MDF wird immer beim Zugriff erstellt, wir können also gleich true zurückgeben
                        return true;
                    }
                    //Filename
                    else
                    {
                        int pos = connStr.IndexOf("=", StringComparison.InvariantCultureIgnoreCase);
                        if (pos >= 0)
                        {
                            string checkFilename = connStr.Substring(pos + 1, connStr.Length - pos - 1);
                            Logger.Debug(string.Format("Prüfe Datenbank - Datei {0}", checkFilename));
                            if (File.Exists(checkFilename))
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            Logger.Debug("Prüfe Datenbank - keine Datei vorhanden");
            return false;
        }

        /// <summary>
        /// Repeats the brand-specific choice dialog until one option succeeds or the user confirms
        /// cancelling. A choice outside the three handled cases leaves erfolgreich false and leads
        /// straight to the confirmation; answering No shows the choice dialog again. Success
        /// records step 1, while an unknown brand returns false without asking.
        /// </summary>
        public static bool ErsteinrichtungDatenbank()
        {
            bool erfolgreich = false;
            do
            {
                EinrichtungsAuswahl ea;
                if (ProductOptions.ProductBrand == ProductBrand.Mini302)
                {
                    using (EinrichtungAuswahlMini302Dlg auswDlg = new EinrichtungAuswahlMini302Dlg())
                    {
                        auswDlg.ShowDialog();
                        ea = auswDlg.Auswahl;
                    }
                }
                else if (ProductOptions.ProductBrand == ProductBrand.Asap)
                {
                    using (EinrichtungAuswahlAsapDlg auswDlg = new EinrichtungAuswahlAsapDlg())
                    {
                        auswDlg.ShowDialog();
                        ea = auswDlg.Auswahl;
                    }
                }
                else
                {
                    Logger.Fatal(string.Format("Keine gültige ProductBrand gesetzt, Wert = {0}. Einrichtungsassistent konnte nicht ausgewählt werden, Einrichtung wird abgebrochen.",
                    ProductOptions.ProductBrand));
                    ea = EinrichtungsAuswahl.Abbruch;
                    return false;
                }

                switch (ea)
                {
                    case EinrichtungsAuswahl.LeereDatenbank:
                        erfolgreich = ErfasseBasisDaten();
                        break;
                    case EinrichtungsAuswahl.ImportMiniV2:
                        erfolgreich = ImportMini302V2();
                        break;
                    case EinrichtungsAuswahl.ImportMiniV3Sicherung:
                        erfolgreich = ImportMini302V3Sicherung();
                        break;
                }

                if (!erfolgreich)
                {
                    DialogResult res = MessageBox.Show("Sind Sie sicher, dass Sie den Einrichtungsassistenten abbrechen wollen? " +
                        Application.ProductName + " kann nicht gestartet werden, bevor Sie den Assistenten abgeschlossen haben.", Application.ProductName, MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question);

                    if (res == DialogResult.Yes)
                    {
                        return false;
                    }
                }
            } while (!erfolgreich);

            GespeicherteEinstellungen.LetzterEinrichtunsSchritt = 1;
            return true;
        }

        /// <summary>
        /// Wiederherstellen(true) skips the provider check and the warning, starts the external
        /// restore program and ends the process. On this path the method therefore does not return,
        /// and step 1 is not recorded.
        /// </summary>
        private static bool ImportMini302V3Sicherung ()
        {
            var worker = new DatenSicherungsWorker();
            worker.Wiederherstellen(true);
            return true;
        }

        /// <summary>
        /// Returns true once step 4 is reached. It returns false when the user cancels a serial
        /// dialog, which leaves the stored step unchanged so the next call starts there again.
        /// </summary>
        public static bool EinrichtungAbschliessen()
        {

            // Step 4 means setup finished earlier, so no dialog is shown.
            if (GespeicherteEinstellungen.LetzterEinrichtunsSchritt >= 4) { return true; }

            // The serial block also reruns whenever the product type is Unknown, even at step 2 or
            // 3. It then records step 2 again, so the KostentraegerEinleseWorker step below
            // repeats as well. Demo installations skip the dialogs and go straight to step 2.
            if (GespeicherteEinstellungen.LetzterEinrichtunsSchritt <= 1 || ProductOptions.ProductType == ProductType.Unknown)
            {
                //Seriennummer abfragen, wenn Demo-Version, dann automatisch setzen
                if (ProductOptions.ProductType == ProductType.Demo)
                {
                    GespeicherteEinstellungen.LetzterEinrichtunsSchritt = 2;
                }
                else
                {
                    if (ProductOptions.ProductBrand == ProductBrand.Mini302)
                    {
                        using (EinrichtungSerialMini302 serDlg = new EinrichtungSerialMini302())
                        {
                            DialogResult res = serDlg.ShowDialog();
                            if (res == DialogResult.Cancel)
                            {
                                return false;
                            }
                        }
                    }
                    else if (ProductOptions.ProductBrand == ProductBrand.Asap)
                    {
                        using (EinrichtungSerialAsap serDlg = new EinrichtungSerialAsap())
                        {
                            DialogResult res = serDlg.ShowDialog();
                            if (res == DialogResult.Cancel)
                            {
                                return false;
                            }
                        }
                    }
                    // The brand dialog above stops only on Cancel, but this dialog must return OK.
                    // An unknown brand skips directly to this dialog.
                    using (EnterSerialNumberDlg dlg = new EnterSerialNumberDlg())
                    {
                        DialogResult res = dlg.ShowDialog();
                        if (res != DialogResult.OK)
                        {
                            return false;
                        }
                    }
                    GespeicherteEinstellungen.LetzterEinrichtunsSchritt = 2;
                }
            }

            // Reached after the serial step above, or when a previous run stopped at step 2. The
            // result of the EinrichtungKostentraeger dialog is ignored.
            if (GespeicherteEinstellungen.LetzterEinrichtunsSchritt == 2)
            {
                using (EinrichtungKostentraeger ekDlg = new EinrichtungKostentraeger())
                {
                    ekDlg.ShowDialog();
                }

                KostentraegerEinleseWorker ktWorker = new KostentraegerEinleseWorker();
                bool success = ktWorker.Aktualisieren(true);
                // A failed or cancelled import only shows a warning. Step 3 is still recorded, so
                // the import is not retried by this method.
                if (!success)
                {
                    MessageBox.Show("Das Einlesen der Kostenträger wurde abgebrochen.\nBitte beachten Sie, das " + Application.ProductName +
                                    " die Kostenträger zur einwandfreien Funktion unbedingt benötigt.\nSie können die Kostenträger in " + Application.ProductName +
                                    " jederzeit über den Menüpunkt \"Daten -> Kostenträger aktualisieren\" einlesen.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                GespeicherteEinstellungen.LetzterEinrichtunsSchritt = 3;
            }

            // & does not short-circuit, so IsNewDakotaAvailable is called even when
            // ProductOptions.Dakota is false. The download starts after the dialog closes,
            // whatever its result. This block is not tied to a step and is checked on every call
            // that gets this far.
            if (ProductOptions.Dakota & UpdateWorker.IsNewDakotaAvailable())
            {
                using (EinrichtungDakotaDownloadDlg dl = new EinrichtungDakotaDownloadDlg())
                {
                    dl.ShowDialog();
                }
                UpdateWorker.DownloadDakotaSetup();
            }

            GespeicherteEinstellungen.LetzterEinrichtunsSchritt = 4;
            MessageBox.Show("Sie haben die Ersteinrichtung von " + Application.ProductName + " erfolgreich abgeschlossen.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return true;
        }

        /// <summary>
        /// Creates the empty database behind a wait form, then asks for the first Mandant and the
        /// VDEK setting. Only a creation failure returns false. The Mandant dialog result is
        /// ignored and an unknown brand is only logged, so setup still counts as successful.
        /// </summary>
        private static bool ErfasseBasisDaten()
        {
            Logger.Info("Erstelle neue Datenbank - Start");
            using (var ctx = new Mini302Context())
            {
                Logger.Debug("Datenbank-Verbindung = " + ctx.Database.Connection.DataSource);
            }
            DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(typeof(WaitKtLesen));
            DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Neue " + Application.ProductName + "-Datenbank wird erstellt.");
            try
            {
                CreateEmptyDatabase();
            }
            catch (Exception ex)
            {
                Logger.Fatal("Fehler beim erstellen der Datenbank", ex);
                MessageBox.Show("Beim Erstellen einer neuen Datenbank ist ein Fehler aufgetreten. Der Fehlertext lautet:\n" +
                                ex.Message + "\n\n" + Application.ProductName + " kann nicht gestartet werden.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                // The finally block closes the wait form whether creation succeeds or throws.
                DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm(false);
            }
            Logger.Info("Erstelle neue Datenbank - Erfolg");

            Logger.Info("Erfasse neuen Mandant - Start");

            if (ProductOptions.ProductBrand == ProductBrand.Mini302)
            {
                using (EinrichtungMandantMini302 mandDlg = new EinrichtungMandantMini302())
                {
                    mandDlg.ShowDialog();
                }
            }
            else if (ProductOptions.ProductBrand == ProductBrand.Asap)
            {
                using (EinrichtungMandantAsap mandDlg = new EinrichtungMandantAsap())
                {
                    mandDlg.ShowDialog();
                }
            }
            else
            {
                Logger.Fatal(string.Format("Keine gültige ProductBrand gesetzt, Wert = {0}. Einrichtungsassistent konnte nicht ausgewählt werden, Einrichtung wird abgebrochen.", 
                    ProductOptions.ProductBrand));
            }
            
            Logger.Info("Erfasse neuen Mandant - Fertig");
            var zwThaarDlgResult = MessageBox.Show("Möchten Sie in der Rezeptmaske die Daten für den VDEK-Haarersatz-KV erfassen?\nWenn Sie" +
                " Zweithaarspezialist im BVZ sind, sollten Sie 'Ja' anklicken.\nWenn Sie mit Zweithaar nichts zu tun haben," +
                " sollten Sie 'Nein' anklicken." +
                "\n\nSie können die VDEK-Dateneingabe auch jederzeit in den Programmeinstellungen an- oder ausschalten", Application.ProductName,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            GespeicherteEinstellungen.VdekZweithaarVerwenden = zwThaarDlgResult == DialogResult.Yes;
            return true;
        }
        /// <summary>
        /// The initializer runs first, on a context built with the true flag, and ConvertDb(true)
        /// follows. Any exception from either call propagates to the catch in ErfasseBasisDaten.
        /// </summary>
        private static void CreateEmptyDatabase()
        {
            var initializer = new Mini302ContextInitializer();
            initializer.InitializeDatabase(new Mini302Context(true));
            DatabaseConversionWorker worker = new DatabaseConversionWorker();
            worker.ConvertDb(true);
        }
        
        /// <summary>
        /// Blocks until the external converter ends; only exit code 0 counts as success. If
        /// Process.Start returns null, this is reported as a start failure.
        /// </summary>
        private static bool ImportMini302V2 ()
        {
            using (var process = Process.Start("MiniConverter.exe"))
            {
                if (process == null)
                {
                    MessageBox.Show("Fehler beim Start des Mini302-Konverters. Prüfen Sie Ihre Mini302 V3-Installation" +
                        " und installieren Sie das Programm wenn nötig neu.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                process.WaitForExit();
                return process.ExitCode == 0;
            }
        }

        /// <summary>
        /// Does nothing outside the demo edition. It counts Koepfe rows without a DlDat and shows
        /// the count. From 50 on it offers to wipe the data: 49 only shows the dialog, while 50
        /// also prompts.
        /// </summary>
        public static void CheckDemoLimitations()
        {
            if (ProductOptions.ProductType != ProductType.Demo)
            {
                return;
            }
            int count = 0;
            using (var ctx = new Mini302Context())
            {
                count = (from k in ctx.Koepfe.AsNoTracking()
                         where k.DlDat == null
                         select k).Count();
            }
            using (DisplayDemoLimitations limitsDlg = new DisplayDemoLimitations(count))
            {
                limitsDlg.ShowDialog();
            }
            if (count >= 50)
            {
                if (MessageBox.Show("Die maximale Anzahl von 50 Vorgängen, die mit der Demo-Version bearbeitet werden können, wurde erreicht." +
                    "\nSollen diese Vorgänge jetzt *unwiederuflich* gelöscht werden?", Application.ProductName,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    MessageBox.Show("Mini302 wird beendet.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Answering No ends the process with exit code 99 after the message, so the
                    // return below is not reached.
                    Environment.Exit(99);
                    return;
                }

                using (Mini302Context context = new Mini302Context())
                {
                    // Raw SQL removes all rows, soft-deleted ones included, from EKV, then
                    // POSITION, then KOPF. The next count therefore starts again at zero.
                    context.Database.ExecuteSqlCommand("DELETE FROM EKV");
                    context.Database.ExecuteSqlCommand("DELETE FROM POSITION");
                    context.Database.ExecuteSqlCommand("DELETE FROM KOPF");
                }
                
                MessageBox.Show("Die Daten wurden gelöscht.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
