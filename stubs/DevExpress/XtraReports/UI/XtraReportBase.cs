// Stand-in for DevExpress DevExpress.XtraReports.UI.XtraReportBase (DevExpress XtraReports is not available here)
using System.Collections.Generic;
using System.ComponentModel;

namespace DevExpress.XtraReports.UI
{
    // What a report and a detail report band share: bands printed over the rows of a data source
    public abstract class XtraReportBase : Band
    {
        protected XtraReportBase()
        {
            Bands = new BandCollection(this);
        }

        [Browsable(false)] public BandCollection Bands { get; }
        // an object (one row), a list (one row per item) or an IListSource such as a DataTable
        [Browsable(false)] public object DataSource { get; set; }
        // path from the data source to the rows ("Rezept.AktiveRezeptPositionen")
        public string DataMember { get; set; } = "";

        // The row being printed (during CreateDocument, e.g. in BeforePrint handlers)
        public object GetCurrentRow() => CurrentRow;

        public object GetCurrentColumnValue(string columnName) => ReportRenderer.Resolve(CurrentRow, columnName, out _);

        internal object CurrentRow { get; set; }

        internal override IEnumerable<XRControl> Children => Bands;

        internal override void AddChild(XRControl child) => Bands.Add((Band)child);
    }
}
