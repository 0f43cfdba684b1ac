// Stand-in for DevExpress.Utils.HorzAlignment (DevExpress WinForms is not available here)
namespace DevExpress.Utils
{
    public enum HorzAlignment { Default, Near, Center, Far }
}
