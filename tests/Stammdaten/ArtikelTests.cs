/*
 * Checks the VAT rates, article groups and articles: the masks are opened, rows are added through
 * their binding sources, the save button is clicked and the stored data is read back in a fresh
 * context. The constructor runs the VAT setup from program start before each test, since xUnit
 * builds a new instance for every test.
 */
using System.Linq;
using System.Windows.Forms;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Einstellungen;
using Pin.Mini302.UI_Forms;
using Pin.Mini302.Worker;
using Xunit;

namespace Mini302.Tests.Stammdaten
{
    // Jobs 49–51: Artikel, Artikelgruppen, MwSt-Sätze
    [Collection("Datenbank")]
    public class ArtikelTests : MitDatenbank
    {
        public ArtikelTests()
        {
            // Creates the default rates the tests expect, 19 as the standard rate and 7.
            new DatabaseConversionWorker().CreateAndConvertMwst();   // wie beim Programmstart
        }

        [Fact]
        public void MwstSaetzeBeimStartAngelegtUndInDerMaskeErgaenzt()
        {
            using (var form = Maske.Oeffnen(new MwstEditForm(490)))
            {
                var liste = (BindingSource)Maske.Mitglied(form, "bsMwst");
                var neu = (MwstSatz)liste.AddNew();
                neu.Name = "Sondersatz";
                neu.MwstProzent = 10.7m;
                // A second blank row; the last assertion shows that no unnamed active rate is
                // stored.
                liste.AddNew();                          // leere Zeile: wird nicht gespeichert
                Maske.Klick(form, "Speichern");
            }
            using (var con = new Mini302Context(false))
            {
                // Only rows without DlDat count as active.
                var saetze = con.MwstSaetze.Where(m => m.DlDat == null).ToList();
                // The 19 percent rate must be the one whose id the settings hold as standard.
                Assert.Contains(saetze, m => m.MwstProzent == 19 && m.MwstSatzId == GespeicherteEinstellungen.MwstStandardId);
                Assert.Contains(saetze, m => m.MwstProzent == 7);
                Assert.Contains(saetze, m => m.Name == "Sondersatz" && m.MwstProzent == 10.7m);
                Assert.DoesNotContain(saetze, m => string.IsNullOrEmpty(m.Name));
            }
        }

        [Fact]
        public void ArtikelgruppenUndArtikelWerdenGespeichert()
        {
            using (var form = Maske.Oeffnen(new ArtikelGruppeEditForm(300)))
            {
                var liste = (BindingSource)Maske.Mitglied(form, "bsArtikelGruppe");
                ((ArtikelGruppe)liste.AddNew()).Name = "Bandagen";
                // A blank row, so the count below of exactly one active group shows that it was
                // dropped.
                liste.AddNew();
                Maske.Klick(form, "OK");
            }
            int gruppeId;
            using (var con = new Mini302Context(false))
            {
                gruppeId = con.ArtikelGruppen.Single(g => g.Name == "Bandagen" && g.DlDat == null).ArtikelGruppeId;
                Assert.Equal(1, con.ArtikelGruppen.Count(g => g.DlDat == null));
            }

            using (var form = Maske.Oeffnen(new ArtikelEditForm(0, 250)))
            {
                // The mask edits the object held in its private field, so changes made here are
                // what SaveClose saves.
                var artikel = (Artikel)Maske.Mitglied(form, "_artikel");
                artikel.Artikeldaten.ExtArtikelNo = "A-100";
                artikel.Artikeldaten.Bezeichnung = "Kniebandage";
                artikel.ArtikelGruppeId = gruppeId;
                Maske.Klick(form, "SaveClose");
            }
            using (var con = new Mini302Context(false))
            {
                var a = con.Artikel.Single(x => x.Artikeldaten.ExtArtikelNo == "A-100");
                Assert.Equal("Kniebandage", a.Artikeldaten.Bezeichnung);
                // No VAT rate is set on the article, so the stored rate and percentage must come
                // from the standard rate.
                Assert.Equal(GespeicherteEinstellungen.MwstStandardId, a.MwstSatzId);
                Assert.Equal(19, a.Artikeldaten.StandardMwstProzent);
                Assert.Equal(gruppeId, a.ArtikelGruppeId);
            }
        }
    }
}
