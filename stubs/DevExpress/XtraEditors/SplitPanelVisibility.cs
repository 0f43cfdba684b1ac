// Stand-in for DevExpress.XtraEditors.SplitPanelVisibility (DevExpress WinForms is not available here)
namespace DevExpress.XtraEditors
{
    public enum SplitPanelVisibility { Both, Panel1, Panel2 }
}
