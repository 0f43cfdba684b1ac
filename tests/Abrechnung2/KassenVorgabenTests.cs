using System;
using System.Linq;
using System.Windows.Forms;
using Mini302.Tests.Abrechnung;
using Mini302.Tests.Stammdaten;
using DevExpress.XtraEditors;
using Pin.Mini302.Connect.Licensing;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Einstellungen;
using Pin.Mini302.Datenbank.Worker;
using Pin.Mini302.Einstellungen;
using Pin.Mini302.UI_Dialogs;
using Pin.Mini302.UI_Elements;
using Pin.Mini302.UI_Forms;
using Pin.Mini302.Worker;
using Xunit;

namespace Mini302.Tests.Abrechnung2
{
    // Jobs 31 (Kassenverträge) und 33 (Kassenpreise)
    [Collection("Datenbank")]
    public class KassenVorgabenTests : IClassFixture<AbrechnungsFixture>, IDisposable
    {
        private readonly Meldungen _dialoge = new Meldungen();

        public KassenVorgabenTests() => AbrechnungsFixture.AlsAdmin();

        public void Dispose() => _dialoge.Dispose();

        private void VertragSpeichern(string sonderTarif)
        {
            using (var form = Maske.Oeffnen(new KassenVertragEditForm(0, 340)))
            {
                var kv = (KassenVertrag)Maske.Mitglied(form, "_kv");
                kv.IkNummer = AbrechnungsFixture.IkKasse;
                kv.AbrechnungsCode = "16";
                kv.TarifBereich = "01";
                kv.SonderTarif = sonderTarif;
                Maske.Klick(form, "SaveClose");
            }
        }

        [Fact]
        public void KassenVertragBestimmtLeGruppeDerAbrechnung()
        {
            VertragSpeichern("23");
            Assert.Contains(_dialoge.Texte, t => t.Contains("Länge von 7 Zeichen"));
            VertragSpeichern("234");
            VertragSpeichern("235");
            Assert.Contains(_dialoge.Texte, t => t.Contains("bereits ein Vertrag"));

            using (var con = new Mini302Context(false))
            {
                Assert.Equal("0123416", string.Concat(con.KassenVertraege.Select(v => v.TarifBereich + v.SonderTarif + v.AbrechnungsCode)));
                var mandant = con.Mandanten.Find(GespeicherteEinstellungen.HauptMandantId);
                var rechnung = new Kopf { MandantId = mandant.MandantId };
                var kasse = con.Kostentraeger.First(k => k.IkNummer == AbrechnungsFixture.IkKasse);
                var gruppe = PelnelixWorker.GetStandardLeGruppe(con, rechnung, kasse, mandant);
                Assert.Equal("16", gruppe.AbrechnungsCode);
                Assert.Equal("01234", gruppe.TarifKennzeichen);
                // ohne Vertrag gilt der Abrechnungscode des Mandanten
                Assert.Equal("15", PelnelixWorker.GetStandardLeGruppe(con, rechnung, con.Kostentraeger.First(k => k.IkNummer == AbrechnungsFixture.IkDaMit), mandant).AbrechnungsCode);
            }
        }

        [Fact]
        public void KassenPreisAmArtikelGiltImRezeptDerKasse()
        {
            new DatabaseConversionWorker().CreateAndConvertMwst();   // wie beim Programmstart
            using (var leer = new KassenPreisEditDlg(new Mini302Context(false), new KassenPreis { Legs = "123" }))
            {
                Maske.Aufruf(leer, "pbOk_Click", leer, EventArgs.Empty);
                Assert.NotEqual(DialogResult.OK, leer.DialogResult);
                Assert.Contains(_dialoge.Texte, t => t.Contains("mindestens einen Preis"));
            }

            _dialoge.Formular = dlg =>
            {
                var preis = (KassenPreis)Maske.Mitglied(dlg, "_kassenpreis");
                preis.IkNummer = AbrechnungsFixture.IkKasse;
                preis.PreisVorgabeBrutto = 42.5m;
                preis.Legs = "1601234";
                Maske.Anzeigen(dlg);
                Maske.Aufruf(dlg, "pbOk_Click", dlg, EventArgs.Empty);
            };
            using (var form = Maske.Oeffnen(new ArtikelEditForm(0, 250)))
            {
                var artikel = (Artikel)Maske.Mitglied(form, "_artikel");
                artikel.Artikeldaten.ExtArtikelNo = "KP-1";
                artikel.Artikeldaten.Bezeichnung = "Kompressionsstrumpf";
                artikel.Artikeldaten.HilfsmittelNummer = "1702010001";
                Maske.Aufruf(form, "KassenPreisNeu");
                Maske.Klick(form, "SaveClose");
            }

            using (var con = new Mini302Context(false))
            {
                var artikel = con.Artikel.Include("KassenPreise").Single(a => a.Artikeldaten.ExtArtikelNo == "KP-1");
                Assert.Equal(GlobaleEinstellungen.CurrentMandantId, artikel.KassenPreise.Single().MandantId);
                // bei einer anderen Kasse gilt die Vorgabe nicht
                Assert.Null(KopfWorker.GetKassenpreis(artikel, AbrechnungsFixture.IkDaMit));
            }

            // im Rezept der Kasse: "Artikel" in der Leiste, den Artikel in der Auswahl mit OK übernehmen
            var rezept = new Kopf();
            KopfWorker.InitializeRezept(rezept, 1, 0);
            rezept.Rezept.IkKasse = AbrechnungsFixture.IkKasse;
            _dialoge.Formular = dlg =>
            {
                var liste = (BindingSource)Maske.Mitglied(dlg, "bsArtikel");
                liste.Position = liste.List.Cast<Artikel>().ToList().FindIndex(a => a.Artikeldaten.ExtArtikelNo == "KP-1");
                ((SimpleButton)Maske.Mitglied(dlg, "pbOk")).PerformClick();
            };
            var vorher = ProductOptions.ProductType;
            ProductOptions.ProductType = ProductType.Vollversion;   // mit Artikelstamm
            try
            {
                using (var fenster = new Form { Width = 800, Height = 900 })
                {
                    var form = new RezeptEditForm(0, rezept, 110) { Parent = fenster };
                    fenster.Show();
                    form.OnFirstActivatePanel();
                    Maske.Klick(form, "ARTIKEL");

                    // die Position zeigt, was der Artikel und der Kassenpreis vorgeben, vor dem Speichern
                    Control pos = form.Controls.Find("cmbLegs", true).First().Parent;
                    while (!(pos is RezeptPosEdit)) pos = pos.Parent;
                    Assert.Equal("1702010001", pos.Controls.Find("himiNummerDropDown1", true).Single().Text);
                    Assert.Equal("Kompressionsstrumpf", pos.Controls.Find("textEdit2", true).Single().Text);
                    Assert.Equal("1601234", pos.Controls.Find("cmbLegs", true).Single().Text);
                }
            }
            finally
            {
                ProductOptions.ProductType = vorher;
            }
            Assert.Equal(42.5m, rezept.Positionen[0].EinzelPreisBrutto);
        }
    }
}
