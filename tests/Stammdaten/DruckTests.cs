/*
 * Print tests for prescription documents, an insurer invoice and the counselling form, each
 * checked through the text of the PDFs that Druck.PdfTexte reads. The constructor prepares the
 * current client and a test insurer, Rezept saves one prescription per test under its own last
 * name, and Drucke prints with the configured form and returns the one new PDF text. Static
 * settings changed by a test, such as the preview flag or the product type, are put back in
 * finally.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Pin.Mini302.Connect.Licensing;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Einstellungen;
using Pin.Mini302.Datenbank.Enums;
using Pin.Mini302.Datenbank.Worker;
using Pin.Mini302.Einstellungen;
using Pin.Mini302.Reports.ZZ;
using Pin.Mini302.Worker;
using Xunit;

namespace Mini302.Tests.Stammdaten
{
    // Jobs 55, 56, 58: Belege des Rezepts, Kassenrechnung, Beratungsbogen drucken (ohne Drucker: PDF im Temp-Ordner)
    [Collection("Datenbank")]
    public class DruckTests : MitDatenbank
    {
        private const int IkKasse = 101234567;

        /// <summary>
        /// Runs before each test: preview is turned off so printing writes a PDF, and the insurer
        /// is only added if its IK is not stored yet.
        /// </summary>
        public DruckTests()
        {
            GespeicherteEinstellungen.DruckVorschau = false;
            using (var con = new Mini302Context(false))
            {
                var mandant = con.Mandanten.Find(GlobaleEinstellungen.CurrentMandantId);
                mandant.Name = "Sanitätshaus Muster";
                mandant.EigeneIk = 330000001;
                if (!con.Kostentraeger.Any(k => k.IkNummer == IkKasse))
                    con.Kostentraeger.Add(new Kostentraeger { IkNummer = IkKasse, Kassenart = "AO", Bezeichnung = "Musterkasse" });
                con.SaveChanges();
            }
        }

        /// <summary>
        /// Needs InitializeRezept to create at least one position; that position gets 2 pieces at
        /// 59.50 with 10.00 co-payment. Returns the KopfId assigned on save.
        /// </summary>
        private static int Rezept(string nachname)
        {
            var rezept = new Kopf();
            KopfWorker.InitializeRezept(rezept, 1, 0);
            rezept.Datum = DateTime.Today.AddDays(-3);
            rezept.Rezept.IkKasse = IkKasse;
            rezept.Rezept.VertragsArztNummer = "123456601";
            rezept.Rezept.BetriebsStaetteNummer = "123456789";
            rezept.Person.Vorname = "Erika";
            rezept.Person.Nachname = nachname;
            rezept.Person.GeburtsDatum = new DateTime(1960, 1, 1);
            rezept.Person.KkMitgliedNr = "A123456789";
            rezept.Person.KkStatus = "10001";
            rezept.AdrAnschrift = "Erika " + nachname;
            var pos = rezept.Positionen[0];
            pos.Artikeldaten.HilfsmittelNummer = "0899990001";
            pos.Artikeldaten.Bezeichnung = "Bandage";
            pos.Menge = 2;
            pos.EinzelPreisBrutto = 59.5m;
            pos.ZuzahlungsBetrag = 10m;
            pos.AbgabeDatum = DateTime.Today;
            using (var con = new Mini302Context(false))
            {
                con.Koepfe.Add(rezept);
                KopfWorker.PrepareForSave(con, rezept);
                con.SaveChanges();
                return rezept.KopfId;
            }
        }

        private static string Drucke(int kopfId, FormularTyp typ)
        {
            // Assert.Single then needs exactly one PDF newer than this mark, so each call must
            // write exactly one file.
            var seit = DateTime.Now.AddSeconds(-1);
            PrintWorker.PrintOrShowVorgang(kopfId, FormularWorker.GetEingestelltesFormular(typ));
            return Assert.Single(Druck.PdfTexte(seit));
        }

        [Fact]
        public void KostenvoranschlagUndZuzahlungsquittungDesRezepts()
        {
            int id = Rezept("Kvpatientin");
            var kv = Drucke(id, FormularTyp.KostenVoranschlag);
            Assert.Contains("Kvpatientin", kv);
            Assert.Contains("0899990001", kv);
            Assert.Contains(IkKasse.ToString(), kv);
            var zz = Drucke(id, FormularTyp.ZzQuittung);
            Assert.Contains("Kvpatientin", zz);
            // The co-payment of the position, formatted with n2 in the current culture, for
            // example 10,00 under German settings.
            Assert.Contains(10m.ToString("n2"), zz);
        }

        [Fact]
        public void KostenvoranschlagAufEigenemFormularMitSummen()
        {
            int id = Rezept("Eigenformular");
            Dialoge.Formular = dlg => dlg.DialogResult = DialogResult.OK;       // im Designer speichern
            var formular = new Formular { Typ = (int)FormularTyp.Kostenvoranschlag, Name = "eigener KV" };
            Assert.True(FormularWorker.RunFormDesigner(formular));
            var seit = DateTime.Now.AddSeconds(-1);
            PrintWorker.PrintOrShowVorgang(id, formular);
            // 2 pieces at 59.50 give 119.00 gross; the pattern allows any run of spaces between
            // label and amount.
            Assert.Matches(@"Gesamtpreis \(brutto\) EUR: +" + 119m.ToString("n2"), Assert.Single(Druck.PdfTexte(seit)));
        }

        [Fact]
        public void VorschauSchliesstUeberIhrenBefehlInDerLeiste()
        {
            int id = Rezept("Vorschau");
            var geschlossen = false;
            Dialoge.Formular = vorschau =>
            {
                // ohne Fenstermanager hat die Vorschau keinen Schließknopf: Mausklick auf ihren Befehl "Vorschau schließen"
                var zu = false;
                vorschau.FormClosed += (s, e) => zu = true;
                var leiste = vorschau.Controls.OfType<ToolStrip>().SingleOrDefault();
                // Without a tool strip or a button with this text, befehl stays null and nothing
                // is clicked.
                var befehl = leiste?.Items.Cast<ToolStripItem>().SingleOrDefault(i => i.Text == "Vorschau schließen");
                if (befehl != null)
                {
                    var maus = new MouseEventArgs(MouseButtons.Left, 1, befehl.Bounds.X + befehl.Bounds.Width / 2, befehl.Bounds.Y + befehl.Bounds.Height / 2, 0);
                    // Move, down and up are raised in the order of a real click, at the button's
                    // centre.
                    foreach (var ereignis in new[] { "OnMouseMove", "OnMouseDown", "OnMouseUp" }) Maske.Aufruf(leiste, ereignis, maus);
                }
                geschlossen = zu;
                // If the click did not close it, the preview is closed here and geschlossen stays
                // false, so the final assertion reports the missing command.
                if (!zu) vorschau.Close();
            };
            // Preview is on only for this call; finally turns it off again for the other tests.
            GespeicherteEinstellungen.DruckVorschau = true;
            try
            {
                PrintWorker.PrintOrShowVorgang(id, FormularWorker.GetEingestelltesFormular(FormularTyp.ZzQuittung));
            }
            finally
            {
                GespeicherteEinstellungen.DruckVorschau = false;
            }
            Assert.True(geschlossen, "die Vorschau hat keinen Befehl, der sie schließt");
        }

        [Fact]
        public void DemoVersionDrucktMitWasserzeichen()
        {
            int id = Rezept("Demo");
            var vorher = ProductOptions.ProductType;
            // Product type is global; the previous value is put back in finally.
            ProductOptions.ProductType = ProductType.Demo;
            try
            {
                using (var con = new Mini302Context(false))
                using (var quittung = new ZzBasis(con.Koepfe.Find(id)))
                {
                    var seit = DateTime.Now.AddSeconds(-1);
                    PrintWorker.PrintOrShow(quittung);
                    // The demo watermark is checked on the report object, and printing must still
                    // write one PDF.
                    Assert.Equal("MINI302 - Demo", quittung.Watermark.Text);
                    Assert.Single(Druck.PdfTexte(seit));
                }
            }
            finally
            {
                ProductOptions.ProductType = vorher;
            }
        }

        [Fact]
        public void KassenrechnungMitKasseUndVersichertem()
        {
            int rezeptId = Rezept("Kassenpatient");
            // The invoice covers just the one prescription for IkKasse; it is saved before
            // printing, and its ExtKopfNo must appear in the text.
            var rechnung = AbrechnungsWorker.CreateKassenRechnung(IkKasse, new System.Collections.Generic.List<int> { rezeptId });
            AbrechnungsWorker.SaveRechnung(rechnung);
            var text = Drucke(rechnung.KopfId, FormularTyp.KassenRechnung);
            Assert.Contains("Musterkasse", text);
            Assert.Contains("Kassenpatient", text);
            Assert.Contains(rechnung.ExtKopfNo, text);

        }

        [Fact]
        public void BeratungsbogenDesKunden()
        {
            int personId;
            using (var con = new Mini302Context(false))
                personId = con.Koepfe.Find(Rezept("Haarkundin")).PersonId.Value;
            var seit = DateTime.Now.AddSeconds(-1);
            PrintWorker.PrintOrShowBeratungsBogen(personId, true);
            var mitLogo = Assert.Single(Druck.PdfTexte(seit));
            Assert.Contains("Haarkundin", mitLogo);
            // BVZ appears only because the logo flag is true and the report then adds that label.
            Assert.Contains("BVZ", mitLogo);

            // "ohne Logo" druckt denselben Bogen ohne das Verbandszeichen
            PrintWorker.PrintOrShowBeratungsBogen(personId, false);
            Assert.DoesNotContain("BVZ", Assert.Single(Druck.PdfTexte(seit)));
        }
    }
}
