// Stand-in for DevExpress.XtraGrid.Menu.GridViewMenu (DevExpress WinForms is not available here)
namespace DevExpress.XtraGrid.Menu
{
    // Only imported by a using in the program; the namespace must exist
    internal sealed class GridViewMenu
    {
    }
}
