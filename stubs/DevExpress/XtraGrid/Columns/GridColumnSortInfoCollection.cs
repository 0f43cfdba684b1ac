// Stand-in for DevExpress.XtraGrid.Columns.GridColumnSortInfoCollection (DevExpress WinForms is not available here)
using DevExpress.Data;

namespace DevExpress.XtraGrid.Columns
{
    // The sorting of a view lives on its columns (SortIndex, SortOrder); this collection sets it
    public class GridColumnSortInfoCollection
    {
        internal GridColumnSortInfoCollection() { }

        public void AddRange(GridColumnSortInfo[] sortInfos)
        {
            foreach (var s in sortInfos)
            {
                s.Column.SortOrder = ColumnSortOrder.None;
                s.Column.SortOrder = s.SortOrder;
            }
        }
    }
}
