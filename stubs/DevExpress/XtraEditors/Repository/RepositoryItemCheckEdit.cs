// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit (DevExpress WinForms is not available here)
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string caption;
        private bool autoWidth;
        private CheckStyles checkStyle;

        public string Caption { get => caption; set { caption = value; OnChanged(); } }
        public bool AutoWidth { get => autoWidth; set { autoWidth = value; OnChanged(); } }
        public CheckStyles CheckStyle { get => checkStyle; set { checkStyle = value; OnChanged(); } }
        // Checks with the same index (>= 0) on one parent act as radio buttons
        public int RadioGroupIndex { get; set; } = -1;

    }
}
