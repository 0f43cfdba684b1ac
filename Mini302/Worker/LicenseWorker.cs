/*
 * Fetches customer licence and maintenance data for a product key from a web service and copies it
 * into the stored settings. It then uses that data to let the user order a renewal of the
 * maintenance contract as a PDF. ReadLicenseFileToIni is the single entry for the fetch. It may
 * show a wait splash, turns network and other errors into error reports and a null result, and
 * follows a changed server URL by saving it and fetching again. The contract checks read the end
 * date that this fetch writes, and BeantrageWartungsvertrag refreshes that date before pricing an
 * order.
 */
using System;
using System.Net;
using System.Windows.Forms;

using Pin.Mini302.Connect.KundenInfo;
using Pin.Mini302.Einstellungen;
using Pin.Mini302.Reports;
using Pin.Mini302.UI_SplashWait;
using static Pin.Tools.TordaLia;

using DevExpress.XtraSplashScreen;

namespace Pin.Mini302.Worker
{
    // ReSharper disable once InconsistentNaming
    public class LicenseWorker
    {
        //-------------------------------------------------------------
        #region Zugriff auf Lizenzinformationen

        public static KundenInfo ReadLicenseFileToIni(bool silent)
        {
            // Uses the product key stored in the settings. The redirect branch below calls back
            // into this overload, so a repeated fetch always uses the saved key and the newly
            // saved URL.
            return ReadLicenseFileToIni(GespeicherteEinstellungen.SystemProductKey, silent);
        }

