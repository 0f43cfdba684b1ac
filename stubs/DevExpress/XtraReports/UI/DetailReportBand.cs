// Stand-in for DevExpress DevExpress.XtraReports.UI.DetailReportBand (DevExpress XtraReports is not available here)
using System.Xml.Linq;

namespace DevExpress.XtraReports.UI
{
    // A report inside the report: printed after each detail row of its parent, over DataMember of that row
    // (or over its own DataSource); holds its own ReportHeader, Detail and ReportFooter bands
    public class DetailReportBand : XtraReportBase
    {
        // order among the parent's detail report bands
        public int Level { get; set; }

        internal override void WriteLayout(XElement e)
        {
            base.WriteLayout(e);
            Set(e, "DataMember", DataMember);
            e.SetAttributeValue("Level", Level);
        }

        internal override void ReadLayout(XElement e)
        {
            base.ReadLayout(e);
            DataMember = (string)e.Attribute("DataMember") ?? "";
            Level = (int?)e.Attribute("Level") ?? 0;
        }
    }
}
