// Stand-in for DevExpress DevExpress.XtraReports.UI.ReportHeaderBand (DevExpress XtraReports is not available here)
namespace DevExpress.XtraReports.UI
{
    // Printed once at the start of the report
    public class ReportHeaderBand : Band
    {
    }
}
