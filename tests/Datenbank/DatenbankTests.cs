/*
 * Runs the database layer against the per-class database from DatenbankFixture. Recipes built by
 * SpeichereRezept go through the same worker preparation as the recipe form and are read back with
 * fresh contexts, so each assertion checks what was really stored. Other tests cover number ranges
 * and the recipe and Kostenträger views. They also cover three ways deletion is handled (soft
 * delete with a date, anonymising, physical removal) and the privately billable positions view.
 * All tests share one database file, so they pick out the ids they created themselves.
 */
using System.Data.Entity;
using System.Linq;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Initializer;
using Pin.Mini302.Datenbank.Views;
using Pin.Mini302.Datenbank.Worker;
using Xunit;

namespace Mini302.Tests.Datenbank
{
    [Collection("Datenbank")]
    public class DatenbankTests : IClassFixture<DatenbankFixture>
    {
        /// <summary>
        /// Legt ein Rezept mit einer gefüllten und einer leeren Position an und speichert es so, wie es die Rezeptmaske tut.
        /// </summary>
        private static int SpeichereRezept(int ikKasse, string nachname, decimal eigenAnteil = 0, decimal zuzahlung = 0)
        {
            var rezept = new Kopf();
            // Two empty positions are created and only the first is filled. The read-back test
            // later finds both positions stored, but only the filled one among AktivePositionen.
            KopfWorker.InitializeRezept(rezept, 2, 0);
            rezept.Rezept.IkKasse = ikKasse;
            rezept.Person.Vorname = "Erika";
            rezept.Person.Nachname = nachname;
            rezept.Person.Hausadresse.Strasse = "Hauptstr. 1";
            rezept.Person.Hausadresse.Plz = "28195";
            rezept.Person.Hausadresse.Ort = "Bremen";
            var pos = rezept.Positionen[0];
            pos.Artikeldaten.Bezeichnung = "Kompressionsstrumpf";
            pos.Menge = 2;
            // With Menge 2, this unit price gives the GesamtPreisBrutto of 100 checked below.
            pos.EinzelPreisBrutto = 50;
            pos.KassenBetragBrutto = 40;
            // An EigenAnteil of 10 shows up in the private view as unit price 10 and total 20 (10
            // × Menge 2).
            pos.EigenAnteil = eigenAnteil;
            pos.ZuzahlungManuell = true;
            pos.ZuzahlungsBetrag = zuzahlung;
            KopfWorker.RemoveEmptyPositions(rezept);

            using (var con = new Mini302Context(false))
            {
                // The Kopf and its Person are both prepared on the same context before Add. The
                // read-back test expects ExtKopfNo, ExtPersonNo and AnDat to be filled afterwards.
                KopfWorker.PrepareForSave(con, rezept);
                PersonWorker.PrepareForSave(con, rezept.Person, false);
                con.Koepfe.Add(rezept);
                con.SaveChanges();
                // KopfId is only known after SaveChanges, when Entity Framework fills in the
                // generated key.
                return rezept.KopfId;
            }
        }

        [Fact]
        public void NeueDatenbankStehtAufDerLetztenVersionDesUpdateWorkers()
        {
            using (var con = new Mini302Context(false))
            {
                new Mini302ContextInitializer().InitializeDatabase(con); // vorhandene Datenbank bleibt unverändert
                // The version table must hold exactly one row, and its highest version must equal
                // Mini302ContextInitializer.DatenbankVersion. This shows the repeated
                // initialisation added nothing.
                Assert.Equal(Mini302ContextInitializer.DatenbankVersion, con.Database.SqlQuery<int>("SELECT MAX(DBSVERSION) FROM PINDBSVERSION").Single());
                Assert.Equal(1, con.Database.SqlQuery<int>("SELECT COUNT(*) FROM PINDBSVERSION").Single());
            }
        }

