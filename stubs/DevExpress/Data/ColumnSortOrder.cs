// Stand-in for DevExpress.Data.ColumnSortOrder (DevExpress WinForms is not available here)
namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
}
