// Stand-in for DevExpress DevExpress.XtraReports.UI.LineDirection (DevExpress XtraReports is not available here)
namespace DevExpress.XtraReports.UI
{
    public enum LineDirection { Horizontal, Vertical, Slant, BackSlant }
}
