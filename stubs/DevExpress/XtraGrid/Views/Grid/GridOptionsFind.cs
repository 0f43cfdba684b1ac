// Stand-in for DevExpress.XtraGrid.Views.Grid.GridOptionsFind (DevExpress WinForms is not available here)
namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsFind : ViewOptionsBase
    {
        private bool alwaysVisible;

        // The find panel above the grid: only the rows whose visible columns contain every word typed there
        public bool AlwaysVisible { get => alwaysVisible; set => Set(ref alwaysVisible, value); }
    }
}
