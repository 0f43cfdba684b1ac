/*
 * Tests update checks and downloads against a local file server fed with the stubs/UpdateServer
 * files, and licence lookups against a licence server that refuses every request. It also tests
 * the maintenance contract's validity and its order PDF. The constructor gives each test a fresh
 * temp folder and server, points the cost-carrier and aid-catalogue URLs at that server, and
 * zeroes the local versions and the last check date. It also sets daily checks, and Dispose stops
 * the server and deletes the folder. The settings are static, so every test relies on this reset.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using Pin.Mini302.Connect.KundenInfo;
using Pin.Mini302.Einstellungen;
using Pin.Mini302.Reports;
using Pin.Mini302.Worker;
using Pin.Tools;
using Xunit;

namespace Mini302.Tests.Systemfunktionen
{
    /// <summary>
    /// Aktualisierungen, Wartungsvertrag und Lizenz (Abschnitt L): Update-Server mit den Dateien von stubs/UpdateServer,
    /// Lizenzserver, der jede Anfrage ablehnt
    /// </summary>
    [Collection("Datenbank")]
    public class AktualisierungTests : IClassFixture<SystemFixture>, IDisposable
    {
        /// <summary>
        /// A GUID in the folder name gives each test its own folder, since xUnit creates a new
        /// instance for each test.
        /// </summary>
        private readonly string _temp = Path.Combine(Path.GetTempPath(), "mini302upd_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Port 0 is passed, and the tests reach the server only through its Adresse.
        /// </summary>
        private readonly UpdateServer.DateiServer _server = new UpdateServer.DateiServer(0, Path.Combine(SystemFixture.Quellen(), "..", "..", "stubs", "UpdateServer", "Dateien"));

        public AktualisierungTests()
        {
            Directory.CreateDirectory(_temp);
            GespeicherteEinstellungen.SystemKostentraegerUrl = _server.Adresse + "kostentraeger/";
            UpdateWorker.HimiKatalogUrl = _server.Adresse + "hmv";
            // The downloaded catalogue lands inside the temp folder and is deleted with it.
            TordaLia.Ini.SetIniValue(IniType.Global, "System", "HimiKatalogXmlPfad", Path.Combine(_temp, "HMV", "hmv.xml"));
            GespeicherteEinstellungen.SystemVersionKostentraeger = 0;
            GespeicherteEinstellungen.SystemVersionHimiKatalog = 0;
            // MinValue puts the last check far in the past, so the first check is due.
            TordaLia.Ini.SetIniValue(IniType.Global, "Update", "PruefungKostentraeger", DateTime.MinValue);
            UpdateWorker.SetFrequenz(UpdateWorker.Bereich.Kostentraeger, UpdateWorker.Frequenz.Tag);
        }

        public void Dispose()
        {
            _server.Dispose();
            Directory.Delete(_temp, true);
        }

        [Fact]
        public void HintergrundPruefungMeldetNeueDatenUndKatalogWirdGeladen()
        {
            // wie die BackgroundWorker von MainMenu und der Info-Eintrag "neues Hilfsmittelverzeichnis"
            Assert.True(UpdateWorker.CheckDownloadKostentraegerNecessary(false));
            Assert.True(UpdateWorker.CheckDownloadHimiKatalogNecessary(false));

            // Returns the loaded version, 1 for this catalogue, and stores it as the local
            // version.
            Assert.Equal(1, UpdateWorker.LadeHilfsmittelKatalog());

            // The file at the configured path has the same text as the server's file.
            Assert.Equal(File.ReadAllText(Path.Combine(SystemFixture.Quellen(), "..", "..", "stubs", "UpdateServer", "Dateien", "hmv", "hmv.xml")),
                         File.ReadAllText(GespeicherteEinstellungen.SystemHimiKatalogXmlPfad));
            Assert.Equal(1, GespeicherteEinstellungen.SystemVersionHimiKatalog);
            // Local and server versions are now equal, so no further download is needed.
            Assert.False(UpdateWorker.CheckDownloadHimiKatalogNecessary(false));
        }

        [Fact]
        public void KostentraegerPruefungNurWennFaelligErreichbarUndNeuer()
        {
            // Local version 2 is not older than the server's, so there is nothing to load, yet the
            // check still records today as its check date.
            GespeicherteEinstellungen.SystemVersionKostentraeger = 2;
            Assert.False(UpdateWorker.CheckDownloadKostentraegerNecessary(false));
            Assert.Equal(DateTime.Today, UpdateWorker.GetLetztesPruefDatum(UpdateWorker.Bereich.Kostentraeger).Date);

            // heute schon geprüft: erst morgen wieder, erzwungen sofort
            GespeicherteEinstellungen.SystemVersionKostentraeger = 0;
            // Already checked today with daily frequency, so the check is not due until tomorrow;
            // a forced check runs anyway.
            Assert.False(UpdateWorker.CheckDownloadKostentraegerNecessary(false));
            Assert.True(UpdateWorker.CheckDownloadKostentraegerNecessary(true));

            UpdateWorker.SetFrequenz(UpdateWorker.Bereich.Kostentraeger, UpdateWorker.Frequenz.Nie);
            Assert.False(UpdateWorker.CheckDownloadHimiKatalogNecessary(false));

            GespeicherteEinstellungen.SystemKostentraegerUrl = _server.Adresse + "gibtesnicht/";
            // An unreachable address gives false even when forced, rather than an exception.
            Assert.False(UpdateWorker.CheckDownloadKostentraegerNecessary(true));
        }

        [Fact]
        public void UnlesbaresVerzeichnisErsetztDenKatalogNicht()
        {
            var ordner = Path.Combine(_temp, "server", "hmv");
            Directory.CreateDirectory(ordner);
            // Version 2 is newer than the local 0, so the loader tries kaputt.xml, whose content
            // it cannot use.
            File.WriteAllText(Path.Combine(ordner, "info.xml"), "<Info Version=\"2\"><Datei>kaputt.xml</Datei></Info>");
            File.WriteAllText(Path.Combine(ordner, "kaputt.xml"), "<Artikel/>");
            Directory.CreateDirectory(Path.GetDirectoryName(GespeicherteEinstellungen.SystemHimiKatalogXmlPfad));
            // This known content of the existing catalogue is compared after the failed load.
            File.WriteAllText(GespeicherteEinstellungen.SystemHimiKatalogXmlPfad, "bisher");

            using (var server = new UpdateServer.DateiServer(0, Path.Combine(_temp, "server")))
            {
                UpdateWorker.HimiKatalogUrl = server.Adresse + "hmv/";
                // The failure reaches the caller as InvalidOperationException or a subtype of it.
                Assert.ThrowsAny<InvalidOperationException>(() => UpdateWorker.LadeHilfsmittelKatalog());
            }
            // The old catalogue and version 0 remain, so a failed load does not replace the
            // existing data.
            Assert.Equal("bisher", File.ReadAllText(GespeicherteEinstellungen.SystemHimiKatalogXmlPfad));
            Assert.Equal(0, GespeicherteEinstellungen.SystemVersionHimiKatalog);
        }

        [Fact]
        public void SetupWirdHeruntergeladenNeueVersionErkannt()
        {
            GespeicherteEinstellungen.SystemSetupUrl = _server.Adresse + "setup/Mini302Setup.txt";
            // Downloads into the folder and returns a path named after the last URL segment.
            var datei = UpdateWorker.LadeDatei(GespeicherteEinstellungen.SystemSetupUrl, _temp);
            Assert.Equal(Path.Combine(_temp, "Mini302Setup.txt"), datei);
            Assert.StartsWith("Stand-in-Datei des Update-Servers", File.ReadAllText(datei));

            // A newest major version of 99 counts as newer than the running program, and 0 does
            // not.
            GespeicherteEinstellungen.SystemNewestVersionMajor = 99;
            Assert.True(UpdateWorker.IsNewMiniAvailable());
            GespeicherteEinstellungen.SystemNewestVersionMajor = 0;
            Assert.False(UpdateWorker.IsNewMiniAvailable());
        }

        [Fact]
        public void LizenzserverLehntAbNichtsWirdUebernommen()
        {
            // Binding to port 0 gets a free port from the OS; stopping the listener frees it again
            // so the licence server can bind it.
            var frei = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            frei.Start();
            var port = ((IPEndPoint)frei.LocalEndpoint).Port;
            frei.Stop();
            // The server runs on a background thread so it does not keep the process alive, and
            // the sleep gives it time to start listening.
            new System.Threading.Thread(() => LicenseServer.Program.Main(new[] { port.ToString() })) { IsBackground = true }.Start();
            System.Threading.Thread.Sleep(500);
            // The refusal arrives as a WebException whose response carries status 403 Forbidden.
            var ex = Assert.Throws<WebException>(() => new KundenInfoReader().GetKundenInfoFromProductKey("ABCD1234EFGH", "http://127.0.0.1:" + port + "/"));
            Assert.Equal(HttpStatusCode.Forbidden, ((HttpWebResponse)ex.Response).StatusCode);
            // ohne Produktschlüssel (freie Version) wird der Lizenzserver nicht gefragt
            GespeicherteEinstellungen.SystemProductKey = "";
            // With an empty product key there is no licence query, even when forced.
            Assert.False(UpdateWorker.CheckDownloadKundenInfoNecessary(true));
        }

        [Fact]
        public void WartungsvertragGueltigkeitUndBestellung()
        {
            // A contract valid through today still counts as valid with 0 days left; one that
            // ended yesterday does not.
            GespeicherteEinstellungen.SystemWvGueltigBis = DateTime.Today;
            Assert.True(LicenseWorker.IsWvGueltig());
            Assert.Equal(0, LicenseWorker.WvGueltigkeitsTage());
            GespeicherteEinstellungen.SystemWvGueltigBis = DateTime.Today.AddDays(-1);
            Assert.False(LicenseWorker.IsWvGueltig());

            // das Bestelldokument, wie es BeantrageWartungsvertrag mit der Kundeninformation des Lizenzservers erzeugt
            var ki = new KundenInfo { KundeNr = "K4711", KundeName = "Sanitätshaus Muster", WartungBis = new DateTime(2025, 3, 31),
                                      MailAdresseWartung = "wartung@beispielfirma.example", FaxNummerWvBestellung = "0123 456" };
            var pdf = Path.Combine(_temp, "Mini302WvBestellung_K4711_1.pdf");
            // Exports the order report for this customer info to a PDF, whose text is checked
            // below for the end date and the amount passed here.
            new WartungsvertragBestellung(ki, new DateTime(2026, 3, 31), 120m, 1).ExportToPdf(pdf);

            var text = PdfText(pdf);
            Assert.Contains("Bestellung Wartungsvertrag", text);
            Assert.Contains("K4711", text);
            Assert.Contains("Sanitätshaus Muster", text);
            // The expected date and amount use the current culture's "d" and "N2" formats to match
            // the text in the report.
            Assert.Contains(new DateTime(2026, 3, 31).ToString("d"), text);
            Assert.Contains(120m.ToString("N2"), text);
            Assert.Contains("wartung@beispielfirma.example", text);
        }

        /// <summary>
        /// Extracts the PDF's text with the external pdftotext tool, which must be on the path; the
        /// "-" argument sends the text to standard output.
        /// </summary>
        private static string PdfText(string pdf)
        {
            using (var p = Process.Start(new ProcessStartInfo("pdftotext", $"\"{pdf}\" -") { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                // Reading all the output before WaitForExit keeps a full pipe from blocking the
                // tool.
                var text = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return text;
            }
        }
    }
}
