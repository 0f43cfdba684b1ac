// Stand-in for DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs (DevExpress WinForms is not available here)
using System;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>
    /// Unlike DevExpress, there is no IsSetData or Row property; writes come with IsGetData false.
    /// </summary>
    public class CustomColumnDataEventArgs : EventArgs
    {
        public CustomColumnDataEventArgs(GridColumn column, int listSourceRowIndex, object value, bool isGetData)
        {
            Column = column; ListSourceRowIndex = listSourceRowIndex; Value = value; IsGetData = isGetData;
        }

        public GridColumn Column { get; }
        public int ListSourceRowIndex { get; }
        public bool IsGetData { get; }
        public object Value { get; set; }
    }
}
