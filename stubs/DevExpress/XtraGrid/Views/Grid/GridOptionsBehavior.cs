// Stand-in for DevExpress.XtraGrid.Views.Grid.GridOptionsBehavior (DevExpress WinForms is not available here)
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsBehavior : ViewOptionsBase
    {
        private DefaultBoolean allowAddRows, allowDeleteRows;
        private bool editable = true, readOnly;

        public DefaultBoolean AllowAddRows { get => allowAddRows; set => Set(ref allowAddRows, value); }
        public DefaultBoolean AllowDeleteRows { get => allowDeleteRows; set => Set(ref allowDeleteRows, value); }
        // Typing in a read-only cell moves to the next row whose cell starts with the typed text
        public bool AllowIncrementalSearch { get; set; }
        public bool Editable { get => editable; set => Set(ref editable, value); }
        public bool ReadOnly { get => readOnly; set => Set(ref readOnly, value); }
    }
}
