// Stand-in for DevExpress.XtraGrid.GridColumnSummaryItem (DevExpress WinForms is not available here)
using DevExpress.Data;

namespace DevExpress.XtraGrid
{
    // Total of a column, shown in the view's footer (OptionsView.ShowFooter)
    public class GridColumnSummaryItem : GridSummaryItem
    {
        public GridColumnSummaryItem(SummaryItemType summaryType) { SummaryType = summaryType; }
    }
}
