// Stand-in for DevExpress DevExpress.XtraReports.UI.DetailBand (DevExpress XtraReports is not available here)
namespace DevExpress.XtraReports.UI
{
    // Printed once per row of the data source
    public class DetailBand : Band
    {
    }
}
