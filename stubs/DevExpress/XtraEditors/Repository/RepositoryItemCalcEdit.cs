// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit (DevExpress WinForms is not available here)
namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemCalcEdit : RepositoryItemButtonEdit
    {
    }
}
