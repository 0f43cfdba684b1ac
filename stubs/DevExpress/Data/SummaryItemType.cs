// Stand-in for DevExpress.Data.SummaryItemType (DevExpress WinForms is not available here)
namespace DevExpress.Data
{
    public enum SummaryItemType { None, Sum }
}
