/*
 * Tests the settings masks by showing them in a real window, filling their private editor fields
 * through reflection and pressing their toolbar buttons through the non-public
 * PanelToolStripClicked handler, as a user's click would. Results are read back from
 * GespeicherteEinstellungen, the update frequency, the Mandant row, the ExtNoWorker number store,
 * the Textbausteine table and the user-dependent ini. The Feld and Rufe helpers come from
 * SystemFixture, whose database and settings are shared by every test of the class. The
 * "Datenbank" collection keeps xUnit from running these tests in parallel with other tests that
 * use the same database.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using EgekoStandIn;
using Mini302.Tests.Stammdaten;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Einstellungen;
using Pin.Mini302.Datenbank.Enums;
using Pin.Mini302.Datenbank.Worker;
using Pin.Mini302.Einstellungen;
using Pin.Mini302.UI_Forms;
using Pin.Mini302.UI_Setup;
using Pin.Mini302.Worker;
using Pin.Tools;
using Xunit;
using static Mini302.Tests.Systemfunktionen.SystemFixture;

namespace Mini302.Tests.Systemfunktionen
{
    /// <summary>
    /// Einstellungen (Abschnitt J): die Masken unter xvfb, ihr Speichern-Knopf über PanelToolStripClicked
    /// </summary>
    [Collection("Datenbank")]
    public class EinstellungenTests : IClassFixture<SystemFixture>
    {
        /// <summary>
        /// Reads the non-public PanelToolStrip property and looks up the toolbar item by its Name,
        /// so the string must match the item's key exactly. The item is then wrapped in click event
        /// args and handed to the handler.
        /// </summary>
        private static void Klick(PinPanelChildV2 maske, string knopf)
        {
            var tool = (ToolStrip)typeof(PinPanelChildV2).GetProperty("PanelToolStrip", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(maske);
            Rufe(maske, "PanelToolStripClicked", new ToolStripItemClickedEventArgs(tool.Items[knopf]));
        }

        /// <summary>
        /// The mask is docked into the window and the window is shown. DoEvents then processes the
        /// pending window messages before any field is set. The same mask is returned, so a caller
        /// can create, show and keep it in one expression.
        /// </summary>
        private static T Zeige<T>(Form fenster, T maske) where T : Control
        {
            maske.Dock = DockStyle.Fill;
            fenster.Controls.Add(maske);
            fenster.Show();
            Application.DoEvents();
            return maske;
        }

        [Fact]
        public void ProgrammEinstellungenSpeichernEinstellungenUndMandant()
        {
            using (var fenster = new Form())
            {
                var maske = Zeige(fenster, new ProgrammEinstellungenEdit(130));
                var ort = Feld<TextEdit>(maske, "dfOrt");
                // Focus is set before the value, as when a user types into the field.
                ort.Focus();
                ort.EditValue = "Musterstadt";
                Feld<SpinEdit>(maske, "dfAnzKopieKv").Value = 3;
                Feld<CheckEdit>(maske, "cbLockArtikel").Checked = true;
                Feld<ComboBoxEdit>(maske, "cmbKtFreq").EditValue = "Monat";

                // Save is clicked while the window still exists; every assertion after the using
                // block reads only persisted values.
                Klick(maske, "Save");
            }
            Assert.Equal(3, GespeicherteEinstellungen.AnzahlKopienKv);
            Assert.True(GespeicherteEinstellungen.LockArtikelStamm);
            Assert.Equal(UpdateWorker.Frequenz.Monat, UpdateWorker.GetFrequenz(UpdateWorker.Bereich.Kostentraeger));
            // A new context reads the Mandant row from the database, so the check sees what Save
            // stored rather than an object held by the mask.
            using (var con = new Mini302Context(false))
                Assert.Equal("Musterstadt", con.Mandanten.Find(GlobaleEinstellungen.CurrentMandantId).Ort);
        }

        [Fact]
        public void EkvZugangGespeichertUndVerbindungGeprueft()
        {
            // The server object supplies the address typed into the Uri field and is disposed only
            // after the window.
            using (var egeko = new EgekoServer(0, "sani", "geheim"))
            using (var fenster = new Form())
            {
                var maske = Zeige(fenster, new EkvZugangEdit(190));
                Feld<TextEdit>(maske, "dfEgekoUsr").EditValue = "sani";
                Feld<TextEdit>(maske, "dfEgekoPass").EditValue = "geheim";
                Feld<TextEdit>(maske, "dfEgekoUri").EditValue = egeko.Adresse.ToString();
                // After the single "Synonym00" click, the three fields are expected in
                // GespeicherteEinstellungen right away.
                Klick(maske, "Synonym00");

                Assert.Equal("sani", GespeicherteEinstellungen.EgekoUser);
                Assert.Equal("geheim", GespeicherteEinstellungen.EgekoPwd);
                Assert.Equal(egeko.Adresse.ToString(), GespeicherteEinstellungen.EgekoXmlServiceUri);
                // "Verbindung testen": die Test-Zugangsdaten werden abgewiesen, der Service ist also erreichbar
                Assert.True(EkvWorker.TestConnect());
            }
        }

        [Fact]
        public void NummernkreiseJeMandantKundenWahlweiseGemeinsam()
        {
            // Three stored numbers: Rechnung 4711 for the current Mandant, and type 1 under
            // "PERSON", 815 for Mandant 0 and 916 for the current Mandant.
            int mandant = GlobaleEinstellungen.CurrentMandantId;
            ExtNoWorker.SetCurrentExtNo(mandant, "KOPF", (int)KopfTyp.Rechnung, 4711);
            ExtNoWorker.SetCurrentExtNo(0, "PERSON", 1, 815);
            ExtNoWorker.SetCurrentExtNo(mandant, "PERSON", 1, 916);

            // The setting is changed before each new VorgangsNummernEdit is built, because each
            // mask shows the value that matches the setting at its construction.
            GespeicherteEinstellungen.KundenMandantAbhaengig = false;
            using (var maske = new VorgangsNummernEdit())
            {
                var felder = Feld<System.Collections.Generic.Dictionary<int, ButtonEdit>>(maske, "_eingabeFelder");
                Assert.Equal("4711", felder[(int)KopfTyp.Rechnung].EditValue.ToString());
                Assert.Equal("815", felder[-1].EditValue.ToString());
            }
            GespeicherteEinstellungen.KundenMandantAbhaengig = true;
            using (var maske = new VorgangsNummernEdit())
                Assert.Equal("916", Feld<System.Collections.Generic.Dictionary<int, ButtonEdit>>(maske, "_eingabeFelder")[-1].EditValue.ToString());
        }

        [Fact]
        public void NummernkreisMitBuchstabenIstNichtNumerisch()
        {
            int mandant = GlobaleEinstellungen.CurrentMandantId;
            // A purely numeric start value that must still be stored unchanged at the end of the
            // test.
            ExtNoWorker.SetCurrentExtNo(mandant, "KOPF", (int)KopfTyp.Rezept, 40000000);
            // Meldungen records every dialog text and answers each dialog with Yes, so the test
            // never blocks on a message box.
            using (var dialoge = new Meldungen(DialogResult.Yes))
            using (var fenster = new Form())
            {
                var maske = Zeige(fenster, new VorgangsNummernEdit());
                var rezept = Feld<System.Collections.Generic.Dictionary<int, ButtonEdit>>(maske, "_eingabeFelder")[(int)KopfTyp.Rezept];
                rezept.Text = "4000x";                          // getippt
                ((Button)rezept.Controls[0]).PerformClick();    // Pfeil neben dem Feld
                Assert.Contains(dialoge.Texte, t => t.Contains("Der eingebene Wert muss numerisch sein."));
            }
            // "4000x" is rejected, so the stored Rezept number stays 40000000.
            Assert.Equal(40000000, ExtNoWorker.GetCurrentExtNo(mandant, "KOPF", (int)KopfTyp.Rezept, 0));
        }

        [Fact]
        public void TextbausteinErhaeltTitelLeererWirdGeloescht()
        {
            using (var fenster = new Form())
            {
                var maske = Zeige(fenster, new TextbausteinEditForm(170));
                // Runs the first-activation step by hand before any rows are added to bsTextbau.
                maske.OnFirstActivatePanel();
                var view = Feld<GridView>(maske, "gvText");
                var liste = (BindingSource)Feld<BindingSource>(maske, "bsTextbau");
                // Two new blank entries are added, but only the first gets a text; the second
                // stays empty.
                liste.Add(new Textbaustein());
                liste.Add(new Textbaustein());
                // Eingabe in der Zelle der Tabelle (der DataGridView des GridControl-Ersatzes)
                var tabelle = (DataGridView)view.GridControl.GetType().GetProperty("Tabelle", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view.GridControl);
                // The cell is addressed by the grid column's Name, falling back to "Text" when the
                // name is null.
                tabelle.Rows[0].Cells[view.Columns["Text"].Name ?? "Text"].Value = "Bitte das Rezept im Original mitbringen";

                Klick(maske, "Save");
            }
            using (var con = new Mini302Context(false))
            {
                // Only rows without a DlDat count as active. Assert.Single therefore expects the
                // empty entry not to be active, and no other active entry to exist in the table.
                var aktiv = con.Textbausteine.Where(t => t.DlDat == null).ToList();
                // The title is the leading part of the text, "Bitte das Rezept im", which stops
                // before "Original mitbringen".
                Assert.Equal("Bitte das Rezept im", Assert.Single(aktiv).Titel);
            }
        }

        [Fact]
        public void DarstellungWirdJeBenutzerGespeichert()
        {
            // Calls the non-public menu handler with an item whose Tag carries the skin name, as
            // if that menu entry had been clicked.
            using (var fenster = new PinMainWindow())
                Rufe(fenster, "SystemMenue_Look_Skin_Click", new ToolStripMenuItem { Tag = "Blue" }, EventArgs.Empty);
            // The skin is stored in the user-dependent ini under section "Einstellungen", key
            // "Skin". "Standard" is returned only if nothing was written.
            Assert.Equal("Blue", TordaLia.Ini.GetIniValue(IniType.UserDependent, "Einstellungen", "Skin", "Standard"));
        }
    }
}
