// Stand-in for DevExpress DevExpress.XtraPrinting.PrintableComponentLink (DevExpress XtraPrinting is not available here)
using System.ComponentModel;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Export;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraPrintingLinks;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraPrinting
{
    // Prints, previews and exports a component (a GridControl: the rows its view shows)
    public class PrintableComponentLink : Component
    {
        public PrintableComponentLink() : this(new PrintingSystem()) { }

        public PrintableComponentLink(PrintingSystem printingSystem)
        {
            PrintingSystem = printingSystem;
        }

        public PrintingSystem PrintingSystem { get; set; }
        public IComponent Component { get; set; }
        public PaperKind PaperKind { get; set; } = PaperKind.A4;

        public void CreateDocument() => PrintingSystem.Document = GridControlLink.Table(Component);

        public void ShowPreview()
        {
            CreateDocument();
            new PreviewForm((Component as Control)?.Name ?? "", GridControlLink.Pages(PrintingSystem.Document), Print).Show();
        }

        // Prints on the default printer; where there is none, writes the PDF into the temp folder
        public void Print()
        {
            if (PrinterSettings.InstalledPrinters.Count == 0)
            {
                var name = (Component as Control)?.Name;
                ExportToPdf(XtraReport.TempPdfPath(string.IsNullOrEmpty(name) ? "Tabelle" : name));
                return;
            }
            using (var dokument = Dokument()) dokument.Print();
        }

        // Lets the user choose the printer (none installed: as Print)
        public void PrintDlg()
        {
            if (PrinterSettings.InstalledPrinters.Count == 0) { Print(); return; }
            using (var dokument = Dokument())
            using (var dialog = new PrintDialog { Document = dokument, UseEXDialog = true })
                if (dialog.ShowDialog() == DialogResult.OK) dokument.Print();
        }

        public void ExportToPdf(string filePath)
        {
            CreateDocument();
            TableFileWriter.WritePdf(filePath, PrintingSystem.Document);
        }

        private PrintDocument Dokument()
        {
            CreateDocument();
            var dokument = new TablePrintDocument(PrintingSystem.Document);
            if (PaperKind == PaperKind.A4) dokument.DefaultPageSettings.PaperSize = new PaperSize("A4", 827, 1169);
            return dokument;
        }
    }
}