        /// <summary>
        /// Returns null without contacting the server when the key is null, empty or whitespace,
        /// and also when the fetch throws or yields null. On success the stored licence, version
        /// and mail fields are overwritten from the result. The silent flag only controls the
        /// splash form; the ErrorWorker calls in the catch blocks run either way.
        /// </summary>
        public static KundenInfo ReadLicenseFileToIni(string prodKey, bool silent)
        {
            if (string.IsNullOrWhiteSpace(prodKey)) return null;

            var url = GespeicherteEinstellungen.SystemLicenseUrl;

            Logger.Info($"Start ReadLicenseFileToIni, prodkey={prodKey}, URL={url}");

            // The wait form opens only when not silent. The finally block closes it under the same
            // condition, so it is closed whether the fetch succeeds or throws.
            if (!silent)
            {
                SplashScreenManager.ShowForm(typeof(WaitKtLesen));
                SplashScreenManager.Default.SetWaitFormCaption("Bitte warten");
                SplashScreenManager.Default.SetWaitFormDescription("Lizenz- und Wartungsinformationen werden abgerufen...");
            }

            var kir = new KundenInfoReader();
            KundenInfo ki = null;


            // WebException is caught first so connection problems get their own message, and any
            // other exception falls to the general handler. Neither is rethrown, so ki stays null
            // and the method returns null below.
            try
            {
                ki = kir.GetKundenInfoFromProductKey(prodKey, url);
            }
            catch (WebException wex)
            {
                ErrorWorker.ShowAndLogError(
                                             "Beim Lesen der Lizenzinformationen vom Webserver ist ein Fehler aufgetreten",
                                             "(1) Es besteht keine Verbindung zum Internet\n(2) Die Firewall Ihres Computers sperrt die Kommunikation von Mini302\n(3) Die Lizenzinformationen wurden noch nicht von der Beispielfirma bereitgestellt.",
                                             "(1) Stellen Sie eine Verbindung zum Internet her und versuchen es noch einmal\n(2) Erlauben Sie in der Firewall Mini302 den HTTP-Zugriff ins Internet\n(3) Wenden Sie sich an support@beispielfirma.example",
                                             "ReadLicenseFileToIni: WebException bei GetKundenInfoFromProductKey",
                                             wex);
            }
            catch (Exception gex)
            {
                ErrorWorker.ShowAndLogError(
                                             "Beim Einlesen der Lizenzinformationen ist ein Fehler aufgetreten",
                                             "Eventuell ist die Lizenzdatei beschädigt, oder Sie verwenden eine veraltete Version von Mini302.",
                                             "(1) Installieren Sie eine neuere Version von Mini302.\n(2) Wenden Sie sich an support@beispielfirma.example",
                                             "ReadLicenseFileToIni: GeneralException bei GetKundenInfoFromProductKey",
                                             gex);
            }
            finally
            {
                if (!silent)
                {
                    SplashScreenManager.CloseForm(false);
                }
            }

            if (ki == null) return null;

            // wenn die ermittelte redirect-URL anders ist als die verwendete URL, wird die Lizenzdatei neu eingelesen
            if (!string.IsNullOrWhiteSpace(ki.RedirectUrl) &&
                !ki.RedirectUrl.Equals(url, StringComparison.InvariantCultureIgnoreCase))
            {
                // The redirect URL is stored and the cache saved before fetching again, so the
                // next call reads the new URL from the settings. Once the server answers with a
                // redirect equal to the URL just used, the recursion stops. The repeated fetch
                // runs non-silently even if this call was silent.
                GespeicherteEinstellungen.SystemLicenseUrl = ki.RedirectUrl;
                Ini.SaveCache();

                Logger.Info($"ReadLicenseFileToIni, URL geändert auf {ki.RedirectUrl}");
                return ReadLicenseFileToIni(false);
            }

            // Refreshing the maintenance end date also records now as the last check time for the
            // maintenance area.
            GespeicherteEinstellungen.SystemWvGueltigBis = ki.WartungBis;
            UpdateWorker.SetLetztesPruefDatumToNow(UpdateWorker.Bereich.Wartung);

            GespeicherteEinstellungen.SystemKundeName = ki.KundeName;
            GespeicherteEinstellungen.SystemKundeNummer = ki.KundeNr;
            GespeicherteEinstellungen.SystemKostentraegerUrl = ki.KostentraegerUrl;
            GespeicherteEinstellungen.MailWartung = ki.MailAdresseWartung;
            GespeicherteEinstellungen.SystemSetupUrl = ki.SetupUrl;

            GespeicherteEinstellungen.SystemNewestVersionMajor = ki.MaxVersionMajor;
            GespeicherteEinstellungen.SystemNewestVersionMinor = ki.MaxVersionMinor;
            GespeicherteEinstellungen.SystemNewestVersionPatch = ki.MaxVersionPatch;

            GespeicherteEinstellungen.DakotaSetupUrl = ki.DakotaSetupUrl;

            GespeicherteEinstellungen.DakotaNewestVersionMajor = ki.DakotaVersionMajor;
            GespeicherteEinstellungen.DakotaNewestVersionMinor = ki.DakotaVersionMinor;
            GespeicherteEinstellungen.DakotaNewestVersionPatch = ki.DakotaVersionPatch;
            GespeicherteEinstellungen.DakotaNewestVersionBuild = ki.DakotaVersionBuild;

            GespeicherteEinstellungen.SystemHandbuchUrl = ki.HandbuchUrl;

            GespeicherteEinstellungen.MandantenLizenz = ki.MandantenLizenz;

            GespeicherteEinstellungen.PinMailServer = ki.PinMailSmtpServer;
            GespeicherteEinstellungen.PinMailUser = ki.PinMailUser;
            GespeicherteEinstellungen.PinMailPass = ki.PinMailPass;
            GespeicherteEinstellungen.PinMailPort = ki.PinMailPort;
            GespeicherteEinstellungen.PinMailUseSsl = ki.PinMailUseSsl;

            Logger.Info($"Ende ReadLicenseFileToIni, KundeNr={ki.KundeNr}, Name={ki.KundeName}");

            return ki;
        }


        #endregion
        //-------------------------------------------------------------
        #region Wartungsvertrag

        public static bool IsWvGueltig()
        {
            // Compares dates only, so the contract counts as valid for the whole of its end day.
            // With an end of 31 March, it is valid all of 31 March and invalid from 1 April.
            return DateTime.Now.Date <= GespeicherteEinstellungen.SystemWvGueltigBis.Date;
        }

        public static int WvGueltigkeitsTage()
        {
            // TimeSpan.Days drops the fractional day, and the time of day of Now enters the
            // difference. With the end at midnight of day X and now at noon of X-3, the result is
            // 2. At any time on the end day itself the difference is negative, so 0 is returned.
            var diff = GespeicherteEinstellungen.SystemWvGueltigBis - DateTime.Now;

            if (diff.Days <= 0) return 0;

            return diff.Days;
        }

