// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit (DevExpress WinForms is not available here)
namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
    }
}
