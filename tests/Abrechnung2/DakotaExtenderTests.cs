/*
 * Tests that DakotaExtender reads from gesamt-sha256.key only the certificates of the requested
 * IKs, and that it picks the right one of them. The test makes certificates with the openssl
 * command-line tool in a temp folder and joins their PEM bodies into the key file. It makes that
 * folder the working directory for the extender, then restores the directory and deletes the
 * folder afterwards.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Pin.Pelnelix.Edifact.Dakota;
using Xunit;

namespace Mini302.Tests.Abrechnung2
{
    // Job 43: Schlüssel der Annahmestellen für die dakota-Erweiterung aus gesamt-sha256.key lesen
    [Collection("Datenbank")]
    public class DakotaExtenderTests
    {
        /// <summary>
        /// Runs openssl in the given folder; standard error is read to the end before WaitForExit
        /// so a full pipe cannot stall the process.
        /// </summary>
        private static void Openssl(string verzeichnis, string argumente)
        {
            using (var p = Process.Start(new ProcessStartInfo("openssl", argumente) { UseShellExecute = false, RedirectStandardError = true, WorkingDirectory = verzeichnis }))
            {
                p.StandardError.ReadToEnd();
                p.WaitForExit();
            }
        }

        // ab > 0: erst in so vielen Tagen gültig, selbst signiert über "openssl ca", das ein Anfangsdatum nimmt
        private static string Zertifikat(string verzeichnis, string ik, int tage, int ab = 0)
        {
            // The file name joins IK and days, so each certificate in a test needs a distinct
            // pair.
            var datei = Path.Combine(verzeichnis, ik + tage + ".pem");
            var betreff = $"-subj \"/C=DE/O=ITSG TrustCenter/OU=DAV {ik}/OU=IK{ik}/CN=Annahme {ik}\"";
            if (ab == 0)
                Openssl(verzeichnis, $"req -x509 -newkey rsa:1024 -nodes -keyout /dev/null -days {tage} -out {datei} {betreff}");
            else
            {
                // A minimal CA setup with an empty index and serial 01 lets "openssl ca -selfsign"
                // sign the request with its own key and set an explicit start date.
                File.WriteAllText(Path.Combine(verzeichnis, "ca.cnf"), "[ca]\ndefault_ca=test\n[test]\ndatabase=index.txt\nnew_certs_dir=.\nserial=serial\n" +
                    "default_md=sha256\npolicy=frei\npreserve=yes\n[frei]\ncountryName=optional\norganizationName=optional\norganizationalUnitName=optional\ncommonName=supplied\n");
                File.WriteAllText(Path.Combine(verzeichnis, "index.txt"), "");
                File.WriteAllText(Path.Combine(verzeichnis, "serial"), "01\n");
                Openssl(verzeichnis, $"req -new -newkey rsa:1024 -nodes -keyout schluessel.pem -out antrag.csr {betreff}");
                // Start and end are given in UTC as yyyyMMddHHmmssZ, ab and tage days from now.
                Openssl(verzeichnis, $"ca -batch -config ca.cnf -selfsign -keyfile schluessel.pem -in antrag.csr -notext -out {datei} " +
                    $"-startdate {DateTime.UtcNow.AddDays(ab):yyyyMMddHHmmss}Z -enddate {DateTime.UtcNow.AddDays(tage):yyyyMMddHHmmss}Z");
            }
            // Lines starting with ----- are dropped and a blank line ends each body, so bodies
            // joined in the key file are separated by an empty line.
            return string.Join("\n", File.ReadAllLines(datei).Where(z => !z.StartsWith("-----"))) + "\n\n";
        }

        [Fact]
        public void NurGewuenschteIksUndDavonDasLaengerGueltigeZertifikat()
        {
            var vorher = Environment.CurrentDirectory;
            var verzeichnis = Path.Combine(Path.GetTempPath(), "dakotaext_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(verzeichnis);
            try
            {
                // Three certificates for the requested IK, valid 800 days starting in 10 days, 30
                // days and 400 days, plus one for another IK that must be ignored.
                File.WriteAllText(Path.Combine(verzeichnis, "gesamt-sha256.key"),
                    Zertifikat(verzeichnis, "109905003", 800, 10) + Zertifikat(verzeichnis, "109905003", 30) + Zertifikat(verzeichnis, "109905003", 400)
                    + Zertifikat(verzeichnis, "109905099", 400));
                Environment.CurrentDirectory = verzeichnis;
                // The extender is created after the switch to the folder holding the key file.
                var extender = new DakotaExtender();

                var zertifikate = extender.ReadCertificates(new List<string> { "109905003" });

                Assert.Equal(new[] { "109905003" }, zertifikate.Keys);
                Assert.Equal(3, zertifikate["109905003"].Count);
                // das erste gilt am längsten, aber erst in 10 Tagen: gewählt wird das jetzt gültige mit dem spätesten Ende
                var neuestes = extender.SelectLatestCert(zertifikate["109905003"]);
                // The 800-day certificate is not valid yet and the 30-day one ends within 300
                // days, so only the 400-day certificate passes both checks.
                Assert.True(neuestes.NotBefore < DateTime.Now);
                Assert.True(neuestes.NotAfter > DateTime.Now.AddDays(300));
            }
            finally
            {
                Environment.CurrentDirectory = vorher;
                Directory.Delete(verzeichnis, true);
            }
        }
    }
}
