/*
 * Edits one Artikel record and its KassenPreis entries through the Mini302Context owned by
 * BaseMaske. On first activation the base class calls RecordLoad for an existing id or
 * RecordInitialize for a new article, then MaskeLoaded, which binds the lookup lists and the
 * article to the binding sources. Price entries are added, edited and removed with
 * KassenPreisEditDlg on the same context. Each change sets Dirty and rebuilds the filtered price
 * list. Before saving, the article number and description are checked and the VAT percentage is
 * copied into the article data.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Validation;
using System.Linq;
using System.Windows.Forms;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Einstellungen;
using Pin.Mini302.Datenbank.Worker;
using Pin.Mini302.Einstellungen;
using Pin.Mini302.Resources;
using Pin.Mini302.UI_Dialogs;

namespace Pin.Mini302.UI_Forms
{
    /// <summary>
    /// Bearbeitung eines Artikels aus dem Artikelstamm mit seinen Preisvorgaben der Kassen
    /// </summary>
    public partial class ArtikelEditForm : BaseMaske
    {
        /// <summary>
        /// Starts as a fresh instance so that RecordInitialize can add it to the context;
        /// RecordLoad replaces it with the stored article.
        /// </summary>
        private Artikel _artikel = new Artikel();

        public ArtikelEditForm(int recordId, int menueId)
            : base(recordId, menueId)
        {
            InitializeComponent();
            base.MaskeTitel = "Artikel";
            base.MaskeIcon = Icons.package;

            pbPreisNeu.Click += (sender, args) => KassenPreisNeu();
            pbPreisBearbeiten.Click += (sender, args) => KassenPreisBearbeiten();
            pbPreisLoeschen.Click += (sender, args) => KassenPreisLoeschen();
            // A double-click in the grid does the same as the edit button.
            gvKassenPreise.DoubleClick += (sender, args) => KassenPreisBearbeiten();
        }

        protected override void RecordLoad(int id)
        {
            // First throws if no article has this id. Include loads the price entries in the same
            // query, so LoadKassenPreise can filter them in memory.
            _artikel = _con.Artikel.Include(a => a.KassenPreise).First(a => a.ArtikelId == id);
        }

        protected override void RecordInitialize()
        {
            // The stored default VAT rate is preselected only when its id is above 0; otherwise
            // MwstSatzId keeps its initial value.
            if (GespeicherteEinstellungen.MwstStandardId > 0) _artikel.MwstSatzId = GespeicherteEinstellungen.MwstStandardId;
            // Adding the article puts it in state Added, which RecordIsNew in the base uses to
            // show "Neuer Artikel" as the record text.
            _con.Artikel.Add(_artikel);
        }

        protected override void MaskeLoaded()
        {
            // Only VAT rates and groups without DlDat are offered for selection.
            bsMwst.DataSource = _con.MwstSaetze.Where(m => m.DlDat == null).ToList();
            bsGruppe.DataSource = _con.ArtikelGruppen.Where(g => g.DlDat == null).OrderBy(g => g.Name).ToList();
            bsArtikelStamm.DataSource = _artikel;
            bsArtikel.DataSource = _artikel.Artikeldaten;
            LoadKassenPreise();
            // The base step runs last, so the title and button state are built from the already
            // bound article.
            base.MaskeLoaded();
        }

        private void LoadKassenPreise()
        {
            // The list is a snapshot that hides entries flagged MarkDeleted, entries with DlDat
            // and entries of other Mandanten, so it has to be rebuilt after every change.
            bsKassenPreise.DataSource = _artikel.KassenPreise.Where(k => !k.MarkDeleted && k.DlDat == null && k.MandantId == GlobaleEinstellungen.CurrentMandantId).ToList();
        }

        private void KassenPreisNeu()
        {
            var kassenPreis = new KassenPreis();
            using (var dlg = new KassenPreisEditDlg(_con, kassenPreis))
            {
                // If the dialog is cancelled, the new entry is dropped before it is attached to
                // the article.
                if (dlg.ShowDialog(this) != DialogResult.OK) return;
            }
            ArtikelWorker.AddKassenPreis(_artikel, kassenPreis);
            Dirty = true;
            LoadKassenPreise();
        }

        private void KassenPreisBearbeiten()
        {
            if (!(bsKassenPreise.Current is KassenPreis kassenPreis)) return;
            using (var dlg = new KassenPreisEditDlg(_con, kassenPreis))
            {
                // Only OK marks the form as changed, but the list is reloaded after either
                // outcome.
                if (dlg.ShowDialog(this) == DialogResult.OK) Dirty = true;
            }
            LoadKassenPreise();
        }

        private void KassenPreisLoeschen()
        {
            if (!(bsKassenPreise.Current is KassenPreis kassenPreis)) return;
            if (MessageBox.Show(@"Soll die markierte Preisvorgabe gelöscht werden?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
            // An entry added in this session and never saved is removed from the collection and
            // detached, so SaveChanges does not insert it. A stored entry is only flagged
            // MarkDeleted and then hidden by the list filter.
            if (_con.Entry(kassenPreis).State == EntityState.Added)
            {
                _artikel.KassenPreise.Remove(kassenPreis);
                _con.Entry(kassenPreis).State = EntityState.Detached;
            }
            else
            {
                kassenPreis.MarkDeleted = true;
            }
            Dirty = true;
            LoadKassenPreise();
        }

        protected override bool MaskeBeforeSave()
        {
            var daten = _artikel.Artikeldaten;
            var fehler = new List<DbValidationError>();
            // A blank number is an error. Otherwise the database is searched for another undeleted
            // article with the same number: if article 7 holds "A100" and article 9 is changed to
            // "A100", the save is refused. Article 9 itself is excluded by its id.
            if (string.IsNullOrWhiteSpace(daten.ExtArtikelNo))
                fehler.Add(new DbValidationError("ExtArtikelNo", "Die Artikelnummer muss angegeben werden."));
            else if (_con.Artikel.Any(a => a.ArtikelId != _artikel.ArtikelId && a.DlDat == null && a.Artikeldaten.ExtArtikelNo == daten.ExtArtikelNo))
                fehler.Add(new DbValidationError("ExtArtikelNo", $"Die Artikelnummer {daten.ExtArtikelNo} ist bereits vergeben."));
            if (string.IsNullOrWhiteSpace(daten.Bezeichnung))
                fehler.Add(new DbValidationError("Bezeichnung", "Die Bezeichnung muss angegeben werden."));
            // When any error is found it is shown against the article entry, and returning false
            // stops Speichern before RecordSave.
            if (fehler.Count > 0)
            {
                ShowErrors(new List<DbEntityValidationResult> { new DbEntityValidationResult(_con.Entry(_artikel), fehler) });
                return false;
            }

            // With no VAT rate selected, or an id that Find does not return, StandardMwstProzent
            // becomes 0.
            var mwst = _artikel.MwstSatzId.HasValue ? _con.MwstSaetze.Find(_artikel.MwstSatzId.Value) : null;
            daten.StandardMwstProzent = mwst?.MwstProzent ?? 0;
            return base.MaskeBeforeSave();
        }

        protected override RecordAudit GetAuditObject()
        {
            // Returning the article lets the base class work out its new and deleted state and set
            // MarkDeleted on delete.
            return _artikel;
        }

        protected override string RecordText()
        {
            return RecordIsNew() ? "Neuer Artikel" : _artikel.ToString();
        }

        protected override string MaskeDeleteText()
        {
            return $"Soll der Artikel {_artikel} gelöscht werden?";
        }
    }
}
