/*
 * Tests insurer contracts and insurer prices: saving contracts through KassenVertragEditForm, how
 * a contract sets the service group of an invoice, and how a price set on an article reaches a
 * prescription position. Each test has its own Meldungen, which records message texts, gives
 * answers through Antwort and fills dialogs through Formular. Forms are opened and clicked through
 * Maske, private state is reached by member name, and keyboard focus is read from Mono's XplatUI.
 * Tests that add contracts for their own checks remove them again, because
 * KassenVertragBestimmtLeGruppeDerAbrechnung expects exactly one contract in the table.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Mini302.Tests.Abrechnung;
using Mini302.Tests.Stammdaten;
using Pin.Mini302.Connect.Licensing;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Einstellungen;
using Pin.Mini302.Datenbank.Enums;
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
        /// <summary>
        /// One Meldungen per test, since xUnit creates a new instance of the class for each test;
        /// Dispose releases it.
        /// </summary>
        private readonly Meldungen _dialoge = new Meldungen();

        /// <summary>
        /// AlsAdmin runs before any form of a test is opened.
        /// </summary>
        public KassenVorgabenTests() => AbrechnungsFixture.AlsAdmin();

        public void Dispose() => _dialoge.Dispose();

        /// <summary>
        /// Opens a new contract form, fills its private KassenVertrag for the fixture's insurer
        /// with code 16 and area 01 and saves and closes; rejections show up in _dialoge.Texte.
        /// </summary>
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

        // das Steuerelement, das die Tasten erhält
        private static Control Fokus()
        {
            // XplatUI exists only in Mono's Windows Forms; its GetFocus returns the native handle
            // of the focused window, which Control.FromHandle maps back to its control.
            var xplat = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI");
            return Control.FromHandle((IntPtr)xplat.GetMethod("GetFocus", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null));
        }

        [Fact]
        public void KassenVertragFuerVerbandAusDerListe()
        {
            using (var fenster = new Form())
            {
                // The form is docked into a shown window, so the dropdown can open its list and
                // move the focus to it.
                var form = new KassenVertragEditForm(0, 340) { Dock = DockStyle.Fill };
                fenster.Controls.Add(form);
                fenster.Show();
                Maske.Oeffnen(form);
                var kv = (KassenVertrag)Maske.Mitglied(form, "_kv");
                // Klick in das Feld Kassenverband: die Liste öffnet sich, Enter übernimmt "AOK"
                Maske.Aufruf(Maske.Mitglied(form, "kassenverbandDropdown1"), "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                // The opened list holds the focus, so Fokus returns it as a ListBox.
                var liste = (ListBox)Fokus();
                liste.SelectedIndex = liste.FindStringExact("AOK");
                // Enter takes the selected entry into the contract's Verband.
                Maske.Aufruf(liste, "OnKeyDown", new KeyEventArgs(Keys.Enter));
                kv.AbrechnungsCode = "16";
                kv.TarifBereich = "01";
                kv.SonderTarif = "234";
                Maske.Klick(form, "SaveClose");
            }
            using (var con = new Mini302Context(false))
            {
                // A contract chosen by Verband must have no IK; removing it keeps the table as the
                // other tests expect it.
                var vertrag = con.KassenVertraege.Single(v => v.Verband == (int)KassenVerband.Aok);
                Assert.Null(vertrag.IkNummer);
                con.KassenVertraege.Remove(vertrag);
                con.SaveChanges();
            }
        }

        [Fact]
        public void GeoeffneterKassenVertragBehaeltSeineKasse()
        {
            int id;
            using (var con = new Mini302Context(false))
            {
                // The contract is written directly with the IK of the acceptance office, so the
                // form opens an existing contract that has an IK and no Verband.
                var neu = new KassenVertrag { MandantId = GlobaleEinstellungen.CurrentMandantId, IkNummer = AbrechnungsFixture.IkDaMit, AbrechnungsCode = "16", TarifBereich = "01", SonderTarif = "236" };
                con.KassenVertraege.Add(neu);
                con.SaveChanges();
                id = neu.KassenVertragId;
            }
            // die Liste Kassenverband zeigt "(kein Verband)", ohne es in den Vertrag zu schreiben
            using (var form = Maske.Oeffnen(new KassenVertragEditForm(id, 340)))
            {
                ((KassenVertrag)Maske.Mitglied(form, "_kv")).SonderTarif = "237";
                Maske.Klick(form, "SaveClose");
            }
            using (var con = new Mini302Context(false))
            {
                var vertrag = con.KassenVertraege.Find(id);
                // Saving through the form must keep the IK, although the Verband list shows an
                // entry.
                Assert.Equal("237", vertrag.SonderTarif);
                Assert.Equal(AbrechnungsFixture.IkDaMit, vertrag.IkNummer);
                con.KassenVertraege.Remove(vertrag);
                con.SaveChanges();
            }
        }

        [Fact]
        public void KassenVertragBestimmtLeGruppeDerAbrechnung()
        {
            // Together with TarifBereich 01 and AbrechnungsCode 16, SonderTarif 23 gives six
            // characters and is refused; 234 gives the seven the message asks for.
            VertragSpeichern("23");
            Assert.Contains(_dialoge.Texte, t => t.Contains("Länge von 7 Zeichen"));
            VertragSpeichern("234");
            // A second contract for the same insurer is refused, so only the one with 234 is
            // stored.
            VertragSpeichern("235");
            Assert.Contains(_dialoge.Texte, t => t.Contains("bereits ein Vertrag"));

            using (var con = new Mini302Context(false))
            {
                // The concatenation 01 + 234 + 16 equals 0123416 only if exactly one contract
                // exists.
                Assert.Equal("0123416", string.Concat(con.KassenVertraege.Select(v => v.TarifBereich + v.SonderTarif + v.AbrechnungsCode)));
                var mandant = con.Mandanten.Find(GespeicherteEinstellungen.HauptMandantId);
                var rechnung = new Kopf { MandantId = mandant.MandantId };
                var kasse = con.Kostentraeger.First(k => k.IkNummer == AbrechnungsFixture.IkKasse);
                // GetStandardLeGruppe must take the contract's code 16 and join TarifBereich and
                // SonderTarif into TarifKennzeichen 01234.
                var gruppe = PelnelixWorker.GetStandardLeGruppe(con, rechnung, kasse, mandant);
                Assert.Equal("16", gruppe.AbrechnungsCode);
                Assert.Equal("01234", gruppe.TarifKennzeichen);
                // ohne Vertrag gilt der Abrechnungscode des Mandanten
                Assert.Equal("15", PelnelixWorker.GetStandardLeGruppe(con, rechnung, con.Kostentraeger.First(k => k.IkNummer == AbrechnungsFixture.IkDaMit), mandant).AbrechnungsCode);
            }
        }

        [Fact]
        public void HilfsmittelnummerDesKassenpreisesGehtInDiePositionNichtInDenArtikel()
        {
            // The article and its position both carry 1702010001, while the insurer price
            // prescribes 1702010002.
            var artikel = new Artikel();
            artikel.Artikeldaten.HilfsmittelNummer = "1702010001";
            artikel.KassenPreise.Add(new KassenPreis { IkNummer = AbrechnungsFixture.IkKasse, PreisVorgabeBrutto = 42.5m, HimiNummerVorgabe = "1702010002" });
            var rezept = new Kopf();
            KopfWorker.InitializeRezept(rezept, 1, 0);
            rezept.Rezept.IkKasse = AbrechnungsFixture.IkKasse;
            var pos = new Position { ArtikelId = 1, Artikel = artikel, Menge = 1, KassenBetragBrutto = 42.5m };
            pos.Artikeldaten.HilfsmittelNummer = "1702010001";
            rezept.Positionen.Add(pos);
            _dialoge.Antwort = DialogResult.Yes;   // "Hilfsmittelnummer aus dem Vertrag in die Position übernehmen?"

            KopfWorker.RezeptCheckArtikelPreis(rezept);

            // The check must offer the prescribed number in a message, write it into the position
            // only and leave the article's own data unchanged.
            Assert.Contains(_dialoge.Texte, t => t.Contains("Hilfsmittelnummer 1702010002"));
            Assert.Equal("1702010002", pos.Artikeldaten.HilfsmittelNummer);
            Assert.Equal("1702010001", artikel.Artikeldaten.HilfsmittelNummer);
        }

        [Fact]
        public void NachDerWahlDerKasseGehenDieTastenAnDenDialog()
        {
            using (var dlg = new KassenPreisEditDlg(new Mini302Context(false), new KassenPreis()))
            {
                // Show makes the dialog visible, so focus can move into the popup and back.
                dlg.Show();
                var kasse = (SearchLookUpEdit)Maske.Mitglied(dlg, "dfSelectKt");
                // Klick in das Feld Kasse: die Liste öffnet sich mit ihrem Suchfeld, Enter übernimmt die gesuchte Kasse
                Maske.Aufruf(kasse, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                // The popup's search field now has the focus; its text and Enter select the
                // insurer by IK.
                var suche = Fokus();
                suche.Text = AbrechnungsFixture.IkKasse.ToString();
                Maske.Aufruf(suche, "OnKeyDown", new KeyEventArgs(Keys.Enter));
                // EditValue must be the IK number itself.
                Assert.Equal(AbrechnungsFixture.IkKasse, kasse.EditValue);
                // Monos Nachrichtenschleife gibt die Tasten dem Steuerelement mit dem Fokus, solange keine Liste sie an sich zieht
                Assert.Null(typeof(Application).GetProperty("KeyboardCapture", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null));
                // After the popup closes, the focus must be back on the lookup field itself.
                Assert.Same(kasse, Fokus());
            }
        }

        [Fact]
        public void KassenPreisAmArtikelGiltImRezeptDerKasse()
        {
            new DatabaseConversionWorker().CreateAndConvertMwst();   // wie beim Programmstart
            using (var leer = new KassenPreisEditDlg(new Mini302Context(false), new KassenPreis { Legs = "123" }))
            {
                // pbOk_Click is called directly; with Legs but no price the dialog must not close
                // with OK and must ask for at least one price.
                Maske.Aufruf(leer, "pbOk_Click", leer, EventArgs.Empty);
                Assert.NotEqual(DialogResult.OK, leer.DialogResult);
                Assert.Contains(_dialoge.Texte, t => t.Contains("mindestens einen Preis"));
            }

            // Formular completes the price dialog that KassenPreisNeu opens, with insurer, 42.5
            // gross and Legs, then OK; it has to be set before KassenPreisNeu is called.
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
                // KassenPreisNeu opens the price dialog, which the Formular callback completes,
                // before SaveClose stores article and price together.
                Maske.Aufruf(form, "KassenPreisNeu");
                Maske.Klick(form, "SaveClose");
            }

            using (var con = new Mini302Context(false))
            {
                var artikel = con.Artikel.Include("KassenPreise").Single(a => a.Artikeldaten.ExtArtikelNo == "KP-1");
                // The stored price must belong to the current Mandant.
                Assert.Equal(GlobaleEinstellungen.CurrentMandantId, artikel.KassenPreise.Single().MandantId);
                // bei einer anderen Kasse gilt die Vorgabe nicht
                Assert.Null(KopfWorker.GetKassenpreis(artikel, AbrechnungsFixture.IkDaMit));
            }

            // im Rezept der Kasse: "Artikel" in der Leiste, den Artikel in der Auswahl mit OK übernehmen
            var rezept = new Kopf();
            KopfWorker.InitializeRezept(rezept, 1, 0);
            rezept.Rezept.IkKasse = AbrechnungsFixture.IkKasse;
            // Formular is replaced for the article selection dialog: it moves the list to KP-1 and
            // clicks OK.
            _dialoge.Formular = dlg =>
            {
                var liste = (BindingSource)Maske.Mitglied(dlg, "bsArtikel");
                liste.Position = liste.List.Cast<Artikel>().ToList().FindIndex(a => a.Artikeldaten.ExtArtikelNo == "KP-1");
                ((SimpleButton)Maske.Mitglied(dlg, "pbOk")).PerformClick();
            };
            var vorher = ProductOptions.ProductType;
            // ProductType is static, so the old value is kept and put back in finally.
            ProductOptions.ProductType = ProductType.Vollversion;   // mit Artikelstamm
            try
            {
                using (var fenster = new Form { Width = 800, Height = 900 })
                {
                    // The edit form is parented into an 800 by 900 window and its first activation
                    // is run by hand.
                    var form = new RezeptEditForm(0, rezept, 110) { Parent = fenster };
                    fenster.Show();
                    form.OnFirstActivatePanel();
                    Maske.Klick(form, "ARTIKEL");

                    // die Position zeigt, was der Artikel und der Kassenpreis vorgeben, vor dem Speichern
                    Control pos = form.Controls.Find("cmbLegs", true).First().Parent;
                    while (!(pos is RezeptPosEdit)) pos = pos.Parent;
                    // From the Legs box the parents are walked up to the RezeptPosEdit of the
                    // position, whose fields must show the article's number and name and the
                    // price's Legs before saving.
                    Assert.Equal("1702010001", pos.Controls.Find("himiNummerDropDown1", true).Single().Text);
                    Assert.Equal("Kompressionsstrumpf", pos.Controls.Find("textEdit2", true).Single().Text);
                    Assert.Equal("1601234", pos.Controls.Find("cmbLegs", true).Single().Text);
                }
            }
            finally
            {
                ProductOptions.ProductType = vorher;
            }
            // The position's unit gross price must be the insurer price 42.5.
            Assert.Equal(42.5m, rezept.Positionen[0].EinzelPreisBrutto);
        }
    }
}
