// Stand-in for DevExpress.XtraGrid.Views.Grid.GridOptionsCustomization (DevExpress WinForms is not available here)
namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsCustomization : ViewOptionsBase
    {
        private bool allowSort = true;

        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowSort { get => allowSort; set => Set(ref allowSort, value); }
    }
}
