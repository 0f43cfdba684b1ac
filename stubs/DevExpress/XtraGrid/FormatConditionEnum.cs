// Stand-in for DevExpress.XtraGrid.FormatConditionEnum (DevExpress WinForms is not available here)
namespace DevExpress.XtraGrid
{
    public enum FormatConditionEnum { None, Expression }
}
