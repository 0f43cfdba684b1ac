// Stand-in for DevExpress.XtraEditors.LabelAutoSizeMode (DevExpress WinForms is not available here)
namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
}