        [Fact]
        public void RezeptMitPositionenUndPersonWirdGespeichertUndGelesen()
        {
            var id = SpeichereRezept(101234567, "Mustermann");

            using (var con = new Mini302Context(false))
            {
                var rezept = con.Koepfe.Include(k => k.Positionen).Include(k => k.Person.Adressen).Single(k => k.KopfId == id);
                Assert.StartsWith("4000000", rezept.ExtKopfNo);
                Assert.Equal(101234567, rezept.Rezept.IkKasse);
                // Bezeichnung is formed as "Nachname, Vorname" and Anschrift as "Vorname
                // Nachname".
                Assert.Equal("Mustermann, Erika", rezept.Person.Bezeichnung);
                Assert.Equal("Erika Mustermann", rezept.Person.Hausadresse.Anschrift);
                Assert.Equal("Bremen", rezept.Person.Hausadresse.Ort);
                Assert.False(string.IsNullOrEmpty(rezept.Person.ExtPersonNo));
                Assert.NotNull(rezept.AnDat);
                Assert.Equal(2, rezept.Positionen.Count);
                var pos = Assert.Single(rezept.AktivePositionen);
                Assert.Equal("Kompressionsstrumpf", pos.Artikeldaten.Bezeichnung);
                Assert.Equal(100m, pos.GesamtPreisBrutto);
            }
        }

        [Fact]
        public void NummernkreiseZaehlenJeTabelleUndTypHoch()
        {
            using (var con = new Mini302Context(false))
            {
                // A new range starts at the given start value 500 and is left-padded to the length
                // of the mask "000000", giving "000500".
                Assert.Equal("000500", ExtNoWorker.NewExtNo(1, con, "test", 7, "000000", 500));
                con.SaveChanges();
                // The upper-case table name continues the same counter (501), and an empty mask
                // leaves the number unpadded.
                Assert.Equal("501", ExtNoWorker.NewExtNo(1, con, "TEST", 7, "", 500));
                // A different first argument keeps its own counter, which again starts at 500.
                Assert.Equal("500", ExtNoWorker.NewExtNo(2, con, "TEST", 7, "", 500));
                con.SaveChanges();
            }
            ExtNoWorker.SetCurrentExtNo(1, "TEST", 7, 900);
            Assert.Equal(900, ExtNoWorker.GetCurrentExtNo(1, "TEST", 7, 0));
            // No counter exists for first argument 3, so GetCurrentExtNo returns the passed
            // default 0.
            Assert.Equal(0, ExtNoWorker.GetCurrentExtNo(3, "TEST", 7, 0));
        }

        [Fact]
        public void RezeptViewZeigtKasseAusKostentraegern()
        {
            using (var con = new Mini302Context(false))
            {
                con.Kostentraeger.Add(new Kostentraeger { IkNummer = 108310400, IkKostentraeger = 108310400, Bezeichnung = "AOK Bremen", Kassenart = "AO" });
                con.SaveChanges();
            }
            var mitKasse = SpeichereRezept(108310400, "Kasse");
            // No Kostentraeger has this IK, so the view's Kasse column reads "(nicht gefunden)".
            var ohneKasse = SpeichereRezept(109999999, "Unbekannt");

            using (var con = new Mini302Context(false))
            {
                var liste = RezeptView.GetAlleRezepte(con, false).ToList();
                Assert.Equal("AOK Bremen", liste.Single(r => r.KopfId == mitKasse).Kasse);
                Assert.Equal("(nicht gefunden)", liste.Single(r => r.KopfId == ohneKasse).Kasse);
                Assert.Equal("Kasse, Erika", liste.Single(r => r.KopfId == mitKasse).Versicherter);
            }
        }

        [Fact]
        public void KostentraegerViewMarktNormalbetriebUndUeberschreibung()
        {
            using (var con = new Mini302Context(false))
            {
                con.Kostentraeger.Add(new Kostentraeger { IkNummer = 104940005, IkKostentraeger = 104940005, Bezeichnung = "Kasse A" });
                // The branch points to the main entry through IkKostentraeger. Only the main IK
                // gets a Normalbetrieb row and an override, both for IkMandant 330000001.
                con.Kostentraeger.Add(new Kostentraeger { IkNummer = 104940100, IkKostentraeger = 104940005, Bezeichnung = "Kasse A Geschäftsstelle" });
                con.KostentraegerNormalbetriebe.Add(new KostentraegerNormalbetrieb { IkNummer = 104940005, IkMandant = 330000001, Seit = System.DateTime.Today });
                con.AnnahmestellenUeberschreibungen.Add(new AnnahmestellenUeberschreibung { IkKostentraeger = 104940005, IkDaMit = 105000001, IkMandant = 330000001 });
                con.SaveChanges();

                var liste = KostentraegerView.GetKostentraegerView(con, 330000001);
                var haupt = liste.Single(k => k.IkNummer == 104940005);
                var gst = liste.Single(k => k.IkNummer == 104940100);
                // A direct Normalbetrieb entry yields level 2, and one inherited through
                // IkKostentraeger yields level 1. The override on the main IK marks both rows.
                Assert.Equal(2, haupt.NormalbetriebStufe);
                Assert.Equal(1, gst.NormalbetriebStufe);
                Assert.True(haupt.IstUeberschrieben && gst.IstUeberschrieben);
            }
        }

