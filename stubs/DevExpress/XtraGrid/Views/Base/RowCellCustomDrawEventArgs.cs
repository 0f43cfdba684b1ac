// Stand-in for DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs (DevExpress WinForms is not available here)
using System;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>
    /// Unlike the DevExpress class, this stub carries no Graphics, Bounds, Appearance, CellValue or
    /// Handled.
    /// </summary>
    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public RowCellCustomDrawEventArgs(int rowHandle, GridColumn column, string displayText)
        {
            RowHandle = rowHandle; Column = column; DisplayText = displayText;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public string DisplayText { get; set; }
    }
}
