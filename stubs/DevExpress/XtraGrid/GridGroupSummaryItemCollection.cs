// Stand-in for DevExpress.XtraGrid.GridGroupSummaryItemCollection (DevExpress WinForms is not available here)
using System.Collections.ObjectModel;

namespace DevExpress.XtraGrid
{
    public class GridGroupSummaryItemCollection : Collection<GridGroupSummaryItem>
    {
    }
}
