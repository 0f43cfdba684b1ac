// Stand-in for DevExpress.Utils.VertAlignment (DevExpress WinForms is not available here)
namespace DevExpress.Utils
{
    public enum VertAlignment { Default, Top, Center, Bottom }
}
