// Stand-in for DevExpress.XtraEditors.Controls.CheckStyles (DevExpress WinForms is not available here)
namespace DevExpress.XtraEditors.Controls
{
    public enum CheckStyles { Standard, Radio }
}
