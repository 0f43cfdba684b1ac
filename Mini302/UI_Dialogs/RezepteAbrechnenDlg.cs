/*
 * Builds a grid of unbilled recipes, runs the billing check on them and pre-marks each recipe that
 * passed. The user can change the marks, reload and recheck, or open a recipe by double-click.
 * Abrechnen drops marked recipes that failed the check, asks for confirmation and has
 * AbrechnungsWorker turn the rest into invoices. Each invoice is saved and then, depending on
 * saved settings, sent through Versenden and printed. Every reload replaces _rezepte and resets
 * all marks to the check result.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Pin.Mini302.Connect.Licensing;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Enums;
using Pin.Mini302.Datenbank.Views;
using Pin.Mini302.Einstellungen;
using Pin.Mini302.Helper;
using Pin.Mini302.Menue;
using Pin.Mini302.Resources;
using Pin.Mini302.UI_Elements;
using Pin.Mini302.Worker;
using Pin.Pelnelix.Edifact.Utilities;

namespace Pin.Mini302.UI_Dialogs
{
    /// <summary>
    /// Listet die noch nicht abgerechneten Rezepte mit dem Ergebnis der Abrechnungsprüfung und rechnet die markierten ab:
    /// je Kasse eine Rechnung, auf Wunsch sofort elektronisch versendet und gedruckt.
    /// </summary>
    public partial class RezepteAbrechnenDlg : XtraForm
    {
        private TopTitleBarMini302 _topTitelBarMini302;
        /// <summary>
        /// Rebuilt on each LoadData call; bsRezepte binds the grid to this list.
        /// </summary>
        private BindingList<RezeptView> _rezepte;

        public RezepteAbrechnenDlg()
        {
            InitializeComponent();
            _topTitelBarMini302 = new TopTitleBarMini302 { Parent = this, Text = @"Rezepte abrechnen" };
            Text = _topTitelBarMini302.Text;
            Icon = Icon.FromHandle(new Bitmap(Icons.money_euro).GetHicon());
            CancelButton = pbClose;

            pbAlle.Click += (sender, args) => Markieren(true);
            pbKeine.Click += (sender, args) => Markieren(false);
            pbPruefen.Click += (sender, args) => LoadData();
            pbAbrechnen.Click += (sender, args) => Abrechnen();
            pbClose.Click += (sender, args) => Close();
            gvRezepte.DoubleClick += (sender, args) => RezeptOeffnen();
            LoadData();
        }

        private void LoadData()
        {
            using (var con = new Mini302Context(false))
            {
                // The context is only read here, so Entity Framework change detection is switched
                // off.
                con.Configuration.AutoDetectChangesEnabled = false;
                _rezepte = new BindingList<RezeptView>(RezeptView.GetNichtAbgerechneteRezepte(con).OrderBy(r => r.RezeptNr).ToList());
            }
            // This must run before the next line, which copies KannAbgerechnetWerden into the
            // marks. Any manual marks are lost on every reload.
            AbrechnungsWorker.CheckAbrechenbarkeit(_rezepte);
            foreach (var r in _rezepte) r.JetztAbrechnen = r.KannAbgerechnetWerden;
            bsRezepte.DataSource = _rezepte;
        }

        private void Markieren(bool alle)
        {
            // Commits an open checkbox edit before the loop overwrites the flags.
            gvRezepte.PostEditor();
            // "Keine" clears every mark; "Alle" marks only the recipes that passed the check.
            foreach (var r in _rezepte) r.JetztAbrechnen = alle && r.KannAbgerechnetWerden;
            // Refreshes the grid so the changed flags are shown.
            bsRezepte.ResetBindings(false);
        }

        private void RezeptOeffnen()
        {
            if (!(bsRezepte.Current is RezeptView r)) return;
            // LoadData runs once CreateWindow returns and rebuilds the list and marks.
            WindowCreator.CreateWindow((int)M302Menue.Rezept_Edit, r.KopfId, this);
            LoadData();
        }

        private void Abrechnen()
        {
            // Both calls commit the last checkbox click in the grid so it counts in the selection
            // below.
            gvRezepte.PostEditor();
            gvRezepte.UpdateCurrentRow();
            var auswahl = _rezepte.Where(r => r.JetztAbrechnen).ToList();
            // For example, if five are marked and two failed the check, the warning reports 2 and
            // three remain.
            var fehlerhaft = auswahl.Where(r => !r.KannAbgerechnetWerden).ToList();
            if (fehlerhaft.Count > 0)
            {
                MessageBox.Show($"{fehlerhaft.Count} der markierten Rezepte können wegen der angezeigten Prüfergebnisse nicht abgerechnet werden und werden übergangen.",
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                auswahl = auswahl.Except(fehlerhaft).ToList();
            }
            // This is also reached when every marked recipe failed the check.
            if (auswahl.Count == 0)
            {
                MessageBox.Show(@"Es sind keine abrechenbaren Rezepte markiert.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (MessageBox.Show($"Sollen die {auswahl.Count} markierten Rezepte jetzt abgerechnet werden?", Application.ProductName,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

            // Each returned invoice is saved before it is sent or printed, since those steps use
            // its KopfId.
            var rechnungen = AbrechnungsWorker.CreateKassenRechnungen(auswahl);
            foreach (var rechnung in rechnungen)
            {
                AbrechnungsWorker.SaveRechnung(rechnung);
                Versenden(rechnung);
                if (GespeicherteEinstellungen.RechnungSofortDrucken)
                {
                    PrintWorker.PrintOrShowVorgang(rechnung.KopfId, FormularWorker.GetEingestelltesFormular((FormularTyp)GespeicherteEinstellungen.StandardKkRechnungsFormular));
                }
                if (GespeicherteEinstellungen.RezepteSofortDrucken)
                {
                    PrintWorker.BedruckeRezepteForRechnung(rechnung.KopfId);
                }
            }

            MessageBox.Show($"Es wurden {rechnungen.Count} Rechnungen erstellt: {string.Join(", ", rechnungen.Select(r => r.ExtKopfNo))}",
                Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Reloads so the list and marks match the database after billing.
            LoadData();
        }

        /// <summary>
        /// Erstellt die elektronische Abrechnung und versendet sie, wenn ein Versandweg eingerichtet ist
        /// </summary>
        private static void Versenden(Kopf rechnung)
        {
            // Sending is skipped unless immediate sending is switched on and a route exists: the
            // Dakota product option, or shipping target 3 with a successful mail server test.
            if (!GespeicherteEinstellungen.RechnungSofortVersenden) return;
            if (!(ProductOptions.Dakota || (GespeicherteEinstellungen.AbrechnungsVersandziel == 3 && GespeicherteEinstellungen.MailServerTestSuccess))) return;

            var worker = new PelnelixWorker();
            try
            {
                // The Abrechnung is created before it is sent for the same KopfId.
                worker.CreateAbrechnung(rechnung.KopfId);
                worker.SendAbrechnung(rechnung.KopfId);
            }
            catch (PelnelixGeneralException ex)
            {
                // Only PelnelixGeneralException is caught here. It is shown and logged, and the
                // loop in Abrechnen goes on with the next invoice. Other exceptions pass up to
                // Abrechnen, which does not catch them.
                ErrorWorker.ShowAndLogError($"Die Rechnung {rechnung.ExtKopfNo} konnte nicht elektronisch versendet werden", ex.Message,
                    "Sie können die Übertragung in der Rechnung wiederholen.", "", ex);
            }
        }
    }
}
