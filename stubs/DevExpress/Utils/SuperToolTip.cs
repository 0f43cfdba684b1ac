// Stand-in for DevExpress.Utils.SuperToolTip (DevExpress WinForms is not available here)
namespace DevExpress.Utils
{
    public class SuperToolTip
    {
    }
}
