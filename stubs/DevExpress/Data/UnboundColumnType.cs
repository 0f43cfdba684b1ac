// Stand-in for DevExpress.Data.UnboundColumnType (DevExpress WinForms is not available here)
namespace DevExpress.Data
{
    // Bound: the column reads its FieldName from the data source; any other value makes it unbound
    public enum UnboundColumnType { Bound, String }
}
