/*
 * Shows invoice positions in a read-only grid bound to bsPositionen. The unbound Versicherter
 * column is filled per source row by finding the row's predecessor position in a private context
 * and reading its header's person.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using Pin.Mini302.Datenbank;

namespace Pin.Mini302.UI_Elements
{
    public partial class KassenRechPosGrid : XtraUserControl
    {
        Mini302Context _con;
        public KassenRechPosGrid()
        {
            InitializeComponent();
            _con = new Mini302Context(false);
            // Change tracking is switched off because this context only serves Find lookups.
            _con.Configuration.AutoDetectChangesEnabled = false;
            gvPos.CustomUnboundColumnData += GvPosCustomUnboundColumnData;
        }

        private void GvPosCustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (e.Column.FieldName == "UnboundVersicherter" && e.IsGetData)
            {
                e.Value = GetVersicherterForSourceRow(e.ListSourceRowIndex);
            }
        }

        private string GetVersicherterForSourceRow(int row)
        {
            // Rows that are not a Position, or whose predecessor id is zero or less, get an empty
            // string.
            if (bsPositionen[row] is Datenbank.Daten.Position gridPos)
            {
                if (gridPos.VorgaengerPositionId > 0)
                {
                    var sVerPos = _con.Positionen.Find(gridPos.VorgaengerPositionId);

                    return sVerPos.Kopf.Person.Bezeichnung;
                }
            }

            return "";
        }
    }
}
