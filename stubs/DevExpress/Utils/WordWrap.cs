// Stand-in for DevExpress.Utils.WordWrap (DevExpress WinForms is not available here)
namespace DevExpress.Utils
{
    public enum WordWrap { Default, NoWrap, Wrap }
}
