// Stand-in for DevExpress DevExpress.XtraReports.UI.XtraReport (DevExpress XtraReports is not available here)
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Drawing;
using DevExpress.XtraPrinting.Native;

namespace DevExpress.XtraReports.UI
{
    // A report: bands with controls bound to DataSource, laid out on pages (CreateDocument) that are
    // previewed, printed or written as PDF; the layout is saved and loaded as XML
    public class XtraReport : XtraReportBase
    {
        private ReportUnit reportUnit;
        private PaperKind paperKind = PaperKind.A4;
        private SizeF eigeneGroesse;
        private List<ReportPage> seiten;

        public Margins Margins { get; set; } = new Margins(100, 100, 100, 100);
        public bool Landscape { get; set; }
        public string DisplayName { get; set; } = "";
        public Watermark Watermark { get; } = new Watermark();

        // Changing the unit converts the margins and a custom page size
        public ReportUnit ReportUnit
        {
            get => reportUnit;
            set
            {
                float faktor = PointsPerUnit(reportUnit) / PointsPerUnit(value);
                Margins = new Margins((int)Math.Round(Margins.Left * faktor), (int)Math.Round(Margins.Right * faktor),
                    (int)Math.Round(Margins.Top * faktor), (int)Math.Round(Margins.Bottom * faktor));
                eigeneGroesse = new SizeF(eigeneGroesse.Width * faktor, eigeneGroesse.Height * faktor);
                reportUnit = value;
            }
        }

        public PaperKind PaperKind
        {
            get => paperKind;
            set
            {
                if (value == PaperKind.Custom) eigeneGroesse = PageSize;
                paperKind = value;
            }
        }

        // In ReportUnit, upright; setting it makes the paper Custom
        public Size PageSize
        {
            get
            {
                if (paperKind == PaperKind.Custom) return Size.Round(eigeneGroesse);
                var mm = PapierMm(paperKind);
                float proMm = 72f / 25.4f / PointsPerUnit(reportUnit);
                return new Size((int)Math.Round(mm.Width * proMm), (int)Math.Round(mm.Height * proMm));
            }
            set
            {
                eigeneGroesse = value;
                paperKind = PaperKind.Custom;
            }
        }

        public void CreateDocument() => seiten = ReportRenderer.Render(this);

        public void ExportToPdf(string path) => ExportToPdf(path, null);

        public void ExportToPdf(string path, PdfExportOptions options)
        {
            CreateDocument();
            using (var datei = File.Create(path)) ReportPdfWriter.Write(datei, Titel, seiten, options);
        }

        // Prints on the default printer; where there is none, writes the PDF into the temp folder
        public void Print()
        {
            if (PrinterSettings.InstalledPrinters.Count == 0) { ExportToPdf(TempPdfPath(Titel)); return; }
            using (var dokument = CreatePrintDocument()) dokument.Print();
        }

        // Lets the user choose the printer (none installed: the PDF goes into the temp folder as with Print)
        public DialogResult PrintDialog()
        {
            if (PrinterSettings.InstalledPrinters.Count == 0) { Print(); return DialogResult.OK; }
            using (var dokument = CreatePrintDocument())
            using (var dialog = new System.Windows.Forms.PrintDialog { Document = dokument, UseEXDialog = true })
            {
                var ergebnis = dialog.ShowDialog();
                if (ergebnis == DialogResult.OK) dokument.Print();
                return ergebnis;
            }
        }

        public void ShowPreview()
        {
            CreateDocument();
            new PreviewForm(Titel, seiten, Print).Show();
        }

        public DialogResult ShowPreviewDialog()
        {
            CreateDocument();
            using (var vorschau = new PreviewForm(Titel, seiten, Print)) return vorschau.ShowDialog();
        }

        // Replaces page settings, watermark, bands and controls; the data source and the report's own event handlers stay
        public void LoadLayout(Stream stream) => ReportLayoutXml.Load(this, stream);

        public void SaveLayoutToXml(string fileName)
        {
            using (var datei = File.Create(fileName)) SaveLayoutToXml(datei);
        }

        public void SaveLayoutToXml(Stream stream) => ReportLayoutXml.Save(this, stream);

        internal string Titel => !string.IsNullOrEmpty(DisplayName) ? DisplayName : !string.IsNullOrEmpty(Name) ? Name : GetType().Name;

        internal static float PointsPerUnit(ReportUnit unit) =>
            unit == ReportUnit.Pixels ? 0.75f : unit == ReportUnit.TenthsOfAMillimeter ? 72f / 254f : 0.72f;

        internal static string TempPdfPath(string name)
        {
            foreach (var c in Path.GetInvalidFileNameChars()) name = name.Replace(c, '_');
            var basis = Path.Combine(Path.GetTempPath(), name + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss"));
            var pfad = basis + ".pdf";
            for (int i = 2; File.Exists(pfad); i++) pfad = basis + "_" + i + ".pdf";
            return pfad;
        }

        private PrintDocument CreatePrintDocument()
        {
            CreateDocument();
            return new ReportPrintDocument(Titel, seiten, Landscape);
        }

        private static SizeF PapierMm(PaperKind art)
        {
            switch (art)
            {
                case PaperKind.A3: return new SizeF(297, 420);
                case PaperKind.A5: return new SizeF(148, 210);
                case PaperKind.Letter: return new SizeF(215.9f, 279.4f);
                case PaperKind.Legal: return new SizeF(215.9f, 355.6f);
                default: return new SizeF(210, 297);
            }
        }
    }
}
