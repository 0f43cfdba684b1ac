// Stand-in for DevExpress DevExpress.XtraReports.UI.XRPageInfo (DevExpress XtraReports is not available here)
using System.Xml.Linq;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    // Page number, "page of pages" or the print date; TextFormatString gets {0} = number (or date) and {1} = page count
    public class XRPageInfo : XRControl
    {
        public PageInfo PageInfo { get; set; } = PageInfo.NumberOfTotal;

        internal override void WriteLayout(XElement e)
        {
            base.WriteLayout(e);
            e.SetAttributeValue("PageInfo", PageInfo);
        }

        internal override void ReadLayout(XElement e)
        {
            base.ReadLayout(e);
            PageInfo = Enum((string)e.Attribute("PageInfo"), PageInfo.NumberOfTotal);
        }
    }
}
