// Stand-in for DevExpress DevExpress.XtraReports.UI.PageFooterBand (DevExpress XtraReports is not available here)
namespace DevExpress.XtraReports.UI
{
    // Printed at the bottom of every page
    public class PageFooterBand : Band
    {
    }
}
