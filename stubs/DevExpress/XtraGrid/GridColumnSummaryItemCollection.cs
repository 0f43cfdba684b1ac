// Stand-in for DevExpress.XtraGrid.GridColumnSummaryItemCollection (DevExpress WinForms is not available here)
using System.Collections.ObjectModel;

namespace DevExpress.XtraGrid
{
    public class GridColumnSummaryItemCollection : Collection<GridSummaryItem>
    {
        public void AddRange(GridSummaryItem[] items)
        {
            foreach (var i in items) Add(i);
        }
    }
}
