// Stand-in for DevExpress DevExpress.XtraReports.UI.XRTableCell (DevExpress XtraReports is not available here)
using System.Xml.Linq;

namespace DevExpress.XtraReports.UI
{
    public class XRTableCell : XRLabel
    {
        // share of the row's width (setting WidthF sets it too)
        public double Weight { get; set; } = 1;

        public override float WidthF { get => base.WidthF; set { base.WidthF = value; Weight = value; } }

        internal override void WriteLayout(XElement e)
        {
            base.WriteLayout(e);
            e.SetAttributeValue("Weight", Weight);
        }

        internal override void ReadLayout(XElement e)
        {
            base.ReadLayout(e);
            Weight = (double?)e.Attribute("Weight") ?? 1;
        }
    }
}
