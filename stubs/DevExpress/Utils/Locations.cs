// Stand-in for DevExpress.Utils.Locations (DevExpress WinForms is not available here)
namespace DevExpress.Utils
{
    public enum Locations { Default, Top, Bottom, Left, Right }
}
