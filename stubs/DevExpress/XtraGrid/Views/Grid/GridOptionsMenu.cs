// Stand-in for DevExpress.XtraGrid.Views.Grid.GridOptionsMenu (DevExpress WinForms is not available here)
namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
    }
}
