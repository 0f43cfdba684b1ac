// Stand-in for DevExpress DevExpress.XtraReports.UI.XRBinding (DevExpress XtraReports is not available here)
namespace DevExpress.XtraReports.UI
{
    // Binds a control property ("Text", or "Image" of a picture box) to a field path of the data source ("Rezept.Person.Name")
    public class XRBinding
    {
        public XRBinding(string propertyName, object dataSource, string dataMember) : this(propertyName, dataSource, dataMember, null) { }

        public XRBinding(string propertyName, object dataSource, string dataMember, string formatString)
        {
            PropertyName = propertyName;
            DataSource = dataSource;
            DataMember = dataMember ?? "";
            FormatString = formatString;
        }

        public string PropertyName { get; }
        // null: the report's (or detail report band's) data source
        public object DataSource { get; }
        public string DataMember { get; }
        // "{0:d}" or "d"
        public string FormatString { get; set; }
    }
}
