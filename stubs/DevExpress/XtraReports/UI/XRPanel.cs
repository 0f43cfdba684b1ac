// Stand-in for DevExpress DevExpress.XtraReports.UI.XRPanel (DevExpress XtraReports is not available here)
namespace DevExpress.XtraReports.UI
{
    // A frame holding controls placed relative to it
    public class XRPanel : XRControl
    {
    }
}
