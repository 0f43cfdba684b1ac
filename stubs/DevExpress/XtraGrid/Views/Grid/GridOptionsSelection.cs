// Stand-in for DevExpress.XtraGrid.Views.Grid.GridOptionsSelection (DevExpress WinForms is not available here)
namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsSelection : ViewOptionsBase
    {
        private bool focusedCell = true, focusedRow = true;

        public bool EnableAppearanceFocusedCell { get => focusedCell; set => Set(ref focusedCell, value); }
        public bool EnableAppearanceFocusedRow { get => focusedRow; set => Set(ref focusedRow, value); }
    }
}
