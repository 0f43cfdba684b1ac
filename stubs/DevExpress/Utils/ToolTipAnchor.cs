// Stand-in for DevExpress.Utils.ToolTipAnchor (DevExpress WinForms is not available here)
namespace DevExpress.Utils
{
    public enum ToolTipAnchor { Default, Object, Cursor }
}
