/*
 * Refreshes the payer (Kostentraeger) table, either from files downloaded into a new folder under
 * the user's application data or from a local folder chosen in a dialog. Aktualisieren chooses
 * between the two paths. Einlesen parses the files, deletes all link rows, updates or inserts
 * payers by IK number and Kassenart, and re-adds their links, and CleanUpKostentraeger then
 * removes surplus duplicates. The downloaded version is stored in the settings so that later
 * downloads that are older or equal can be skipped.
 */
using Pin.Pelnelix.Edifact.Kostentraeger;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Views;
using Pin.Mini302.Einstellungen;
using Pin.Mini302.Connect.Kostentraeger;
using Pin.Mini302.Connect.Licensing;
using Pin.Mini302.Resources;
using Pin.Tools;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;

using System.Windows.Forms;
using DevExpress.XtraSplashScreen;

namespace Pin.Mini302.Worker
{
    public class KostentraegerEinleseWorker
    {        

        public bool Aktualisieren(bool forceDownload)
        {
            // Downloading is offered when LicenseWorker.IsWvGueltig is true, when the run is
            // forced, or for the full version; otherwise an info message is shown and only local
            // reading remains.
            if (LicenseWorker.IsWvGueltig() || forceDownload || ProductOptions.ProductType == ProductType.Vollversion)
            {
                // Download wird angestoßen
                if (!forceDownload)
                {
                    // Yes continues with the download, No switches to reading local files, and
                    // Cancel returns false; a forced run skips this question.
                    var result = MessageBox.Show("Möchten Sie die aktuellen Kostenträgerdateien für Mini302 aus dem Internet herunterladen?", Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (result == DialogResult.Cancel)
                        return false;
                    if (result == DialogResult.No)
                        return LokalEinlesen();
                }

                // Ladebildschirm
                SplashScreenManager.ShowForm(typeof(UI_SplashWait.WaitKtLesen));
                SplashScreenManager.Default.SetWaitFormDescription("Aktuelle Dateien werden aus dem Internet heruntergeladen.");

                // Downloadvorgang
                var downloadPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Guid.NewGuid().ToString());
                // A new GUID-named folder keeps each download apart from files left by earlier
                // runs.
                Directory.CreateDirectory(downloadPath);
                var downloader = new KostentraegerDownloader();
                KostentraegerInfo kti = null;
                try
                {
                    kti = downloader.DownloadToDirectory(downloadPath,
                        GespeicherteEinstellungen.SystemKostentraegerUrl);
                }
                catch (WebException e)
                {
                    // Only WebException is caught here; any other exception propagates out of
                    // Aktualisieren.
                    ErrorWorker.ShowAndLogError("Beim Laden der Kostenträgerdateien vom Webserver ist ein Fehler aufgetreten",
                        "(1) Es besteht keine Verbindung zum Internet\n" +
                        "(2) Die Firewall Ihres Computers sperrt die Kommunikation von Mini302\n",
                        "(1) Stellen Sie eine Verbindung zum Internet her und versuchen es noch einmal}" +
                        "\n(2) Erlauben Sie in der Firewall Mini302 den HTTP-Zugriff ins Internet",
                        "Aktualisieren: Exception bei DownloadToDirectory",
                        e);
                    return false;
                }
                finally
                {
                    // The finally block closes the wait form whether the download succeeds or
                    // throws.
                    SplashScreenManager.CloseForm(false);
                }

                // Download war erfolgreich
                UpdateWorker.SetLetztesPruefDatumToNow(UpdateWorker.Bereich.Kostentraeger);

                // The version check applies only when a version was stored before (non-zero) and
                // the run is not forced; for example, with version 5 stored and 5 downloaded, the
                // user is asked, and answering No returns true without reading.
                if (kti.Version <= GespeicherteEinstellungen.SystemVersionKostentraeger
                    & GespeicherteEinstellungen.SystemVersionKostentraeger != 0
                    && !forceDownload)
                {
                    if (MessageBox.Show(
                        $"Die heruntergeladenen Kostenträger sind älter oder genauso alt wie die bereits eingelesenen Kostenträger.\nDie Kostenträger wurden am {kti.DatumUpload} hochgeladen.\nWollen Sie die Kostenträger trotzdem einlesen?",
                        Application.ProductName, MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) == DialogResult.No)
                        return true;
                }

                // Einlesen
                Einlesen(downloadPath);
                // This stored version is what the next download is compared against.
                GespeicherteEinstellungen.SystemVersionKostentraeger = kti.Version;
                return true;
            }
            // The message resource is filled with the stored validity end date, and then local
            // reading is offered instead.
            MessageBox.Show(string.Format(Meldungen.KostentraegerEinleseWorker_Aktualisieren, GespeicherteEinstellungen.SystemWvGueltigBis), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return LokalEinlesen();
        }

        private bool LokalEinlesen()
        {
            // Download wird NICHT angestoßen, dann mit Dialog lokale Dateien einlesen
            using (var dlg = new UI_Forms.KostenTraegerLesenDlg())
            {
                // Fallback Einlesen lokal
                if (dlg.ShowDialog() == DialogResult.OK && dlg.EinleseModus == 1)
                {
                    Einlesen(dlg.LokalerPfad);
                    return true;
                }
            }
            return false;
        }

        private void Einlesen(string ktPfad)
        {
            SplashScreenManager.ShowForm(typeof(UI_SplashWait.WaitKtLesen));

            var leser = new PelnelixKostentraegerLeser();
            leser.Einlesen(ktPfad);
            // An empty result ends here, before any deletion, so the existing payers and links
            // stay as they are.
            if (leser.KostentraegerAdressen.Count == 0)
            {
                SplashScreenManager.CloseForm(false);
                return;
            }
            // Link rows are deleted up front because each payer's links are added again below
            // instead of being matched to existing rows.
            VerweiseLoeschen();
            int gesamt = 0;
            using (var context = new Mini302Context(false))
            {
                // Automatic change detection is off so that Add and the queries do not rescan
                // every tracked entity; the single DetectChanges call before SaveChanges still
                // picks up the SetValues edits.
                context.Configuration.AutoDetectChangesEnabled = false;

                foreach (var kt in leser.KostentraegerAdressen)
                {
                    gesamt++;
                    SplashScreenManager.Default.SetWaitFormDescription(string.Format("{0} {1} von {2}", "Lese Kostenträger ... ", gesamt, leser.KostentraegerAdressen.Count));

                    // Payers are matched on IkNummer plus Kassenart; the database query does not
                    // see entities added earlier in this loop, so a repeated pair in the files can
                    // insert a second row.
                    var ktNeu = context.Kostentraeger.Where(k => k.IkNummer == kt.IkNummer && k.Kassenart == kt.Kassenart).FirstOrDefault();
                    if (ktNeu == null)
                    {
                        ktNeu = new Kostentraeger();
                        context.Kostentraeger.Add(ktNeu);
                    }
                    // SetValues copies the properties with matching names from the file object
                    // onto the tracked entity, for new and existing rows alike.
                    context.Entry(ktNeu).CurrentValues.SetValues(kt);
                    // Kostenträgerverknüpfungen einpflegen
                    foreach (var vknpfg in kt.Verknuepfungen)
                    {
                        context.KostentraegerVerknuepfungen.Add(new KostentraegerVerknuepfung
                        {
                            AbrechnungsCode = vknpfg.AbrechnungsCode,
                            Bundesland = vknpfg.Bundesland,
                            ArtDatenlieferung = vknpfg.ArtDatenlieferung,
                            KvBezirk = vknpfg.KvBezirk,
                            Medium = vknpfg.Medium,
                            ArtVerknuepfung = vknpfg.ArtVerknuepfung,
                            VonIkNummer = vknpfg.VonIkNummer,
                            ZuIkNummer = vknpfg.ZuIkNummer,
                            Kassenart = vknpfg.Kassenart
                        });
                    }
                }

                SplashScreenManager.Default.SetWaitFormDescription("Änderungen finden");
                context.ChangeTracker.DetectChanges();

                SplashScreenManager.Default.SetWaitFormDescription("Kostenträger speichern");
                context.SaveChanges();

                SplashScreenManager.Default.SetWaitFormDescription("Kostenträger bereinigen");
                // Cleanup runs after SaveChanges because it queries the database through its own
                // contexts.
                CleanUpKostentraeger();
            }
            SplashScreenManager.CloseForm();
        }

        private void CleanUpKostentraeger()
        {
            // Duplette entfernen
            var verbände = MiniDaten.GetKassenVerbandsKurzzeichen();

            // Each association code gets its own context; for every IK number that occurs more
            // than once with that code, one row with the earliest GueltigAb is removed per call,
            // so three copies leave two.
            foreach (var verband in verbände)
            {
                using (var context = new Mini302Context(false))
                {
                    var ikNummern =
                        (from ik in context.Kostentraeger
                         where ik.Kassenart.Equals(verband, StringComparison.InvariantCultureIgnoreCase)
                         group ik by ik.IkNummer into g
                         where g.Count() > 1
                         select g.Key).ToList();

                    foreach (var ikNummer in ikNummern)
                    {
                        var doubleKtRemove =
                            context.Kostentraeger.Where(k =>
                                k.IkNummer == ikNummer && k.Kassenart.Equals(verband, StringComparison.InvariantCultureIgnoreCase))
                                .OrderBy(k => k.GueltigAb)
                                .First();
                        context.Kostentraeger.Remove(doubleKtRemove);
                    }
                    context.SaveChanges();
                }

            }
        }

        private void MapKostentraeger(PelnelixKostentraeger ktDatei, Kostentraeger ktDb)
        {
            ktDb.Adresse = ktDatei.Adresse;
            ktDb.Bezeichnung = ktDatei.Bezeichnung;
            ktDb.EmailAnnahme = ktDatei.EmailAnnahme;
            ktDb.GueltigAb = ktDatei.GueltigAb;
            ktDb.GueltigBis = ktDatei.GueltigBis;
            ktDb.IkKostentraeger = ktDatei.IkKostentraeger;
            ktDb.IkNummer = ktDatei.IkNummer;
            ktDb.Kassenart = ktDatei.Kassenart;
            ktDb.Ort = ktDatei.Ort;
            ktDb.Postfach = ktDatei.Postfach;
            ktDb.PlzPostfach = ktDatei.PlzPostfach;
            ktDb.StrasseHaus = ktDatei.StrasseHaus;

            // A zero IkKostentraeger falls back to the IK number; for example, IkNummer 101 with
            // IkKostentraeger 0 stores 101 in both fields.
            if (ktDatei.IkKostentraeger == 0)
                ktDb.IkKostentraeger = ktDatei.IkNummer;
        }

        /// <summary>
        /// The raw SQL delete bypasses the change tracker and takes effect at once, separately from
        /// the SaveChanges that follows in Einlesen.
        /// </summary>
        private void VerweiseLoeschen()
        {
            // Erst alle Verweisdatensätze löschen (schlecht für Rollback)
            using (var context = new Mini302Context(false))
                context.Database.ExecuteSqlCommand("delete from KostentraegerVerknuepfung");
        }
    }
}
