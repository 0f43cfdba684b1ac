/*
 * Drives the Kostenträger tab form against the AbrechnungsFixture data. Each dialog the form opens
 * is caught by the Meldungen callback, which records the dialog title and the IK numbers of its
 * bound list, then closes the dialog. The test opens the DaMit row and then the Kasse row, and
 * compares the two records with the expected entries.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Mini302.Tests.Abrechnung;
using Mini302.Tests.Stammdaten;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.UI_SelectForms;
using Xunit;

namespace Mini302.Tests.Abrechnung2
{
    // Job 32: Kostenträger-Reiter, Doppelklick zeigt Datenannahmestelle bzw. Annahmestellen der Kasse
    [Collection("Datenbank")]
    public class KostentraegerAnzeigeTests : IClassFixture<AbrechnungsFixture>
    {
        [Fact]
        public void DoppelklickZeigtAngeschlosseneKassenBzwAnnahmestelle()
        {
            var gezeigt = new List<string>();
            using (var dialoge = new Meldungen { Formular = f =>
                   {
                       // Address dialogs of type ChooseKtAdresseDlg bind their list to bsKtAdr;
                       // other dialogs bind it to bsKt.
                       var liste = (BindingSource)Maske.Mitglied(f, f.GetType().Name == "ChooseKtAdresseDlg" ? "bsKtAdr" : "bsKt");
                       // Only the last line of a multi-line Funktion follows the IK, after a
                       // space. A null Funktion leaves just the IK, as in the first expected
                       // entry.
                       gezeigt.Add(f.Text + ": " + string.Join(",", liste.List.Cast<Kostentraeger>().Select(k => k.IkNummer + (k.Funktion == null ? "" : " " + k.Funktion.Split('\n').Last()))));
                       f.Close();
                   } })
            using (var tab = new KostenTraegerSelectForm())
            {
                tab.CreateControl();
                tab.Pop();
                var bs = (BindingSource)Maske.Mitglied(tab, "bsKt");
                Assert.Equal(3, bs.Count);
                foreach (var ik in new[] { AbrechnungsFixture.IkDaMit, AbrechnungsFixture.IkKasse })
                {
                    bs.Position = bs.List.Cast<Kostentraeger>().ToList().FindIndex(k => k.IkNummer == ik);
                    Maske.Aufruf(tab, "OpenCurrentRecord");
                }
            }
            Assert.Equal(new[] { "Datenannahmestelle anzeigen: " + AbrechnungsFixture.IkKasse,
                "Kostenträgeradresse anzeigen: 108310400 Urbelege,109905003 (Verarbeitung),109905099 (Clearing/Weiterleitung)" }, gezeigt);
        }
    }
}
