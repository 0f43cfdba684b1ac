// Stand-in for DevExpress DevExpress.XtraReports.UI.PageHeaderBand (DevExpress XtraReports is not available here)
namespace DevExpress.XtraReports.UI
{
    // Printed at the top of every page
    public class PageHeaderBand : Band
    {
    }
}
