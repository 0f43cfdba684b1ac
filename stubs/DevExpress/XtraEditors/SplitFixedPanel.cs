// Stand-in for DevExpress.XtraEditors.SplitFixedPanel (DevExpress WinForms is not available here)
namespace DevExpress.XtraEditors
{
    public enum SplitFixedPanel { None, Panel1, Panel2 }
}
