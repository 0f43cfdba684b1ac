// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit (DevExpress WinForms is not available here)
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemSearchLookUpEdit : RepositoryItemButtonEdit
    {
        private object dataSource;
        private string displayMember, valueMember, nullText = "";

        public object DataSource { get => dataSource; set { dataSource = value; OnChanged(); } }
        public string DisplayMember { get => displayMember; set { displayMember = value; OnChanged(); } }
        public string ValueMember { get => valueMember; set { valueMember = value; OnChanged(); } }
        /// <summary>
        /// Starts empty in this stub, unlike DevExpress, which shows a placeholder text by default.
        /// </summary>
        public string NullText { get => nullText; set { nullText = value; OnChanged(); } }

        // The grid view whose visible columns the search list shows (View and PopupView are the same)
        public GridView View { get; set; }
        public GridView PopupView { get => View; set => View = value; }

        internal override string GetDisplayText(object value) =>
            value == null || value is System.DBNull ? nullText ?? "" : ListSourceReader.GetDisplayText(dataSource, valueMember, displayMember, value);
    }
}
