/*
 * Builds billing files with EdifactDateiRechnung302 from a one-position sample invoice and checks
 * the resulting EDIFACT segments line by line. KleineRechnung is also used by the transfer test in
 * DakotaTests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pin.Pelnelix.Edifact;
using Pin.Pelnelix.Edifact.Abrechnung;
using Xunit;

namespace Mini302.Tests.Edifact
{
    public class AbrechnungsDateiTests
    {
        internal static AbrechnungKopf KleineRechnung()
        {
            var kopf = new AbrechnungKopf
            {
                IkRechnungsersteller = 330123456, IkKostentraeger = 108310400, IkVonKarte = 108310400,
                Name = "Sanitätshaus Muster", RechnungsNummer = "R2024-0007", RechnungsDatum = new DateTime(2024, 3, 5)
            };
            kopf.Positionen.Add(new AbrechnungPos
            {
                RezeptNummer = "4711", RezeptDatum = new DateTime(2024, 2, 20), HilfsmittelNummer = "15.25.01.1001",
                LeistungserbringerGruppe = new LeistungserbringerGruppe { AbrechnungsCode = "15", TarifKennzeichen = "00A01" },
                DatumLeistungsErbringung = new DateTime(2024, 3, 1), Menge = 2, PreisBruttoGesamt = 50m, ZuzahlungGesamt = 10m,
                Versicherter = new Versicherter { Nummer = "A123456789", Status = "11", Nachname = "Meier", Vorname = "Anna", GeburtsDatum = new DateTime(1950, 1, 2) }
            });
            return kopf;
        }

        [Fact]
        public void RechnungWirdZuSlgaUndSllaZwischenUnbUndUnzMitZaehlernUndDateireferenz()
        {
            // The 42 passed here reappears as interchange reference 00042 in UNB and UNZ. The
            // timestamp is written in the yyyyMMdd:HHmm form.
            var datei = new EdifactDateiRechnung302().AbrechnungsDateiErstellen(330123456, "", 109905003, 42, false,
                new DateTime(2024, 3, 6, 14, 30, 0), new List<AbrechnungKopf> { KleineRechnung() });

            // Each segment sits on its own line, so splitting on Environment.NewLine yields the
            // segments in order.
            var segmente = datei.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal("UNB+UNOC:3+330123456+109905003+20240306:1430+00042+A+SL012345S03+2'", segmente[0]);
            // The file holds two messages between UNB and UNZ. The first carries FKT, REC, GES and
            // NAM; the second carries the per-position segments.
            Assert.Equal(new[] { "UNB", "UNH", "FKT", "REC", "GES", "GES", "NAM", "UNT", "UNH", "FKT", "REC", "INV", "NAD",
                "HIL", "EHI", "ZUH", "MEH", "ZHI", "BES", "UNT", "UNZ" }, segmente.Select(s => s.Substring(0, 3)));
            Assert.Equal("UNH+00001+SLGA:16:0:0'", segmente[1]);
            Assert.Equal("FKT+01++330123456+108310400'", segmente[2]);
            Assert.Equal("REC+R2024-0007:0+20240305+1+EUR'", segmente[3]);
            // UNT counts the segments of its message, including UNH and itself. UNH, FKT, REC, two
            // GES, NAM and UNT give 7; the second message gives 12.
            Assert.Equal("UNT+000007+00001'", segmente[7]);
            Assert.Equal("UNH+00002+SLLA:16:0:0'", segmente[8]);
            Assert.Equal("FKT+01++330123456+108310400+108310400'", segmente[9]);
            Assert.Equal("UNT+000012+00002'", segmente[19]);
            // UNZ carries the message count 2 and the reference 00042.
            Assert.Equal("UNZ+000002+00042'", segmente[20]);
        }

        [Fact]
        public void KrankentransportMeldetImZukDieZuzahlungAllerPositionen()
        {
            var kopf = KleineRechnung();
            // A fresh KleineRechnung call gives a separate position object, so changing its
            // amounts leaves the first position at 50 and 10.
            var zweite = KleineRechnung().Positionen[0];
            zweite.PreisBruttoGesamt = 30m;
            zweite.ZuzahlungGesamt = 5m;
            kopf.Positionen.Add(zweite);

            var datei = new EdifactDateiRechnung302().AbrechnungsDateiErstellen(330123456, "E", 109905003, 42, false,
                new DateTime(2024, 3, 6, 14, 30, 0), new List<AbrechnungKopf> { kopf });

            // With "E" as second argument, the file contains a ZUK segment summing all positions.
            // Prices give 50 + 30 = 80,00 and co-payments 10 + 5 = 15,00, each written with a
            // decimal comma.
            Assert.Contains("ZUK+1+80,00++15,00'", datei.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));
        }
    }
}
