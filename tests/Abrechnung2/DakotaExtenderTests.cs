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
        private static string Zertifikat(string verzeichnis, string ik, int tage)
        {
            var datei = Path.Combine(verzeichnis, ik + tage + ".pem");
            using (var p = Process.Start(new ProcessStartInfo("openssl", $"req -x509 -newkey rsa:1024 -nodes -keyout /dev/null -days {tage} -out {datei} " +
                $"-subj \"/C=DE/O=ITSG TrustCenter/OU=DAV {ik}/OU=IK{ik}/CN=Annahme {ik}\"") { UseShellExecute = false, RedirectStandardError = true }))
            {
                p.StandardError.ReadToEnd();
                p.WaitForExit();
            }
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
                File.WriteAllText(Path.Combine(verzeichnis, "gesamt-sha256.key"),
                    Zertifikat(verzeichnis, "109905003", 30) + Zertifikat(verzeichnis, "109905003", 400) + Zertifikat(verzeichnis, "109905099", 400));
                Environment.CurrentDirectory = verzeichnis;
                var extender = new DakotaExtender();

                var zertifikate = extender.ReadCertificates(new List<string> { "109905003" });

                Assert.Equal(new[] { "109905003" }, zertifikate.Keys);
                Assert.Equal(2, zertifikate["109905003"].Count);
                var neuestes = extender.SelectLatestCert(zertifikate["109905003"]);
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
