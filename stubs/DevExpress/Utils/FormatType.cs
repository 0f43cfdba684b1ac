// Stand-in for DevExpress.Utils.FormatType (DevExpress WinForms is not available here)
namespace DevExpress.Utils
{
    public enum FormatType { None, Numeric, DateTime, Custom }
}
