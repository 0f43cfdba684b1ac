/*
 * Feeds PelnelixKostentraegerLeser directories of hand-written EDIFACT Kostenträger files and
 * checks the parsed addresses and their links. Each test writes its files in code page 1252 into a
 * fresh temp directory. It deletes that directory in finally, whether the asserts pass or not.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Pin.Pelnelix.Edifact.Kostentraeger;
using Xunit;

namespace Mini302.Tests.Edifact
{
    public class KostentraegerLeserTests
    {
        [Fact]
        public void NeuesteKostentraegerDateiWirdMitAdressenUndVerknuepfungenGelesen()
        {
            var pfad = Path.Combine(Path.GetTempPath(), "kt_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(pfad);
            try
            {
                var ansi = Encoding.GetEncoding(1252);
                File.WriteAllText(Path.Combine(pfad, "AO05Q423.ke0"), string.Join("\r\n", "UNA:+.? '",
                    "UNB+UNOC:3+109905003+999999999+231001:1200+00001++AO05Q423'", "UNH+00001+KOTR:02:001:00'",
                    "IDK+100000001+99+Alte Kasse+00000'", "UNT+000003+00001'", "UNZ+000001+00001'") + "\r\n", ansi);
                // This second file is newer than the first. Only its two IDK entries are read, and
                // the older file's entry is ignored.
                File.WriteAllText(Path.Combine(pfad, "AO05Q124.ke0"), string.Join("\r\n", "UNA:+.? '",
                    "UNB+UNOC:3+109905003+999999999+240101:1200+00002++AO05Q124'",
                    "UNH+00001+KOTR:02:001:00'", "IDK+108310400+99+AOK Bayern+01000'", "VDT+20240101'", "FKT+01'",
                    "VKG+02+109905003+5++07+1+++00'", "VDT+20240101+20241231'", "VKG+03+109905099+5++07+1+02++15'",
                    "NAM+01+AOK Bayern+Die Gesundheitskasse'", "ANS+1+80335+München+Carl-Wery-Str. 28'", "UNT+000010+00001'",
                    "UNH+00002+KOTR:02:001:00'", "IDK+108310999+99+AOK Bayern Karte+01000'", "VDT+20240101'",
                    "VKG+01+108310400+5'", "UNT+000005+00002'", "UNZ+000002+00002'") + "\r\n", ansi);

                var leser = new PelnelixKostentraegerLeser();
                leser.Einlesen(pfad);

                // The order follows the messages in the file.
                Assert.Equal(new[] { 108310400, 108310999 }, leser.KostentraegerAdressen.Select(k => k.IkNummer));
                var kt = leser.KostentraegerAdressen[0];
                Assert.Equal("AOK Bayern", kt.Bezeichnung);
                Assert.Equal("AO", kt.Kassenart);
                Assert.Equal(108310400, kt.IkKostentraeger);
                Assert.Equal(new DateTime(2024, 1, 1), kt.GueltigAb);
                // The NAM elements after the qualifier are joined with Environment.NewLine.
                Assert.Equal("AOK Bayern" + Environment.NewLine + "Die Gesundheitskasse", kt.Adresse);
                // ANS supplies postcode, town and street, in that order of elements.
                Assert.Equal("80335 München Carl-Wery-Str. 28", kt.PlzHaus + " " + kt.Ort + " " + kt.StrasseHaus);

                Assert.Equal(2, kt.Verknuepfungen.Count);
                var mitEntschluesselung = kt.Verknuepfungen[0];
                // The first VKG fills art 2, partner IK, group 5, delivery type 7 and medium 1.
                // Its empty fourth element is skipped by position, so the later values do not
                // shift.
                Assert.Equal(new[] { 108310400, 109905003, 2, 5, 7, 1 }, new[] { mitEntschluesselung.VonIkNummer, mitEntschluesselung.ZuIkNummer,
                    mitEntschluesselung.ArtVerknuepfung, mitEntschluesselung.LeGruppe, mitEntschluesselung.ArtDatenlieferung, mitEntschluesselung.Medium });
                // The VDT that follows a VKG sets that link's validity, and its second date
                // becomes GueltigBis.
                Assert.Equal(new DateTime(2024, 12, 31), mitEntschluesselung.GueltigBis);
                Assert.Equal(new[] { 109905099, 3, 2, 15 }, new[] { kt.Verknuepfungen[1].ZuIkNummer, kt.Verknuepfungen[1].ArtVerknuepfung,
                    kt.Verknuepfungen[1].Bundesland, kt.Verknuepfungen[1].AbrechnungsCode });
                // The second VKG has no VDT after it, so GueltigAb stays null.
                Assert.Null(kt.Verknuepfungen[1].GueltigAb);

                // The card IK's message has no other source for a parent, so its IkKostentraeger
                // 108310400 comes from its VKG of art 01.
                Assert.Equal(108310400, leser.KostentraegerAdressen[1].IkKostentraeger);
            }
            finally
            {
                Directory.Delete(pfad, true);
            }
        }

        [Fact]
        public void VerknuepfungMitAbrechnungsstelleUndTarifkennzeichenWirdNachDenElementenGelesen()
        {
            var pfad = Path.Combine(Path.GetTempPath(), "kt_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(pfad);
            try
            {
                // Anhang 3 Kapitel 10: Art, Partner-IK, LE-Gruppe, IK Abrechnungsstelle, Art der Datenlieferung,
                // Medium, Bundesland, KV-Bezirk, Abrechnungscode, Tarifkennzeichen
                File.WriteAllText(Path.Combine(pfad, "BK05Q124.ke0"), string.Join("\r\n", "UNA:+.? '",
                    "UNB+UNOC:3+109905003+999999999+240101:1200+00001++BK05Q124'", "UNH+00001+KOTR:02:001:00'",
                    "IDK+103501080+99+BKK Muster+01000'", "VKG+03+109905120+5+330123456+07+1+02+71+15+00000'",
                    "UNT+000004+00001'", "UNZ+000001+00001'") + "\r\n", Encoding.GetEncoding(1252));

                var leser = new PelnelixKostentraegerLeser();
                leser.Einlesen(pfad);

                var vkg = leser.KostentraegerAdressen.Single().Verknuepfungen.Single();
                // Here the fourth element holds an IK and the tenth a Tarifkennzeichen. The values
                // around them still land in the same fields as in the test above, including
                // KV-Bezirk 71 from the eighth element.
                Assert.Equal(new[] { 109905120, 5, 7, 1, 2, 71, 15 }, new[] { vkg.ZuIkNummer, vkg.LeGruppe, vkg.ArtDatenlieferung,
                    vkg.Medium, vkg.Bundesland, vkg.KvBezirk, vkg.AbrechnungsCode });
            }
            finally
            {
                Directory.Delete(pfad, true);
            }
        }
    }
}
