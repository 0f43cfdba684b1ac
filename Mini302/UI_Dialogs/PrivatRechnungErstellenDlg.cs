/*
 * Lists the private positions that can be billed for an optional customer and date range, lets the
 * user mark them and turns the marked ones into private invoices. Every database access opens its
 * own short-lived context. The grid is bound to _positionen, and the JetztAbrechnen marks live on
 * those view objects. Creating invoices hands the selection to AbrechnungsWorker and then saves
 * each invoice and records its billing information. Each invoice is printed if the setting asks
 * for it, and finally the list is reloaded.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Einstellungen;
using Pin.Mini302.Datenbank.Enums;
using Pin.Mini302.Datenbank.Views;
using Pin.Mini302.Einstellungen;
using Pin.Mini302.Resources;
using Pin.Mini302.UI_Elements;
using Pin.Mini302.Worker;

namespace Pin.Mini302.UI_Dialogs
{
    /// <summary>
    /// Zeigt die privat abzurechnenden Positionen (Aufträge, Eigenanteile, Zuzahlungen) und erstellt für die markierten
    /// je Kunde eine Privatrechnung.
    /// </summary>
    public partial class PrivatRechnungErstellenDlg : XtraForm
    {
        private TopTitleBarMini302 _topTitelBarMini302;
        /// <summary>
        /// This list is shared by loading, marking and creating; each load replaces it and discards
        /// every mark.
        /// </summary>
        private List<PrivatPositionView> _positionen = new List<PrivatPositionView>();

        /// <param name="preselectedKundenId">Der Kunde, dessen Positionen angezeigt werden (0 = alle Kunden)</param>
        public PrivatRechnungErstellenDlg(int preselectedKundenId)
        {
            InitializeComponent();
            _topTitelBarMini302 = new TopTitleBarMini302 { Parent = this, Text = @"Privatrechnungen erstellen" };
            Text = _topTitelBarMini302.Text;
            Icon = Icon.FromHandle(new Bitmap(Icons.rechnung_priv).GetHicon());
            CancelButton = pbClose;

            using (var con = new Mini302Context(false))
            {
                // Only persons with DlDat null that are not Automatisch are offered, sorted by
                // Nachname, and filtered to the current Mandant when KundenMandantAbhaengig is
                // set.
                bsKunde.DataSource = con.Personen.AsNoTracking()
                    .Where(p => p.DlDat == null && !p.Automatisch && (!GespeicherteEinstellungen.KundenMandantAbhaengig || p.MandantId == GlobaleEinstellungen.CurrentMandantId))
                    .OrderBy(p => p.Nachname).ToList();
            }
            // An id of 0 leaves the lookup empty, so LoadData asks for the positions of all
            // customers.
            if (preselectedKundenId > 0) dfKunde.EditValue = preselectedKundenId;

            pbSuchen.Click += (sender, args) => LoadData();
            // Toggling the co-payment option reloads at once, while cbZzAlsPosition is read only
            // when invoices are created.
            cbZuzahlung.CheckedChanged += (sender, args) => LoadData();
            pbAlle.Click += (sender, args) => Markieren(true);
            pbKeine.Click += (sender, args) => Markieren(false);
            pbErstellen.Click += (sender, args) => Erstellen();
            pbClose.Click += (sender, args) => Close();
            LoadData();
        }

        private void LoadData()
        {
            // Any EditValue that is not an int, such as an empty lookup, becomes null, which means
            // all customers.
            var personId = dfKunde.EditValue is int id ? id : (int?)null;
            using (var con = new Mini302Context(false))
            {
                // The loaded views are only displayed, so change tracking is switched off for this
                // context.
                con.Configuration.AutoDetectChangesEnabled = false;
                _positionen = PrivatPositionView.GetAbrechenbarenPositionenKundeZeitraum(con, personId, dfVon.EditValue as DateTime?, dfBis.EditValue as DateTime?, cbZuzahlung.Checked)
                    .OrderBy(p => p.Kunde).ThenBy(p => p.Datum).ToList();
            }
            bsPositionen.DataSource = _positionen;
        }

        private void Markieren(bool alle)
        {
            // Commits the checkbox being edited before all marks are overwritten.
            gvPositionen.PostEditor();
            _positionen.ForEach(p => p.JetztAbrechnen = alle);
            bsPositionen.ResetBindings(false);
        }

        private void Erstellen()
        {
            // Commits a checkbox click still held in the editor, so that the last change counts in
            // the selection.
            gvPositionen.PostEditor();
            gvPositionen.UpdateCurrentRow();
            var auswahl = _positionen.Where(p => p.JetztAbrechnen).ToList();
            if (auswahl.Count == 0)
            {
                MessageBox.Show(@"Es sind keine Positionen markiert.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // cbZzAlsPosition is passed along and decides whether a co-payment becomes a position
            // of its own.
            var rechnungen = AbrechnungsWorker.CreatePrivatRechnungen(auswahl, cbZzAlsPosition.Checked);
            foreach (var rechnung in rechnungen)
            {
                AbrechnungsWorker.SaveRechnung(rechnung);
                // After SaveRechnung, a separate context records the billing information for this
                // invoice and commits it.
                using (var con = new Mini302Context(false))
                {
                    Datenbank.Worker.KopfWorker.AddAbrechnungsInformation(con, rechnung);
                    con.SaveChanges();
                }
                if (GespeicherteEinstellungen.PrivatRechnungSofortDrucken)
                {
                    PrintWorker.PrintOrShowVorgang(rechnung.KopfId, FormularWorker.GetEingestelltesFormular(FormularTyp.PrRechnung));
                }
            }

            MessageBox.Show($"Es wurden {rechnungen.Count} Privatrechnungen erstellt: {string.Join(", ", rechnungen.Select(r => r.ExtKopfNo))}",
                Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Reloading rebuilds the list from the database and clears all marks.
            LoadData();
        }
    }
}
