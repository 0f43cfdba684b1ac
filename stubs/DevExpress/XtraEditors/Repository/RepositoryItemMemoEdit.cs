// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit (DevExpress WinForms is not available here)
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        private ScrollBars scrollBars = ScrollBars.Vertical;
        private bool wordWrap = true;

        public ScrollBars ScrollBars { get => scrollBars; set { scrollBars = value; OnChanged(); } }
        public bool WordWrap { get => wordWrap; set { wordWrap = value; OnChanged(); } }
    }
}
