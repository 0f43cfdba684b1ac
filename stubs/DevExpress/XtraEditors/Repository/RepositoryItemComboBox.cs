// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemComboBox (DevExpress WinForms is not available here)
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        private bool sorted;

        public RepositoryItemComboBox()
        {
            Items.Changed += (s, e) => OnChanged();
        }

        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public bool Sorted { get => sorted; set { sorted = value; OnChanged(); } }
    }
}
