// Stand-in for DevExpress.XtraGrid.Views.Grid.GridOptionsView (DevExpress WinForms is not available here)
namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsView : ViewOptionsBase
    {
        private NewItemRowPosition newItemRowPosition;
        private bool rowAutoHeight, showAutoFilterRow, showFooter, showGroupPanel = true;

        public NewItemRowPosition NewItemRowPosition { get => newItemRowPosition; set => Set(ref newItemRowPosition, value); }
        public bool RowAutoHeight { get => rowAutoHeight; set => Set(ref rowAutoHeight, value); }
        // A row of filter boxes above the columns: only the rows whose column text begins with the typed text
        public bool ShowAutoFilterRow { get => showAutoFilterRow; set => Set(ref showAutoFilterRow, value); }
        public bool ShowFooter { get => showFooter; set => Set(ref showFooter, value); }
        // There is no group panel to drag columns to here; grouping comes from GroupIndex
        public bool ShowGroupPanel { get => showGroupPanel; set => Set(ref showGroupPanel, value); }
    }
}
