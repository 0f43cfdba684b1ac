// Stand-in for DevExpress.Utils.DefaultBoolean (DevExpress WinForms is not available here)
namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
}
