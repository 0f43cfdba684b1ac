// Stand-in for DevExpress.XtraGrid.Views.Grid.GridOptionsPrint (DevExpress WinForms is not available here)
namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsPrint
    {
        // true: printed/exported columns are stretched to the page width; false: they keep their widths
        public bool AutoWidth { get; set; } = true;
    }
}
