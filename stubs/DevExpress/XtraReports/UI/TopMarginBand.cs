// Stand-in for DevExpress DevExpress.XtraReports.UI.TopMarginBand (DevExpress XtraReports is not available here)
namespace DevExpress.XtraReports.UI
{
    // Printed in the top margin of every page
    public class TopMarginBand : Band
    {
    }
}
