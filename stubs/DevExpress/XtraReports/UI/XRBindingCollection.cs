// Stand-in for DevExpress DevExpress.XtraReports.UI.XRBindingCollection (DevExpress XtraReports is not available here)
using System.Collections.ObjectModel;
using System.Linq;

namespace DevExpress.XtraReports.UI
{
    public class XRBindingCollection : Collection<XRBinding>
    {
        public XRBinding this[string propertyName] => this.FirstOrDefault(b => b.PropertyName == propertyName);

        public XRBinding Add(string propertyName, object dataSource, string dataMember) => Add(propertyName, dataSource, dataMember, null);

        public XRBinding Add(string propertyName, object dataSource, string dataMember, string formatString)
        {
            var b = new XRBinding(propertyName, dataSource, dataMember, formatString);
            Add(b);
            return b;
        }

        // one binding per property, as in DevExpress
        protected override void InsertItem(int index, XRBinding item)
        {
            var alt = this[item.PropertyName];
            if (alt != null) { index = IndexOf(alt); RemoveAt(index); }
            base.InsertItem(index, item);
        }
    }
}
