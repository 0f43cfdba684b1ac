/*
 * Lists Kostenträger sorted by IK in a formatted grid and opens a dialog for the focused row. Pop
 * builds a new context on each refresh and loads the rows through KostentraegerView for the
 * current mandant's own IK, keeping the scroll position when it is still valid. OpenCurrentRecord
 * picks the dialog by IK and Kassenart.
 */
using System.Windows.Forms;

using DevExpress.XtraGrid.Views.Grid;

using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Views;
using Pin.Mini302.Helper;
using Pin.Mini302.Worker;
using Pin.Mini302.Datenbank.Worker;

namespace Pin.Mini302.UI_SelectForms
{
    public partial class KostenTraegerSelectForm : BaseSelectForm
    {
        public KostenTraegerSelectForm()
        {
            InitializeComponent();
            gridView1.Columns["IkNummer"].SortIndex = 0;
            // Only detail views defined on the grid are shown, not ones created from the bound
            // type.
            gridControl1.ShowOnlyPredefinedDetails = true;
            UiFormatter.FormatKtNormalbetrieb(gridView1);
            UiFormatter.FormatKtUeberschreibung(gridView1);
        }

        public override void Pop()
        {
            var pos = gridView1.TopRowIndex;
            // A new context is made on every refresh, so each call reads fresh data.
            _con = new Mini302Context(false);
            _con.Configuration.AutoDetectChangesEnabled = false;
            bsKt.DataSource = KostentraegerView.GetKostentraegerView(_con, MandantWorker.GetCurrentMandant().EigeneIk);
            if (gridView1.IsValidRowHandle(pos))
            {
                gridView1.TopRowIndex = pos;
            }
        }

        public override GridView GetGridView() => gridView1;

        protected override void OpenCurrentRecord()
        {
            var rec = bsKt.Current as Kostentraeger;

            if (rec != null)
            {
                // A Datenannahmestelle gets the display dialog, and any other Kostenträger gets
                // the address chooser. Both dialogs are modal and disposed once closed.
                if (KostentraegerWorker.IstDatenAnnahmestelle(rec.IkNummer, rec.Kassenart))
                {
                    using (var f = new UI_Dialogs.DisplayDatenAnnahmestelleDlg(rec.IkNummer, rec.Kassenart))
                    {
                        f.ShowDialog();
                    }
                }
                else
                {
                    using (var f = new UI_Dialogs.ChooseKtAdresseDlg(rec.IkNummer, rec.Kassenart, true))
                    {
                        f.ShowDialog();
                    }
                }
            }
        }
    }
}
