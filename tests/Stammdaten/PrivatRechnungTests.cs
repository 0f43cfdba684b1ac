/*
 * Creates private invoices from orders through the invoice dialog and the edit screen and checks
 * the stored invoice, the dialog messages and the printed PDF; one test stores the invoice text
 * blocks and reads them back from the database. KundeMitAuftrag writes a customer with one order
 * position straight to the database, the dialog's "all" and "create" buttons are pressed in that
 * order, and Rechnung loads the resulting invoice. Each test creates its own customer, so the
 * lookup by person id sees only that test's invoice.
 */
using System;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Enums;
using Pin.Mini302.Datenbank.Worker;
using Pin.Mini302.Einstellungen;
using Pin.Mini302.UI_Dialogs;
using Pin.Mini302.UI_Forms;
using Pin.Tools;
using Pin.Tools.Database.EF;
using Xunit;

namespace Mini302.Tests.Stammdaten
{
    // Jobs 45–47 und 57: Privatrechnungen aus Aufträgen erstellen, bearbeiten, drucken; Textbausteine der Privatrechnungen
    [Collection("Datenbank")]
    public class PrivatRechnungTests : MitDatenbank
    {
        public PrivatRechnungTests()
        {
            GespeicherteEinstellungen.DruckVorschau = false;   // "Sofort drucken": ohne Drucker ein PDF im Temp-Ordner
        }

        /// <summary>
        /// Returns the id of the person created with the order, not the order's KopfId.
        /// </summary>
        private static int KundeMitAuftrag(string nachname, decimal preis)
        {
            using (var con = new Mini302Context(false))
            {
                var auftrag = new Kopf();
                KopfWorker.InitializeAuftrag(auftrag);
                auftrag.Person.Vorname = "Paul";
                auftrag.Person.Nachname = nachname;
                auftrag.Person.Automatisch = false;
                auftrag.Person.Hausadresse.Strasse = "Gasse 3";
                auftrag.Person.Hausadresse.Plz = "54321";
                auftrag.Person.Hausadresse.Ort = "Dorf";
                auftrag.Person.Hausadresse.Anschrift = "Paul " + nachname;
                // AddPosition appends a position with the standard VAT setting, which the next
                // lines fill.
                var pos = KopfWorker.AddPosition(auftrag, GespeicherteEinstellungen.MwstStandardId);
                pos.Artikeldaten.Bezeichnung = "Rollator";
                pos.Menge = 1;
                pos.EinzelPreisBrutto = preis;
                con.Koepfe.Add(auftrag);
                KopfWorker.PrepareForSave(con, auftrag);
                con.SaveChanges();
                return auftrag.PersonId.Value;
            }
        }

        private static Kopf Rechnung(int kundeId)
        {
            // Single fails unless the customer has exactly one invoice without deletion date;
            // positions are included because the context is disposed before the caller reads them.
            using (var con = new Mini302Context(false))
                return con.Koepfe.Include(k => k.Positionen).Single(k => k.PersonId == kundeId && k.Typ == (int)KopfTyp.Rechnung && k.DlDat == null);
        }

        [Fact]
        public void TextbausteineWerdenAlsEinstellungGespeichert()
        {
            // The form is not opened with Maske.Oeffnen; Klick alone refreshes the bindings and
            // raises Save.
            using (var form = new RechnungTextbausteinEditForm(420))
            {
                ((Control)Maske.Mitglied(form, "dfTb1")).Text = "Zahlbar innerhalb 14 Tagen.";
                ((Control)Maske.Mitglied(form, "dfTb4")).Text = "Vielen Dank!";
                Maske.Klick(form, "Save");
            }
            string cs;
            using (var con = new Mini302Context(false))
                cs = con.Database.Connection.ConnectionString;
            // Keys Tb1 and Tb4 under Global/Rechnung must hold exactly the texts typed into dfTb1
            // and dfTb4.
            var ini = new PinIniEf(cs);                                      // aus der Datenbank gelesen, nicht aus dem Zwischenspeicher
            Assert.Equal("Zahlbar innerhalb 14 Tagen.", ini.GetIniValue(IniType.Global, "Rechnung", "Tb1", ""));
            Assert.Equal("Vielen Dank!", ini.GetIniValue(IniType.Global, "Rechnung", "Tb4", ""));
        }

        [Fact]
        public void DialogErstelltRechnungMitTextbausteinUndDrucktSie()
        {
            // The stored text block 1 must end up in the new invoice's Textbaustein1.
            GespeicherteEinstellungen.RechnungsTb1 = "Zahlbar sofort.";
            // With immediate printing on, creating the invoice must produce exactly one PDF,
            // checked below.
            GespeicherteEinstellungen.PrivatRechnungSofortDrucken = true;
            int kundeId = KundeMitAuftrag("Privatmann", 149.90m);
            // A second customer with a 10.00 order, which must not appear on the first customer's
            // invoice.
            KundeMitAuftrag("Anderer", 10m);
            var seit = DateTime.Now.AddSeconds(-1);
            using (var dlg = new PrivatRechnungErstellenDlg(kundeId))
            {
                // Calls the buttons' protected OnClick, which raises their Click handlers: first
                // select all positions, then create.
                Maske.Aufruf(Maske.Mitglied(dlg, "pbAlle"), "OnClick", EventArgs.Empty);
                Maske.Aufruf(Maske.Mitglied(dlg, "pbErstellen"), "OnClick", EventArgs.Empty);
            }
            var rechnung = Rechnung(kundeId);
            Assert.Equal((int)KopfSubTyp.PrivatRechnung, rechnung.SubTyp);
            Assert.Equal("Zahlbar sofort.", rechnung.Textbaustein1);
            // Only positions without deletion date count: 1 × 149.90 = 149.90, so the other
            // customer's 10.00 must not be added.
            Assert.Equal(149.90m, rechnung.Positionen.Where(p => p.DlDat == null).Sum(p => p.Menge * p.EinzelPreisBrutto));
            // The confirmation message was answered by Dialoge, which kept its text; it must name
            // the count and the new invoice number.
            Assert.Contains(Dialoge.Texte, t => t.Contains("Es wurden 1 Privatrechnungen erstellt: " + rechnung.ExtKopfNo));
            var pdf = Assert.Single(Druck.PdfTexte(seit));                 // PrivatRechnungSofortDrucken
            Assert.Contains("Rollator", pdf);
            Assert.Contains("Privatmann", pdf);

            using (var con = new Mini302Context(false))                    // abgerechnet: nicht noch einmal abrechenbar
                Assert.Empty(Pin.Mini302.Datenbank.Views.PrivatPositionView.GetAbrechenbarenPositionenKundeZeitraum(con, kundeId, null, null, false).ToList());
        }

