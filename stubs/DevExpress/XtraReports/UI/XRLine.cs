// Stand-in for DevExpress DevExpress.XtraReports.UI.XRLine (DevExpress XtraReports is not available here)
using System.Xml.Linq;

namespace DevExpress.XtraReports.UI
{
    public class XRLine : XRControl
    {
        public float LineWidth { get; set; } = 1f;
        public LineDirection LineDirection { get; set; }

        internal override void WriteLayout(XElement e)
        {
            base.WriteLayout(e);
            e.SetAttributeValue("LineWidth", Zahl(LineWidth));
            e.SetAttributeValue("LineDirection", LineDirection);
        }

        internal override void ReadLayout(XElement e)
        {
            base.ReadLayout(e);
            LineWidth = Zahl((string)e.Attribute("LineWidth") ?? "1");
            LineDirection = Enum((string)e.Attribute("LineDirection"), LineDirection.Horizontal);
        }
    }
}