        public static bool BeantrageWartungsvertrag()
        {
            // With more than 31 remaining days ordering is refused. An order is possible from 31
            // days before the end, and also after expiry, when the result is 0.
            if (WvGueltigkeitsTage() > 31)
            {
                MessageBox.Show("Ein neuer Wartungsvertrag kann frühestens einen Monat vor Ende des aktuellen Vertrags bestellt werden.",
                                Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);

                return false;
            }

            // The old end date is kept because ReadLicenseFileToIni overwrites SystemWvGueltigBis.
            // A later date from the server means the renewal was already processed, which is
            // reported and returned as success.
            var hold = GespeicherteEinstellungen.SystemWvGueltigBis;
            var ki = ReadLicenseFileToIni(false);

            if (ki == null)
            {
                MessageBox.Show(
                                 "Eine Bestellung ist derzeit nicht möglich: die aktuellen Informationen zu Ihrem Wartungsvertrag konnten nicht abgerufen werden.\nVersuchen Sie es bitte zu einem späteren Zeitpunkt nochmal.",
                                 Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (ki.WartungBis.Date > hold.Date)
            {
                MessageBox.Show(
                                 $"Der Wartungsvertrag wurde bereits verlängert. Das neue Gültigkeitsdatum ist {ki.WartungBis:d}",
                                 Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }

            // Starts from the net yearly price. A still valid contract is extended by exactly 12
            // months from its current end date at this price.
            var gebuehr = (decimal) ki.PreisWvJahrNetto;

            DateTime neuesGueltikeitsDatum;

            if (IsWvGueltig())
            {
                neuesGueltikeitsDatum = GespeicherteEinstellungen.SystemWvGueltigBis.Date.AddMonths(12);
            }
            else
            {
                // falls der WV bereits abgelaufen ist, incl. Anteil bis aktuelles Datum berechnen
                neuesGueltikeitsDatum = DateTime.Now.Date.AddMonths(12);

                // Counts the months charged: mcnt grows until the old end date plus mcnt months
                // lies after the new end date. Example: old end 15 Jan, today 10 Mar, new end 10
                // Mar next year. The dates 15 Feb through 15 Feb next year all fit, and 15 Mar
                // next year does not, so mcnt is 14. A yearly price of 120 then becomes 140.
                var mcnt = 1;
                while (GespeicherteEinstellungen.SystemWvGueltigBis.AddMonths(mcnt).Date <=
                       neuesGueltikeitsDatum)
                {
                    ++mcnt;
                }

                // The arithmetic is in decimal, so the monthly share keeps its fraction: a price
                // of 100 gives 8.333… per month before multiplying.
                gebuehr = gebuehr / 12 * mcnt;
            }

            var sb = new System.Text.StringBuilder("Wenn Sie auf \"Ja\" klicken, wird ein PDF-Dokument auf Ihrem Desktop gespeichert, das die Bestellung für den Wartungsvertrag enthält.");
            sb.AppendLine();
            sb.AppendLine($"Zur Bestellung schicken Sie das PDF entweder per Mail an {ki.MailAdresseWartung} oder faxen es an {ki.FaxNummerWvBestellung}.");
            sb.AppendLine("Sobald die Bestellung ausgeführt wurde, erhalten Sie eine entsprechende Mail von der Beispielfirma.");
            sb.AppendLine();
            sb.AppendLine("Die Bestellung wird erst verbindlich, wenn Sie die per Mail oder Fax an die Beispielfirma geschickt haben.");
            sb.AppendLine();
            sb.AppendLine("Möchten Sie das Bestelldokument jetzt erzeugen?");

            // Declining returns before the counter changes, so no order number is used up.
            if (DialogResult.No == MessageBox.Show(sb.ToString(), Application.ProductName,
                                                   MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                return false;
            }

            // The incremented counter is passed into the order document and also used in the file
            // name. Consecutive orders therefore get different numbers and different PDF files on
            // the desktop.
            GespeicherteEinstellungen.SystemWvAntragsZaehler++; // Nummer für den Antrag vorbereiten

            var wb = new WartungsvertragBestellung(ki, neuesGueltikeitsDatum, gebuehr,
                                                    GespeicherteEinstellungen.SystemWvAntragsZaehler);
            var file = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                                              $"Mini302WvBestellung_{ki.KundeNr}_{GespeicherteEinstellungen.SystemWvAntragsZaehler}.pdf");

            wb.ExportToPdf(file);

            MessageBox.Show($"Die Bestellung wurde als \"{System.IO.Path.GetFileName(file)}\" auf Ihrem Desktop abgelegt und kann nun verschickt werden.");

            return true;
        }

        #endregion
        //-------------------------------------------------------------
    }
}
