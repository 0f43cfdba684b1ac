// Stand-in for DevExpress DevExpress.XtraReports.UI.XRTableRow (DevExpress XtraReports is not available here)
using System.Collections.Generic;
using System.Xml.Linq;

namespace DevExpress.XtraReports.UI
{
    public class XRTableRow : XRControl
    {
        public XRTableRow()
        {
            Cells = new XRTableCellCollection(this);
        }

        /// <summary>
        /// Here Cells is kept apart from Controls. In DevExpress, a row's Controls holds its cells.
        /// </summary>
        public XRTableCellCollection Cells { get; }
        // share of the table's height (setting HeightF sets it too)
        public double Weight { get; set; } = 1;

        public override float HeightF { get => base.HeightF; set { base.HeightF = value; Weight = value; } }

        internal override IEnumerable<XRControl> Children => Cells;

        internal override void AddChild(XRControl child) => Cells.Add((XRTableCell)child);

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
