// Stand-in for DevExpress.XtraGrid.Views.Grid.NewItemRowPosition (DevExpress WinForms is not available here)
namespace DevExpress.XtraGrid.Views.Grid
{
    public enum NewItemRowPosition { None, Bottom }
}
