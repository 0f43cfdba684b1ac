// Stand-in for DevExpress DevExpress.XtraReports.UI.ReportUnit (DevExpress XtraReports is not available here)
namespace DevExpress.XtraReports.UI
{
    // The unit of a report's page size, margins and control bounds
    public enum ReportUnit { HundredthsOfAnInch, TenthsOfAMillimeter, Pixels }
}
