using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Mini302.Tests.Systemfunktionen;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Einstellungen;
using Pin.Mini302.Worker;
using Xunit;

namespace Mini302.Tests.Abrechnung
{
    /// <summary>
    /// Abrechnung mit den Kostenträgerdateien, die der Update-Server-Stand-in ausliefert (stubs/UpdateServer/Dateien)
    /// </summary>
    [Collection("Datenbank")]
    public class GelieferteKostentraegerTests : IClassFixture<AbrechnungsFixture>
    {
        [Fact]
        public void Job28_Job25_AokUndBkkFindenIhreDatenannahmestellen()
        {
            var appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            // Snapshot of the existing folders, so the cleanup touches only folders created by
            // this run.
            var vorher = Directory.GetDirectories(appData);
            try
            {
                // wie der erste Start: Kostenträger-Download vom Stand-in, Mandant mit dem Abrechnungscode des Assistenten
                using (var server = new UpdateServer.DateiServer(0, Path.Combine(SystemFixture.Quellen(), "..", "..", "stubs", "UpdateServer", "Dateien")))
                {
                    GespeicherteEinstellungen.SystemKostentraegerUrl = server.Adresse + "kostentraeger/";
                    Assert.True(new KostentraegerEinleseWorker().Aktualisieren(true));
                }
                using (var con = new Mini302Context(false))
                {
                    var mandant = con.Mandanten.Find(GespeicherteEinstellungen.HauptMandantId);
                    mandant.AbrechnungsCode = "19";
                    mandant.BundesLand = 9;
                    con.SaveChanges();
                }

                // Each tuple holds a Kasse, the expected physical IK and the expected logical IK.
                // The physical IK is 109905003 for both; the logical IK differs, 109905099 against
                // 109905120.
                foreach (var (kasse, physisch, logisch) in new[] { (108310400, 109905003, 109905099), (103501080, 109905003, 109905120) })
                {
                    var rezept = AbrechnungsFixture.NeuesRezept();
                    using (var con = new Mini302Context(false))
                    {
                        // NeuesRezept stores the fixture's IkKasse. It is changed in the database
                        // before invoicing so the invoice and billing file belong to the loop's
                        // Kasse.
                        con.Koepfe.Find(rezept.KopfId).Rezept.IkKasse = kasse;
                        con.SaveChanges();
                    }
                    var rechnung = AbrechnungsWorker.CreateKassenRechnung(kasse, new List<int> { rezept.KopfId });
                    AbrechnungsWorker.SaveRechnung(rechnung);
                    new PelnelixWorker().CreateAbrechnung(rechnung.KopfId);
                    using (var con = new Mini302Context(false))
                    {
                        var edr = con.PelnelixDateiReferenzen.Single(r => r.KopfId == rechnung.KopfId);
                        // Comparing both IKs as one array reports the two together, in the order
                        // physical, logical.
                        Assert.Equal(new[] { physisch, logisch }, new[] { edr.IkPhysisch, edr.IkLogisch });
                    }
                }
            }
            finally
            {
                // The GUID filter also spares new folders with other names that some other code
                // created meanwhile.
                foreach (var ordner in Directory.GetDirectories(appData).Except(vorher).Where(o => Guid.TryParse(Path.GetFileName(o), out _)))
                    Directory.Delete(ordner, true);
            }
        }
    }
}