        [Fact]
        public void Job44_Job45_RechnungAnDenImAuftragEingegebenenKundenNenntIhnAlsEmpfaenger()
        {
            // Off, so no PDF is written for this invoice.
            GespeicherteEinstellungen.PrivatRechnungSofortDrucken = false;
            int kundeId;
            using (var form = Maske.Oeffnen(new AuftragEditForm(0, 0, 140)))
            {
                // The screen's private order object is filled directly; Klick refreshes the
                // bindings before SaveClose.
                var auftrag = (Kopf)Maske.Mitglied(form, "_auftrag");
                auftrag.Person.Vorname = "Grete";
                auftrag.Person.Nachname = "Eingetippt";
                auftrag.Person.Hausadresse.Ort = "Dorf";
                // A new order screen already holds one active position.
                auftrag.AktivePositionen[0].Artikeldaten.Bezeichnung = "Rollator";
                auftrag.AktivePositionen[0].Menge = 1;
                auftrag.AktivePositionen[0].EinzelPreisBrutto = 99m;
                Maske.Klick(form, "SaveClose");
                // Saving creates the person typed into the order and sets PersonId; .Value throws
                // if it is still empty.
                kundeId = auftrag.PersonId.Value;
            }
            using (var dlg = new PrivatRechnungErstellenDlg(kundeId))
            {
                Maske.Aufruf(Maske.Mitglied(dlg, "pbAlle"), "OnClick", EventArgs.Empty);
                Maske.Aufruf(Maske.Mitglied(dlg, "pbErstellen"), "OnClick", EventArgs.Empty);
            }
            // The postal address must begin with the typed first and last name.
            Assert.StartsWith("Grete Eingetippt", Rechnung(kundeId).AdrPostAnschrift);
        }

        [Fact]
        public void RechnungBearbeitenUndUeberDenDruckknopfDrucken()
        {
            // Off, so the only PDF after seit comes from the print button.
            GespeicherteEinstellungen.PrivatRechnungSofortDrucken = false;
            int kundeId = KundeMitAuftrag("Bearbeitet", 80m);
            using (var dlg = new PrivatRechnungErstellenDlg(kundeId))
            {
                Maske.Aufruf(Maske.Mitglied(dlg, "pbAlle"), "OnClick", EventArgs.Empty);
                Maske.Aufruf(Maske.Mitglied(dlg, "pbErstellen"), "OnClick", EventArgs.Empty);
            }
            int id = Rechnung(kundeId).KopfId;

            // Taken after the invoice is created, so only the print from the edit screen counts.
            var seit = DateTime.Now.AddSeconds(-1);
            using (var form = Maske.Oeffnen(new PrivatRechnungEditForm(id, 230)))
            {
                // The grid control holds a DataGridView in its member Tabelle.
                var tabelle = (DataGridView)Maske.Mitglied(Maske.Mitglied(form, "gridControl1"), "Tabelle");
                Assert.Equal("Rollator", tabelle.Rows[0].Cells[0].FormattedValue);      // Spalte "Artikel"
                Assert.Equal(kundeId.ToString(), ((Control)Maske.Mitglied(form, "dfSelectKunde")).Text);   // Kundenfeld: gezeigt, obwohl seine Liste nach dem Wert geladen wird (ohne DisplayMember die Nummer)
                ((Kopf)Maske.Mitglied(form, "_rechnung")).Textbaustein2 = "Geändert";
                // PRINT is a drop-down; the first item of the sub-menu under its first entry is
                // clicked.
                var druck = (ToolStripDropDownItem)((ToolStrip)Maske.Mitglied(form, "PanelToolStrip")).Items["PRINT"];
                var formular = ((ToolStripMenuItem)druck.DropDownItems[0]).DropDownItems[0];
                // Printed before SaveClose, yet the PDF must already contain the changed text
                // block.
                formular.PerformClick();
                Maske.Klick(form, "SaveClose");
            }
            // SaveClose has stored the change in the database.
            Assert.Equal("Geändert", Rechnung(kundeId).Textbaustein2);
            var pdf = Assert.Single(Druck.PdfTexte(seit));
            Assert.Contains("Bearbeitet", pdf);
            // 1 × 80 formatted with "n2" in the current culture, e.g. 80,00.
            Assert.Contains(80m.ToString("n2"), pdf);
            Assert.Contains("Geändert", pdf);
        }
    }
}
