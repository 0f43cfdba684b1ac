// Stand-in for DevExpress DevExpress.XtraReports.UI.BottomMarginBand (DevExpress XtraReports is not available here)
namespace DevExpress.XtraReports.UI
{
    // Printed in the bottom margin of every page
    public class BottomMarginBand : Band
    {
    }
}
