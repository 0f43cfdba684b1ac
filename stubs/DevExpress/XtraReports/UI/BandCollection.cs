// Stand-in for DevExpress DevExpress.XtraReports.UI.BandCollection (DevExpress XtraReports is not available here)
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace DevExpress.XtraReports.UI
{
    public class BandCollection : Collection<Band>
    {
        private readonly XtraReportBase owner;

        internal BandCollection(XtraReportBase owner) { this.owner = owner; }

        public void AddRange(Band[] bands)
        {
            foreach (var b in bands) Add(b);
        }

        public Band GetBandByType(Type bandType) => this.FirstOrDefault(b => b.GetType() == bandType);

        internal T Get<T>() where T : Band => this.OfType<T>().FirstOrDefault();

        protected override void InsertItem(int index, Band item)
        {
            item.Parent = owner;
            base.InsertItem(index, item);
        }
    }
}
