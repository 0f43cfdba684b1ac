/*
 * Tests that turn open prescriptions into insurer invoices, write the EDIFACT billing file for an
 * invoice, compute the Taxierung amounts and import the cost-bearer data. Each test builds its own
 * prescription or invoice through AbrechnungsFixture and drives the dialog or worker under test.
 * It then checks the result through a new Mini302Context, so only saved state counts. The
 * "Datenbank" collection runs these tests one after another with the other database test classes.
 * That matters because some of them change static GespeicherteEinstellungen values and the running
 * transfer numbers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Views;
using Pin.Mini302.Einstellungen;
using Pin.Mini302.Reports;
using Pin.Mini302.UI_Dialogs;
using Pin.Mini302.Worker;
using Pin.Pelnelix.Edifact.Utilities;
using Xunit;

namespace Mini302.Tests.Abrechnung
{
    [Collection("Datenbank")]
    public class KassenAbrechnungTests : IClassFixture<AbrechnungsFixture>
    {
        /// <summary>
        /// Reads the dialog's private BindingSource bsRezepte by reflection and copies its
        /// BindingList&lt;RezeptView&gt; into a list, so the rows stay usable after the dialog is
        /// disposed; a renamed field makes GetField return null and the call fail with a
        /// NullReferenceException.
        /// </summary>
        private static List<RezeptView> Liste(RezepteAbrechnenDlg dlg)
        {
            var bs = (BindingSource)typeof(RezepteAbrechnenDlg).GetField("bsRezepte", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(dlg);
            return ((BindingList<RezeptView>)bs.DataSource).ToList();
        }

        [Fact]
        public void Job24_RezepteAbrechnenErstelltKassenrechnungUndSetztAbrechnungsdatum()
        {
            var rezept = AbrechnungsFixture.NeuesRezept();
            List<RezeptView> auswahl;
            // Only the rows the dialog preselects through JetztAbrechnen become the selection
            // passed to the worker.
            using (var dlg = new RezepteAbrechnenDlg())
                auswahl = Liste(dlg).Where(r => r.JetztAbrechnen).ToList();
            Assert.Contains(auswahl, r => r.KopfId == rezept.KopfId && r.KannAbgerechnetWerden);

            // unter der Rückfrage "Sollen die markierten Rezepte jetzt abgerechnet werden?"
            var rechnungen = AbrechnungsWorker.CreateKassenRechnungen(auswahl);
            // Each invoice is stored with SaveRechnung before the checks read it back from a fresh
            // context.
            rechnungen.ForEach(AbrechnungsWorker.SaveRechnung);

            using (var con = new Mini302Context(false))
            {
                // Single requires that the selection produced exactly one invoice, and Find
                // reloads it by its KopfId.
                var rechnung = con.Koepfe.Find(rechnungen.Single().KopfId);
                Assert.Equal(12, rechnung.Typ);
                Assert.Equal(AbrechnungsFixture.IkKasse, rechnung.IkEmpfaenger);
                // The invoice position is matched to the prescription through
                // VorgaengerPositionId, which must point at the prescription's first position.
                var pos = rechnung.Positionen.Single(p => p.VorgaengerPositionId == rezept.Positionen[0].PositionId);
                Assert.Equal(119m, pos.GesamtPreisBrutto);
                Assert.StartsWith("Verordnung Nr. " + rezept.ExtKopfNo, pos.Text);
                // Billing must stamp the prescription with an AbrechnungsDatum and drop it from
                // the prescriptions not yet billed.
                Assert.NotNull(con.Koepfe.Find(rezept.KopfId).Rezept.AbrechnungsDatum);
                Assert.DoesNotContain(RezeptView.GetNichtAbgerechneteRezepte(con).ToList(), r => r.KopfId == rezept.KopfId);
            }
        }

        [Fact]
        public void Job24_NurGenehmigteAbrechnenSperrtRezeptOhneKostenzusage()
        {
            var rezept = AbrechnungsFixture.NeuesRezept();
            // The setting is static and stored, so it is reset in the finally block; left on, it
            // would also apply to the prescriptions of later tests in the collection.
            GespeicherteEinstellungen.NurGenehmigteAbrechnen = true;
            try
            {
                using (var dlg = new RezepteAbrechnenDlg())
                {
                    var rv = Liste(dlg).Single(r => r.KopfId == rezept.KopfId);
                    // A prescription from NeuesRezept must then be neither billable nor
                    // preselected, and its Fehler text must name Genehmigungskennzeichen.
                    Assert.False(rv.KannAbgerechnetWerden || rv.JetztAbrechnen);
                    Assert.Contains("Genehmigungskennzeichen", rv.Fehler);
                }
            }
            finally
            {
                GespeicherteEinstellungen.NurGenehmigteAbrechnen = false;
            }
        }

        [Fact]
        public void Job25_AbrechnungsdateiMitDatenannahmestellenUndFortlaufenderUebertragungsnummer()
        {
            var rechnung = AbrechnungsFixture.NeueRechnung();
            var worker = new PelnelixWorker();
            // The file is built twice for the same invoice; each run adds its own file reference
            // and takes the next transfer number.
            worker.CreateAbrechnung(rechnung.KopfId);
            worker.CreateAbrechnung(rechnung.KopfId);

            using (var con = new Mini302Context(false))
            {
                // Ordering by PelnelixDateiReferenzId puts the first run at index 0.
                var refs = con.PelnelixDateiReferenzen.Where(r => r.KopfId == rechnung.KopfId).OrderBy(r => r.PelnelixDateiReferenzId).ToList();
                Assert.Equal(2, refs.Count);
                Assert.Equal(AbrechnungsFixture.IkDaMit, refs[0].IkLogisch);
                Assert.Equal(AbrechnungsFixture.IkDaOhne, refs[0].IkPhysisch);
                // Each line of Daten is one EDIFACT segment; RemoveEmptyEntries drops empty
                // entries such as one after a trailing line break.
                var segmente = refs[0].Daten.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                Assert.StartsWith("UNB+UNOC:3+330123456+109905003+", segmente[0]);
                Assert.Contains("FKT+01++330123456+108310400'", segmente);
                Assert.Contains(segmente, s => s.StartsWith("REC+" + rechnung.ExtKopfNo + ":0+"));
                // Amounts use decimal commas: quantity 2,00 and unit amount 59,50, so 2,00 × 59,50
                // = 119.
                Assert.Contains(segmente, s => s.StartsWith("EHI+15:00000+0899990001+2,00+59,50+"));
                // Splitting the UNB segment on '+' puts the number at index 5, after UNB, syntax,
                // sender, receiver and one more field; the second file's whole text is split,
                // which works because UNB is its first segment.
                int nr1 = int.Parse(segmente[0].Split('+')[5]), nr2 = int.Parse(refs[1].Daten.Split('+')[5]);
                Assert.Equal(nr1 + 1, nr2);
                Assert.Equal(new[] { nr1, nr2 }, refs.Select(r => r.DateiNummer)); // Begleitschein, Versanddaten
                // Index 7 of the UNB segment must equal the logical file name stored with the
                // reference.
                Assert.Equal(segmente[0].Split('+')[7], refs[0].DateiNameLogisch);
                Assert.EndsWith("+1'", segmente[0]); // Testbetrieb, bis die Kasse freigeschaltet ist (Job 29)
                Assert.Contains("109905099", refs[0].AuftragsDatei);
            }
        }

        // 2 × 61,30, Kasse 55,00 und Eigenanteil 6,30 je Stück: Kassenrechnung und Taxierung tragen 2 × 55,00
        private static Kopf RezeptMitEigenanteil()
        {
            // The amounts are changed and saved in a separate context; callers use only the
            // returned KopfId, so the changed values reach them from the database.
            var rezept = AbrechnungsFixture.NeuesRezept(61.30m);
            using (var con = new Mini302Context(false))
            {
                var pos = con.Positionen.Find(rezept.Positionen[0].PositionId);
                pos.KassenBetragBrutto = 55m;
                pos.EigenAnteil = 6.30m;
                con.SaveChanges();
            }
            return rezept;
        }

        [Fact]
        public void Job25_AbrechnungsdateiZiehtDenEigenanteilJeStueckMalMengeAb()
        {
            var rechnung = AbrechnungsWorker.CreateKassenRechnung(AbrechnungsFixture.IkKasse, new List<int> { RezeptMitEigenanteil().KopfId });
            AbrechnungsWorker.SaveRechnung(rechnung);
            new PelnelixWorker().CreateAbrechnung(rechnung.KopfId);
            using (var con = new Mini302Context(false))
            {
                // StringSplitOptions.None keeps empty entries, which does not affect the
                // StartsWith search.
                var segmente = con.PelnelixDateiReferenzen.Single(r => r.KopfId == rechnung.KopfId).Daten.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
                // The EHI segment must carry the per-piece insurer share: 61,30 minus 6,30 own
                // share gives 55,00 at quantity 2,00.
                Assert.Contains(segmente, s => s.StartsWith("EHI+15:00000+0899990001+2,00+55,00+"));
            }
        }

        [Fact]
        public void Job55_TaxierungVorUndNachDerAbrechnungMitMenge()
        {
            var rezept = RezeptMitEigenanteil();
            var vorher = new TaxierungDatenquelle();
            using (var con = new Mini302Context(false))
                vorher.Init(con.Koepfe.Find(rezept.KopfId));
            AbrechnungsWorker.SaveRechnung(AbrechnungsWorker.CreateKassenRechnung(AbrechnungsFixture.IkKasse, new List<int> { rezept.KopfId }));
            var nachher = new TaxierungDatenquelle();
            using (var con = new Mini302Context(false))
                nachher.Init(con.Koepfe.Find(rezept.KopfId));
            // Both before and after billing the total is 2 × 55,00 = 110, not 2 × 61,30 = 122,60,
            // so the own share is left out either way.
            Assert.Equal(110m, vorher.GesamtBrutto);
            Assert.Equal(110m, nachher.GesamtBrutto);
        }

        [Fact]
        public void Job25_KasseOhneKostentraegerWirdAbgelehnt()
        {
            var rechnung = AbrechnungsFixture.NeueRechnung();
            using (var con = new Mini302Context(false))
            {
                // The receiver is set to an IK that the test expects to have no cost-bearer
                // record; the thrown message must name that IK.
                con.Koepfe.Find(rechnung.KopfId).IkEmpfaenger = 101234567;
                con.SaveChanges();
            }
            var ex = Assert.Throws<PelnelixGeneralException>(() => new PelnelixWorker().CreateAbrechnung(rechnung.KopfId));
            Assert.Contains("101234567", ex.Message);
        }

        [Fact]
        public void Job28_KostentraegerDownloadWirdEingelesenUndVersionGemerkt()
        {
            // die Fixture hat Aktualisieren(true) von der file://-Quelle schon einmal laufen lassen; ein zweiter Lauf darf nichts verdoppeln
            Assert.True(new KostentraegerEinleseWorker().Aktualisieren(true));
            // The second run must still leave version 24 stored, and Single and the counts below
            // fail if it duplicated any cost bearer.
            Assert.Equal(24, GespeicherteEinstellungen.SystemVersionKostentraeger);
            using (var con = new Mini302Context(false))
            {
                var kasse = con.Kostentraeger.Single(k => k.IkNummer == AbrechnungsFixture.IkKasse);
                Assert.Equal("AO", kasse.Kassenart);
                Assert.Equal("AOK Bayern", kasse.Bezeichnung);
                Assert.Equal(3, con.Kostentraeger.Count(k => k.Kassenart == "AO"));
                // The links from the fixture's insurer must be exactly the types 2 and 3, sorted
                // so the import order does not matter.
                Assert.Equal(new[] { 2, 3 }, con.KostentraegerVerknuepfungen.Where(v => v.VonIkNummer == AbrechnungsFixture.IkKasse)
                    .Select(v => v.ArtVerknuepfung).OrderBy(a => a).ToArray());
            }
        }
    }
}
