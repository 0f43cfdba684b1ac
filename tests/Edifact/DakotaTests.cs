/*
 * Integration tests for DakotaProgramm: one builds a 302 billing file with its order file, hands
 * both over and checks the send protocol and send directory; the other rewrites the
 * acceptance-office INI file and checks which section is read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Pin.Pelnelix.Edifact;
using Pin.Pelnelix.Edifact.Abrechnung;
using Xunit;
using DakotaProgramm = Pin.Pelnelix.Edifact.Dakota.Dakota;

namespace Mini302.Tests.Edifact
{
    [Collection("Datenbank")]
    public class DakotaTests
    {
        [Fact]
        public void UebergebeneAbrechnungWirdVersandtUndImProtokollGefunden()
        {
            DakotaPlatzhalter.Einrichten(330123456);
            var edifact = new EdifactDateiRechnung302();
            var daten = edifact.AbrechnungsDateiErstellen(330123456, "", 109905003, 7, true, DateTime.Now,
                new List<AbrechnungKopf> { AbrechnungsDateiTests.KleineRechnung() });
            var auftrag = new AuftragsDatei(302, 330123456, 109905003, 109905099, 7, edifact.LogischerDateiname, DateTime.Now, daten.Length, true);

            // Returns the path of the handed-over file, which must be gone after the send.
            var datei = DakotaProgramm.WriteAbrechnungsDatei(109905099, auftrag.GetUebertragungsDateiName(), auftrag.GetAuftragsDatei(), daten);

            Assert.Equal(0, DakotaProgramm.SetzeZertifikat(330123456));
            Assert.Equal(0, DakotaProgramm.StartDakotaVersand());
            var eintrag = DakotaProgramm.GetProtocolInfo("TSOL0007", 109905099);
            Assert.False(eintrag.KeinEintrag, eintrag.Info);
            // The entry must show all three steps passed: checked, encrypted and transferred.
            Assert.True(eintrag.GeprueftOk && eintrag.VerschluesseltOk && eintrag.UebertragenOk);
            Assert.False(File.Exists(datei));
            // The sent copy, read as code page 1252, must match the generated data character for
            // character.
            Assert.Equal(daten, File.ReadAllText(Path.Combine(DakotaProgramm.GetVersandDir(), "109905099", "TSOL0007"), System.Text.Encoding.GetEncoding(1252)));
            // A name never sent for this IK gives no protocol entry.
            Assert.True(DakotaProgramm.GetProtocolInfo("TSOL0999", 109905099).KeinEintrag);
        }

        [Fact]
        public void AnnahmestelleUebernimmtNichtsAusDemAbschnittDerAnderenVerschluesselung()
        {
            DakotaPlatzhalter.Einrichten(330123456);
            var ini = Path.Combine(DakotaProgramm.GetSystemDir(), "annahmest.Ini");
            // The INI file is kept as raw bytes and written back in finally, so other tests see it
            // unchanged.
            var vorher = File.ReadAllBytes(ini);
            try
            {
                File.WriteAllLines(ini, new[] { "[PEM_IK109905001]", "NAME=PEM-Stelle", "EMAIL=pem@example.invalid", "[PKCS_IK109905003]", "PLZ=10115" },
                    System.Text.Encoding.GetEncoding(1252));
                // Only the PKCS section yields an office; name and e-mail exist only in the PEM
                // section and must not be taken over.
                var stelle = Assert.Single(DakotaProgramm.GetAnnahmestellen());
                Assert.Equal(109905003, stelle.IkNummer);
                Assert.Equal("10115", stelle.Plz);
                Assert.Null(stelle.Name);
                Assert.Null(stelle.Email);
            }
            finally
            {
                File.WriteAllBytes(ini, vorher);
            }
        }
    }
}
