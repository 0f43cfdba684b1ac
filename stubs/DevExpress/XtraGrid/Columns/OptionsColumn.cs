// Stand-in for DevExpress.XtraGrid.Columns.OptionsColumn (DevExpress WinForms is not available here)
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn : ViewOptionsBase
    {
        private bool allowEdit = true, allowFocus = true, readOnly;

        public bool AllowEdit { get => allowEdit; set => Set(ref allowEdit, value); }
        public bool AllowFocus { get => allowFocus; set => Set(ref allowFocus, value); }
        public DefaultBoolean AllowGroup { get; set; }
        public bool ReadOnly { get => readOnly; set => Set(ref readOnly, value); }
        public bool ShowInCustomizationForm { get; set; } = true;
    }
}
