// Stand-in for DevExpress DevExpress.XtraReports.UI.XRLabel (DevExpress XtraReports is not available here)
namespace DevExpress.XtraReports.UI
{
    // A text, fixed or bound (DataBindings.Add("Text", null, "Feld")); grows downwards when the text needs more lines
    public class XRLabel : XRControl
    {
        // line feeds in the text start new lines (they always do in this stand-in)
        public bool Multiline { get; set; }
    }
}
