/*
 * Edits one order header (Kopf) together with its customer, the customer's home address and its
 * positions, using the BaseMaske record hooks. New records are initialized, added to the context
 * and optionally given a starting customer, while existing ones are loaded by id. After loading,
 * ten positions are added through KopfWorker, the binding sources are pointed at the header,
 * person, address and active positions, and toolbar buttons are built according to product
 * options. Saving first runs KopfValidator, then removes empty positions and prepares the header
 * before the base save.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Pin.Mini302.Connect.Licensing;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Worker;
using Pin.Mini302.Einstellungen;
using Pin.Mini302.Helper;
using Pin.Mini302.Resources;
using Pin.Mini302.UI_Dialogs;
using Pin.Tools.Helpers.WinForms;

namespace Pin.Mini302.UI_Forms
{
    public partial class AuftragEditForm : BaseMaske
    {
        /// <summary>
        /// Starts as a fresh instance for the new-record path; RecordLoad replaces it with the
        /// tracked entity.
        /// </summary>
        private Kopf _auftrag = new Kopf();
        /// <summary>
        /// Stays 0 when the two-argument constructor is used, so RecordInitialize assigns no
        /// customer.
        /// </summary>
        private readonly int _initKundeId;

        public AuftragEditForm(int recordId, int menueId) : base(recordId, menueId)
        {
            InitializeComponent();
            MaskeTitel = "Auftrag";
            MaskeIcon = Icons.page_white_edit;
        }

        public AuftragEditForm(int kopfId, int kundeId, int menueId) : base(kopfId, menueId)
        {
            InitializeComponent();
            MaskeTitel = "Auftrag";
            MaskeIcon = Icons.page_white_edit;
            _initKundeId = kundeId;
        }

        /// <summary>
        /// The header is added to _con.Koepfe even if it was already initialized; only the
        /// KopfWorker initialization is skipped in that case.
        /// </summary>
        protected override void RecordInitialize()
        {
            if (!_auftrag.Initialized)
            {
                KopfWorker.InitializeAuftrag(_auftrag);
            }
            _con.Koepfe.Add(_auftrag);

            if (_initKundeId > 0)
            {
                Person person = _con.Personen.Find(_initKundeId);
                // An id that Find cannot resolve leaves the order without a customer and the
                // caption unchanged.
                if (person != null)
                {
                    _auftrag.PersonId = person.PersonId;
                    _auftrag.Person = person;
                    KopfWorker.MapAdresseToKopf(person.Hausadresse, _auftrag);
                    gcKunde.Text = $"Kunde ({_auftrag.Person})";
                    // The bold caption marks that a customer is set; InsertKunde does the same
                    // after a selection.
                    gcKunde.AppearanceCaption.Font = new System.Drawing.Font(gcKunde.AppearanceCaption.Font, System.Drawing.FontStyle.Bold);
                }
            }
        }

        protected override void RecordLoad(int id)
        {
            _auftrag = _con.Koepfe.Find(id);
            // Loaded orders keep their external number; only new orders may edit it.
            dfExtKopfNo.Properties.ReadOnly = true;
        }

        protected override void MaskeLoaded()
        {
            base.MaskeLoaded();

            // Runs for loaded records as well as new ones; each call adds one position with the
            // stored default VAT id.
            for (int i = 0; i < 10; i++)
            {
                KopfWorker.AddPosition(_auftrag, GespeicherteEinstellungen.MwstStandardId);
            }

            bsKopf.DataSource = _auftrag;
            bsKunde.DataSource = _auftrag.Person;
            bsAdresse.DataSource = _auftrag.Person.Hausadresse;
            // Bound to AktivePositionen rather than all positions, so positions that do not appear
            // in that list are not shown.
            bsPos.DataSource = _auftrag.AktivePositionen;
            CreateToolButtons();
            new PinXtraGridFormater().FormatDeletedAsStrikeOut(gvPos, "MarkDeleted");

            UiFormatter.SetAutoForNullExtNo(dfExtKopfNo.Properties);
            dfExtKopfNo.TabStop = false;

            UiFormatter.SanitizeDateFieldsForSql(Controls);
            textEdit4.Focus();
        }

        /// <summary>
        /// A failed KopfValidator result is shown and returning false stops the save before
        /// RecordSave runs.
        /// </summary>
        protected override bool MaskeBeforeSave()
        {
            var valResult = Datenbank.Validators.KopfValidator.Validate(_con, _auftrag);
            if (!valResult.IsValid)
            {
                ShowErrors(new List<System.Data.Entity.Validation.DbEntityValidationResult>() { valResult });
                return false;
            }
            return base.MaskeBeforeSave();
        }

        protected override void RecordSave()
        {
            // Empty positions are removed before PrepareForSave, so preparation only sees the
            // positions that will be stored.
            KopfWorker.RemoveEmptyPositions(_auftrag);
            KopfWorker.PrepareForSave(_con, _auftrag);
            base.RecordSave();
        }

        protected override RecordAudit GetAuditObject()
        {
            return _auftrag;
        }

        private void CreateToolButtons()
        {
            // The separator and the buttons appear only when at least one option is on; the names
            // "ARTIKEL" and "KUNDE" are the keys that PanelToolStripClicked and ProcessCmdKey look
            // up.
            if (ProductOptions.ArtikelStamm || ProductOptions.KundenStamm)
            {
                PanelToolStrip.Items.Add(new ToolStripSeparator());
                if (ProductOptions.ArtikelStamm)
                {
                    PanelToolStrip.Items.Add(new ToolStripButton("Artikel auswählen", Pin.Mini302.Resources.Icons.package_add, null, "ARTIKEL"));
                    UiFormatter.AddShortCutTooltip(PanelToolStrip, "ARTIKEL", "Strg+A");
                }
                if (ProductOptions.KundenStamm)
                {
                    PanelToolStrip.Items.Add(new ToolStripButton("Kunden auswählen", Pin.Mini302.Resources.Icons.user_add, null, "KUNDE"));
                    UiFormatter.AddShortCutTooltip(PanelToolStrip, "KUNDE", "Strg+K");
                }
            }

            PanelToolStrip.Items.Add(new ToolStripSeparator());
            AddTextBausteinToolbutton();
        }

        /// <summary>
        /// Handled buttons return early; every other item falls through to the base handler.
        /// </summary>
        protected override void PanelToolStripClicked(ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem.Name == "ARTIKEL") { InsertArtikel(); return; }
            if (e.ClickedItem.Name == "KUNDE") { InsertKunde(); return; }

            base.PanelToolStripClicked(e);
        }

        private void InsertKunde()
        {
            // Remains 0 when the dialog is cancelled, which leaves the current customer untouched.
            int personId = 0;
            using (var dlg = new KundeSelectDlg())
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    personId = dlg.PersonId;
                }
            }

            if (personId > 0)
            {
                _auftrag.PersonId = personId;
                _auftrag.Person = _con.Personen.Find(personId);
                // Both sources are rebound because the Person object itself is replaced, not
                // edited.
                bsKunde.DataSource = _auftrag.Person;
                bsAdresse.DataSource = _auftrag.Person.Hausadresse;
                gcKunde.Text = $"Kunde ({_auftrag.Person})";
                gcKunde.AppearanceCaption.Font = new System.Drawing.Font(gcKunde.AppearanceCaption.Font, System.Drawing.FontStyle.Bold);
            }
        }

        private void InsertArtikel()
        {
            List<int> selectedIds = new List<int>();
            using (var dlg = new ArtikelSelectDlg(true))
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    selectedIds = dlg.ArtikelIds;
                }
            }

            // Each selected id becomes one position; bsPos is reassigned afterwards so the grid
            // reloads AktivePositionen with the new rows.
            if (selectedIds.Count > 0)
            {
                foreach (int artikelId in selectedIds)
                {
                    KopfWorker.AddPositionUndArtikel(_auftrag, _con.Artikel.Find(artikelId), GespeicherteEinstellungen.MwstStandardId);
                }
                bsPos.DataSource = _auftrag.AktivePositionen;
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            string buttonName = "";
            switch (keyData)
            {
                case Keys.A | Keys.Control: buttonName = "ARTIKEL"; break;
                case Keys.K | Keys.Control: buttonName = "KUNDE"; break;
            }

            // A shortcut acts only when its toolbar button exists, i.e. the matching product
            // option is on; the key is still passed on to the base handler.
            if (!string.IsNullOrEmpty(buttonName) && PanelToolStrip.Items.ContainsKey(buttonName))
            {
                PanelToolStripClicked(new ToolStripItemClickedEventArgs(PanelToolStrip.Items[buttonName]));
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override string RecordText()
        {
            // New records show "(Neuanlage)" instead of the header's own text.
            if (RecordIsNew()) { return "(Neuanlage)"; }
            return _auftrag.ToString();
        }
    }
}
