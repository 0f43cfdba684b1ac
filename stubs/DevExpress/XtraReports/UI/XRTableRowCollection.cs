// Stand-in for DevExpress DevExpress.XtraReports.UI.XRTableRowCollection (DevExpress XtraReports is not available here)
using System.Collections.ObjectModel;

namespace DevExpress.XtraReports.UI
{
    /// <summary>
    /// In DevExpress the table's Controls holds these rows; not here.
    /// </summary>
    public class XRTableRowCollection : Collection<XRTableRow>
    {
        private readonly XRTable owner;

        internal XRTableRowCollection(XRTable owner) { this.owner = owner; }

        public void AddRange(XRTableRow[] rows)
        {
            foreach (var r in rows) Add(r);
        }

        protected override void InsertItem(int index, XRTableRow item)
        {
            item.Parent = owner;
            base.InsertItem(index, item);
        }
    }
}
