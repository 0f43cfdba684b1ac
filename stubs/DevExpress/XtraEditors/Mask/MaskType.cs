// Stand-in for DevExpress.XtraEditors.Mask.MaskType (DevExpress WinForms is not available here)
namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }
}
