// Stand-in for DevExpress DevExpress.XtraReports.UI.XRControlCollection (DevExpress XtraReports is not available here)
using System.Collections.ObjectModel;

namespace DevExpress.XtraReports.UI
{
    public class XRControlCollection : Collection<XRControl>
    {
        private readonly XRControl owner;

        internal XRControlCollection(XRControl owner) { this.owner = owner; }

        public void AddRange(XRControl[] controls)
        {
            foreach (var c in controls) Add(c);
        }

        protected override void InsertItem(int index, XRControl item)
        {
            item.Parent = owner;
            base.InsertItem(index, item);
        }
    }
}
