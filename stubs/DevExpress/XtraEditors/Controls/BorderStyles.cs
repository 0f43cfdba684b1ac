// Stand-in for DevExpress.XtraEditors.Controls.BorderStyles (DevExpress WinForms is not available here)
namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003, Default }
}
