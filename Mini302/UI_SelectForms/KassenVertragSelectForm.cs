/*
 * Lists the current mandant's undeleted Kassenverträge in a read-only grid sorted by Verband and
 * IK, and lets the user open or delete the focused one. Pop fills the binding source from an
 * untracked query on _con and keeps the scroll position. OpenCurrentRecord opens the edit window
 * by id. DeleteSelectedRecord confirms with the user and deletes through its own short-lived
 * context.
 */
using System.Windows.Forms;
using System.Linq;
using System.Data.Entity;

using DevExpress.XtraGrid.Views.Grid;

using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Helper;
using Pin.Mini302.Datenbank.Einstellungen;
using Pin.Mini302.Menue;

namespace Pin.Mini302.UI_SelectForms
{
    public partial class KassenVertragSelectForm : BaseSelectForm
    {
        public KassenVertragSelectForm()
        {
            InitializeComponent();
            // The names given here are the FieldName values set in InitializeComponent, so the
            // rows are sorted by VerbandName first and then by IkNummer.
            gvKassenVertrag.Columns["VerbandName"].SortIndex = 0;
            gvKassenVertrag.Columns["IkNummer"].SortIndex = 1;
        }

        public override void Pop()
        {
            // The context is created on the first call only and reused by later refreshes, with
            // change detection off because the loaded rows are never edited here.
            if (_con == null)
            {
                _con = new Mini302Context(false);
                _con.Configuration.AutoDetectChangesEnabled = false;
            }
            // Keeps the scroll position. If 10 rows come back and pos was 30, the handle is
            // invalid and the grid stays at the top.
            var pos = gvKassenVertrag.TopRowIndex;
            // Keeps only rows with no DlDat for the current mandant. ToList runs the query once,
            // so the grid binds to a fixed list.
            bsKassenVertrag.DataSource = _con.KassenVertraege.AsNoTracking()
                .Where(v => v.DlDat == null && v.MandantId == GlobaleEinstellungen.CurrentMandantId)
                .ToList();
            if (gvKassenVertrag.IsValidRowHandle(pos))
            {
                gvKassenVertrag.TopRowIndex = pos;
            }
        }

        public override GridView GetGridView() => gvKassenVertrag;

        protected override void OpenCurrentRecord()
        {
            var rec = bsKassenVertrag.Current as KassenVertrag;
            if (rec != null)
            {
                WindowCreator.CreateWindow((int)M302Menue.Kassenvertraege_Edit, rec.KassenVertragId, this);
                // The grid holds an untracked copy of the data, so in dialog mode it is reloaded
                // to show the edits.
                if (GlobaleEinstellungen.DialogModus)
                {
                    Pop();
                }
            }
        }

        public bool DeleteSelectedRecord()
        {
            var rec = bsKassenVertrag.Current as KassenVertrag;
            if (rec == null)
            {
                return false;
            }
            // The question names the Verband if one is set, otherwise the IK.
            string sBezug = rec.Verband != null
                ? $"dem Verband {rec.VerbandName}"
                : $"der IK {rec.IkNummer}";
            if (MessageBox.Show(
                $"Soll der Kassenvertrag mit {sBezug} und dem LEGS {rec.GruppenSchluessel} wirklich gelöscht werden?",
                Application.ProductName,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The grid's record is untracked, so a fresh context loads it again by key. If it
                // is already gone, false is returned.
                using (var con = new Mini302Context(false))
                {
                    var deleteRec = con.KassenVertraege.Find(rec.KassenVertragId);
                    if (deleteRec != null)
                    {
                        con.KassenVertraege.Remove(deleteRec);
                        con.SaveChanges();
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
