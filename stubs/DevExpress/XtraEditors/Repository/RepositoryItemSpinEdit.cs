// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit (DevExpress WinForms is not available here)
namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        public bool IsFloatValue { get; set; } = true;
        // 0 and 0 mean no limits
        public decimal MinValue { get; set; }
        public decimal MaxValue { get; set; }
    }
}
