// Stand-in for DevExpress.XtraEditors.Controls.TextEditStyles (DevExpress WinForms is not available here)
namespace DevExpress.XtraEditors.Controls
{
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
}
