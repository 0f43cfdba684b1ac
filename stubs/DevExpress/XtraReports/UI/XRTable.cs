// Stand-in for DevExpress DevExpress.XtraReports.UI.XRTable (DevExpress XtraReports is not available here)
using System.Collections.Generic;

namespace DevExpress.XtraReports.UI
{
    // Rows share the table's height by their Weight, cells a row's width by theirs
    public class XRTable : XRControl
    {
        public XRTable()
        {
            Rows = new XRTableRowCollection(this);
        }

        public XRTableRowCollection Rows { get; }

        internal override IEnumerable<XRControl> Children => Rows;

        internal override void AddChild(XRControl child) => Rows.Add((XRTableRow)child);
    }
}
