// Stand-in for DevExpress.XtraGrid.GridGroupSummaryItem (DevExpress WinForms is not available here)
namespace DevExpress.XtraGrid
{
    // Total shown in each group row after the group's value
    public class GridGroupSummaryItem : GridSummaryItem
    {
    }
}
