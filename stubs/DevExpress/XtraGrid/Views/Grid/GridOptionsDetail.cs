// Stand-in for DevExpress.XtraGrid.Views.Grid.GridOptionsDetail (DevExpress WinForms is not available here)
namespace DevExpress.XtraGrid.Views.Grid
{
    // This stand-in shows no detail views; the setting is kept
    public class GridOptionsDetail
    {
        public bool EnableMasterViewMode { get; set; } = true;
    }
}
