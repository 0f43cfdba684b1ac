// Stand-in for DevExpress DevExpress.XtraReports.UI.Band (DevExpress XtraReports is not available here)
namespace DevExpress.XtraReports.UI
{
    // A horizontal strip of a report; its controls are placed relative to its top left corner
    public abstract class Band : XRControl
    {
        protected Band()
        {
            HeightF = 100f;
            WidthF = 650f;
        }
    }
}