        [Fact]
        public void GeloeschtesRezeptBleibtMitLoeschdatumErhalten()
        {
            var id = SpeichereRezept(101234567, "Geloescht");
            using (var con = new Mini302Context(false))
            {
                var rezept = con.Koepfe.Find(id);
                rezept.MarkDeleted = true;
                // After MarkDeleted, PrepareForSave and SaveChanges, the row stays in the table.
                // DlDat and DlUser are set on it and DlDat on its positions; DlUser 1 is the
                // CurrentUserId set by the fixture.
                KopfWorker.PrepareForSave(con, rezept);
                con.SaveChanges();
            }

            using (var con = new Mini302Context(false))
            {
                var rezept = con.Koepfe.Find(id);
                Assert.NotNull(rezept.DlDat);
                Assert.Equal(1, rezept.DlUser);
                Assert.All(rezept.Positionen, p => Assert.NotNull(p.DlDat));
                // GetAlleRezepte hides deleted recipes unless its second argument is true; then
                // they are returned with IsDeleted set.
                Assert.DoesNotContain(RezeptView.GetAlleRezepte(con, false), r => r.KopfId == id);
                Assert.True(RezeptView.GetAlleRezepte(con, true).Single(r => r.KopfId == id).IsDeleted);
            }
        }

        [Fact]
        public void GeloeschterKundeVerliertSeinePersonenbezogenenDaten()
        {
            var id = SpeichereRezept(101234567, "Datenschutz");
            int personId;
            using (var con = new Mini302Context(false))
            {
                var person = con.Koepfe.Find(id).Person;
                personId = person.PersonId;
                // Unlike the Kopf, no worker runs here. SaveChanges alone keeps the person row but
                // replaces the surname with "(gelöscht)", clears the birth date and empties the
                // street of each address.
                person.MarkDeleted = true;
                con.SaveChanges();
            }

            using (var con = new Mini302Context(false))
            {
                var person = con.Personen.Find(personId);
                Assert.NotNull(person.DlDat);
                Assert.Equal("(gelöscht)", person.Nachname);
                Assert.Null(person.GeburtsDatum);
                Assert.All(person.Adressen, a => Assert.Equal("", a.Strasse));
            }
        }

        [Fact]
        public void GeloeschterTextbausteinWirdEntfernt()
        {
            int id;
            using (var con = new Mini302Context(false))
            {
                var tb = new Textbaustein { Text = "Mit freundlichen Grüßen" };
                con.Textbausteine.Add(tb);
                con.SaveChanges();
                id = tb.TextbausteinId;
                // A Textbaustein marked deleted is removed from the table on SaveChanges, so Find
                // returns null afterwards.
                tb.MarkDeleted = true;
                con.SaveChanges();
            }

            using (var con = new Mini302Context(false))
                Assert.Null(con.Textbausteine.Find(id));
        }

        [Fact]
        public void PrivatAbrechenbarSindEigenanteilUndAufWunschZuzahlung()
        {
            var mitEigenanteil = SpeichereRezept(101234567, "Privat", eigenAnteil: 10);
            var nurZuzahlung = SpeichereRezept(101234567, "Zuzahlung", zuzahlung: 8);

            using (var con = new Mini302Context(false))
            {
                // The boolean decides whether positions that only carry a Zuzahlung are included.
                // Without it the Zuzahlung-only recipe is missing; with it, that position shows
                // ZuzahlungBetragBrutto 8.
                var ohneZz = PrivatPositionView.GetAlleAbrechenbarenPositionen(con, false).ToList();
                var mitZz = PrivatPositionView.GetAlleAbrechenbarenPositionen(con, true).ToList();

                var p = ohneZz.Single(v => v.KopfId == mitEigenanteil);
                Assert.Equal((int)Position.VorgangsTypen.Hilfsmittel, p.VorgangsTyp);
                Assert.Equal(10m, p.EinzelPreisBrutto);
                Assert.Equal(20m, p.GesamtPreisBrutto);
                Assert.DoesNotContain(ohneZz, v => v.KopfId == nurZuzahlung);
                Assert.Equal(8m, mitZz.Single(v => v.KopfId == nurZuzahlung).ZuzahlungBetragBrutto);
            }
        }
    }
}
