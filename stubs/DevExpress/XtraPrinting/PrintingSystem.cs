// Stand-in for DevExpress DevExpress.XtraPrinting.PrintingSystem (DevExpress XtraPrinting is not available here)
using System.ComponentModel;
using DevExpress.XtraGrid.Export;

namespace DevExpress.XtraPrinting
{
    // Holds the document its links create
    public class PrintingSystem : Component
    {
        internal ExportTable Document { get; set; }
    }
}
