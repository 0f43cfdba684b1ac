/*
 * Tests the validators for Kopf, Person and Mandant. A helper builds a prescription that passes
 * RezeptWarnings, and each test changes single fields and compares the property names of the
 * reported errors, in their order. The constructor makes sure the Kostentraeger the prescription
 * points to exists in the database. The class uses DatenbankFixture only, without the settings
 * that SystemFixture adds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mini302.Tests.Datenbank;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Validators;
using Pin.Mini302.Datenbank.Worker;
using Xunit;

namespace Mini302.Tests.Worker
{
    [Collection("Datenbank")]
    public class VorgangsPruefungTests : IClassFixture<DatenbankFixture>
    {
        private const int IkKasse = 101234567;

        /// <summary>
        /// xUnit runs this before every test. The Any check keeps the insert to one row.
        /// </summary>
        public VorgangsPruefungTests()
        {
            using (var con = new Mini302Context(false))
            {
                if (!con.Kostentraeger.Any(k => k.IkNummer == IkKasse))
                {
                    con.Kostentraeger.Add(new Kostentraeger { IkNummer = IkKasse, Kassenart = "AO", Bezeichnung = "Musterkasse" });
                    con.SaveChanges();
                }
            }
        }

        private static Kopf AbrechenbaresRezept()
        {
            var rezept = new Kopf();
            KopfWorker.InitializeRezept(rezept, 1, 0);
            // The prescription is dated three days back, and its first position is delivered
            // today.
            rezept.Datum = DateTime.Today.AddDays(-3);
            rezept.Rezept.IkKasse = IkKasse;
            rezept.Rezept.VertragsArztNummer = "123456601";
            rezept.Rezept.BetriebsStaetteNummer = "123456789";
            rezept.Person.Vorname = "Erika";
            rezept.Person.Nachname = "Mustermann";
            rezept.Person.GeburtsDatum = new DateTime(1960, 1, 1);
            rezept.Person.KkMitgliedNr = "A123456789";
            rezept.Person.KkStatus = "10001";
            // Position 0 already exists after InitializeRezept.
            var pos = rezept.Positionen[0];
            pos.Artikeldaten.HilfsmittelNummer = "0899990001";
            pos.Menge = 2;
            pos.EinzelPreisBrutto = 59.5m;
            pos.AbgabeDatum = DateTime.Today;
            return rezept;
        }

        /// <summary>
        /// Keeps the reported order, so the assertions also fix the order in which the validator
        /// reports fields.
        /// </summary>
        private static List<string> Felder(System.Data.Entity.Validation.DbEntityValidationResult ergebnis)
        {
            return ergebnis.ValidationErrors.Select(e => e.PropertyName).ToList();
        }

        [Fact]
        public void VollstaendigesRezeptIstAbrechenbarUndFehlendeAngabenWerdenGenannt()
        {
            using (var con = new Mini302Context(false))
            {
                var rezept = AbrechenbaresRezept();
                Assert.True(KopfValidator.RezeptWarnings(con, rezept, true, false).IsValid);

                // An IK with no row in Kostentraeger.
                rezept.Rezept.IkKasse = 109999999;
                rezept.Rezept.VertragsArztNummer = "123456701"; // falsche Prüfziffer
                rezept.Person.KkStatus = "";
                // The delivery date now lies five days back, two days before the prescription's
                // Datum.
                rezept.Positionen[0].AbgabeDatum = DateTime.Today.AddDays(-5);
                Assert.Equal(new[] { "IkKasse", "KkStatus", "VertragsArztNummer", "AbgabeDatum" }, Felder(KopfValidator.RezeptWarnings(con, rezept, true, false)));
                // With the third argument false, KkStatus is no longer reported.
                Assert.DoesNotContain("KkStatus", Felder(KopfValidator.RezeptWarnings(con, rezept, false, false)));
            }
        }

        [Fact]
        public void PznGiltNurMitPznEingabe()
        {
            using (var con = new Mini302Context(false))
            {
                var rezept = AbrechenbaresRezept();
                rezept.Positionen[0].Artikeldaten.HilfsmittelNummer = "12345678"; // PZN mit gültiger Prüfziffer
                Assert.Equal(new[] { "HilfsmittelNummer" }, Felder(KopfValidator.RezeptWarnings(con, rezept, true, false)));
                Assert.True(KopfValidator.RezeptWarnings(con, rezept, true, true).IsValid);
            }
        }

        [Fact]
        public void EkvBrauchtAnhangErlaubtenTypsWennGeprueft()
        {
            using (var con = new Mini302Context(false))
            {
                var rezept = AbrechenbaresRezept();
                // The Mandant and the patient's home address are filled in so the EKV check
                // reports only the documents.
                var mandant = new Mandant { EigeneIk = 330000001, Name = "Sanitätshaus Muster", Strasse = "Hauptstr. 1", Plz = "12345", Ort = "Musterstadt" };
                con.Mandanten.Add(mandant);
                con.SaveChanges();
                rezept.MandantId = mandant.MandantId;
                rezept.Person.Hausadresse.Strasse = "Weg 2";
                rezept.Person.Hausadresse.Plz = "12345";
                rezept.Person.Hausadresse.Ort = "Musterstadt";

                var doks = new List<Dokument> { new Dokument { Name = "Scan", Extension = ".png", MitEkvSenden = true } };
                // With checking on (third argument true), a .png marked for EKV is reported; with
                // checking off, the same list is valid.
                Assert.Equal(new[] { "Dokumente" }, Felder(KopfValidator.EkvWarnings(con, rezept, true, doks)));
                Assert.True(KopfValidator.EkvWarnings(con, rezept, false, doks).IsValid);
                doks[0].Extension = ".pdf";
                Assert.True(KopfValidator.EkvWarnings(con, rezept, true, doks).IsValid);
                // A .pdf passes only while it is marked MitEkvSenden; unmarked, "Dokumente" is
                // reported again.
                doks[0].MitEkvSenden = false;
                Assert.Equal(new[] { "Dokumente" }, Felder(KopfValidator.EkvWarnings(con, rezept, true, doks)));
            }
        }

        [Fact]
        public void AuftragOhneKundennamenWirdAbgewiesen()
        {
            using (var con = new Mini302Context(false))
            {
                var auftrag = new Kopf();
                KopfWorker.InitializeAuftrag(auftrag); // mit seinem automatischen, noch namenlosen Kunden
                // The customer created by InitializeAuftrag has no name and is reported under
                // PersonId; setting Nachname clears the error.
                Assert.Equal(new[] { "PersonId" }, Felder(KopfValidator.Validate(con, auftrag)));
                auftrag.Person.Nachname = "Muster";
                Assert.True(KopfValidator.Validate(con, auftrag).IsValid);
            }
        }

        [Fact]
        public void VergebeneNummernWerdenAbgewiesen()
        {
            using (var con = new Mini302Context(false))
            {
                var rezept = AbrechenbaresRezept();
                rezept.MandantId = 1;
                rezept.ExtKopfNo = "R-4711";
                con.Koepfe.Add(rezept);
                con.SaveChanges();

                var zweites = AbrechenbaresRezept();
                zweites.MandantId = 1;
                zweites.ExtKopfNo = "R-4711";
                // A second Kopf with the same ExtKopfNo for Mandant 1 is reported. The saved one
                // is valid, so its own number does not count against it.
                Assert.Equal(new[] { "ExtKopfNo" }, Felder(KopfValidator.Validate(con, zweites)));
                Assert.True(KopfValidator.Validate(con, rezept).IsValid);

                var kunde = new Person { MandantId = 1, Nachname = "Muster", ExtPersonNo = "K-1" };
                con.Personen.Add(kunde);
                con.SaveChanges();
                // The same rule holds for ExtPersonNo within one Mandant.
                Assert.Equal(new[] { "ExtPersonNo" }, Felder(PersonValidator.Validate(con, new Person { MandantId = 1, Nachname = "Anders", ExtPersonNo = "K-1" })));

                // An eight-digit EigeneIk is reported, while every other IK here has nine digits.
                Assert.Equal(new[] { "EigeneIk" }, Felder(MandantValidator.Validate(con, new Mandant { Name = "Filiale", EigeneIk = 12345678 })));
            }
        }
    }
}
