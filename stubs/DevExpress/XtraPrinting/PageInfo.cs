// Stand-in for DevExpress.XtraPrinting.PageInfo (DevExpress WinForms is not available here)
namespace DevExpress.XtraPrinting
{
    // What an XRPageInfo shows
    public enum PageInfo { None, Number, NumberOfTotal, DateTime }
}
