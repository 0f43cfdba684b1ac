// Stand-in for DevExpress DevExpress.XtraReports.UI.ReportFooterBand (DevExpress XtraReports is not available here)
namespace DevExpress.XtraReports.UI
{
    // Printed once at the end of the report
    public class ReportFooterBand : Band
    {
    }
}
