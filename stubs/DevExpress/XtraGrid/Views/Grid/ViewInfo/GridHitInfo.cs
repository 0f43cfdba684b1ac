// Stand-in for DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo (DevExpress WinForms is not available here)
namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    // Only imported by a using in the program; the namespace must exist
    internal sealed class GridHitInfo
    {
    }
}
