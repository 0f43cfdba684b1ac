/*
 * Builds a small two-column DevExpress grid bound to a list of Artikel, and a report with a bound
 * header and a detail table. Each test hands one of them to an export or print helper and then
 * finds the written file in the temp folder by name pattern and write time. The xlsx is read back
 * with NPOI, while PDFs are turned into text through the external pdftotext program and then
 * deleted. The two tests that print through a printer return without checking anything when a
 * printer is installed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;
using NPOI.XSSF.UserModel;
using Pin.Tools.Helpers.WinForms;
using Pin.Tools.PinPrinting;
using Xunit;

namespace Mini302.Tests.Printing
{
    // Export and print of grids and reports through Pin.Tools.WinForms (no printer here: printouts become PDFs in the temp folder)
    public class GridUndBerichtDruckTests
    {
        /// <summary>
        /// Public so the grid and the report can bind to its properties by name.
        /// </summary>
        public class Artikel
        {
            public string Bezeichnung { get; set; }
            public decimal Preis { get; set; }
        }

        /// <summary>
        /// The view's GridControl holds a List&lt;Artikel&gt;; the columns are added with visible
        /// indexes 0 and 1, so exports show Bezeichnung before Preis.
        /// </summary>
        private static GridView Tabelle()
        {
            var grid = new GridControl();
            var view = new GridView();
            view.Columns.AddRange(new[]
            {
                new GridColumn { FieldName = "Bezeichnung", Caption = "Bezeichnung", Visible = true, VisibleIndex = 0 },
                new GridColumn { FieldName = "Preis", Caption = "Preis", Visible = true, VisibleIndex = 1 },
            });
            grid.MainView = view;
            grid.DataSource = new List<Artikel>
            {
                new Artikel { Bezeichnung = "Kompressionsstrumpf", Preis = 49.90m },
                new Artikel { Bezeichnung = "Gehstock", Preis = 12.50m },
            };
            return view;
        }

        // The newest file in the temp folder matching the pattern written since the given time
        private static string NeuesteDatei(string muster, DateTime seit) =>
            new DirectoryInfo(Path.GetTempPath()).GetFiles(muster).Where(f => f.LastWriteTime >= seit)
                .OrderByDescending(f => f.LastWriteTime).Select(f => f.FullName).FirstOrDefault();

        // The PDF's text as pdftotext (poppler-utils) reads it; the file is removed
        private static string PdfText(string pdf)
        {
            Assert.NotNull(pdf);
            // -layout keeps the column arrangement, and the trailing '-' sends the text to
            // standard output, which is redirected and read here; the path is quoted in case it
            // has spaces.
            var start = new ProcessStartInfo("pdftotext", "-layout \"" + pdf + "\" -") { RedirectStandardOutput = true, UseShellExecute = false };
            using (var p = Process.Start(start))
            {
                var text = p.StandardOutput.ReadToEnd();
                // Standard output is read to the end before WaitForExit, so a full pipe cannot
                // block the process; the PDF is deleted only after pdftotext has finished.
                p.WaitForExit();
                File.Delete(pdf);
                return text;
            }
        }

        [Fact]
        public void ExcelExport_SchreibtXlsxMitDenZeilen()
        {
            // The cut-off lies one second in the past, so a file whose write time falls just
            // before this moment is still matched.
            var seit = DateTime.Now.AddSeconds(-1);
            XtraGridExport.ExcelExport(Tabelle(), false);

            // The export returns no path, so the file is located by its pattern and write time.
            var datei = NeuesteDatei("*.tmp.xlsx", seit);
            Assert.NotNull(datei);
            using (var s = File.OpenRead(datei))
            {
                var blatt = new XSSFWorkbook(s).GetSheetAt(0);
                // Row 0 holds the captions; rows 1 and 2 hold the two Artikel in list order.
                Assert.Equal("Bezeichnung", blatt.GetRow(0).GetCell(0).StringCellValue);
                Assert.Equal("Gehstock", blatt.GetRow(2).GetCell(0).StringCellValue);
                // 49.90m comes back as a double and is compared to three decimal places.
                Assert.Equal(49.9, blatt.GetRow(1).GetCell(1).NumericCellValue, 3);
            }
            File.Delete(datei);
        }

        [Fact]
        public void PrintXtraGrid_SchreibtPdfMitDenZeilen()
        {
            var seit = DateTime.Now.AddSeconds(-1);
            // The helper must report true; the PDF text must then contain both article names.
            Assert.True(PinPrintXtraControlToPdf.PrintXtraGrid(Tabelle().GridControl, false, false));

            var text = PdfText(NeuesteDatei("*.tmp.pdf", seit));
            Assert.Contains("Kompressionsstrumpf", text);
            Assert.Contains("Gehstock", text);
        }

        [Fact]
        public void PrintView_OhneDrucker_LegtPdfDerTabelleAb()
        {
            // With any installed printer the test ends here without assertions.
            if (PrinterSettings.InstalledPrinters.Count > 0) return;
            var seit = DateTime.Now.AddSeconds(-1);
            XtraGridExport.PrintView(Tabelle(), false);

            var text = PdfText(NeuesteDatei("Tabelle_*.pdf", seit));
            Assert.Contains("Kompressionsstrumpf", text);
        }

        [Fact]
        public void PrintReport_OhneDrucker_LegtPdfMitDenGebundenenWertenAb()
        {
            if (PrinterSettings.InstalledPrinters.Count > 0) return;
            var kopf = new XRLabel { LocationF = new System.Drawing.PointF(0, 0), SizeF = new System.Drawing.SizeF(400, 25) };
            // The bound Kunde is inserted into 'Rechnung für {0}'; with no data source given, the
            // binding uses the report's DataSource.
            kopf.DataBindings.Add("Text", null, "Kunde", "Rechnung für {0}");
            var zeile = new XRTableRow();
            zeile.Cells.AddRange(new[] { new XRTableCell(), new XRTableCell() });
            // The member paths start with Positionen, the DataMember of the detail report band, so
            // each array element fills one table row.
            zeile.Cells[0].DataBindings.Add("Text", null, "Positionen.Bezeichnung");
            // Preis is formatted with two decimals and the suffix EUR.
            zeile.Cells[1].DataBindings.Add("Text", null, "Positionen.Preis", "{0:0.00} EUR");
            var tabelle = new XRTable { SizeF = new System.Drawing.SizeF(600, 25) };
            tabelle.Rows.Add(zeile);
            var positionen = new DetailReportBand { DataMember = "Positionen" };
            positionen.Bands.Add(new DetailBand { HeightF = 25 });
            positionen.Bands[0].Controls.Add(tabelle);
            // DisplayName reappears in the PDF name that the test later looks for as
            // Testrechnung_*.pdf.
            var bericht = new XtraReport
            {
                DisplayName = "Testrechnung",
                DataSource = new { Kunde = "Erika Mustermann", Positionen = new[] { new Artikel { Bezeichnung = "Gehstock", Preis = 12.5m }, new Artikel { Bezeichnung = "Rollator", Preis = 89m } } },
            };
            bericht.Bands.Add(new ReportHeaderBand { HeightF = 30 });
            bericht.Bands[0].Controls.Add(kopf);
            bericht.Bands.Add(positionen);
            var seit = DateTime.Now.AddSeconds(-1);

            // Printing to a printer is requested; without a printer the output is expected as a
            // PDF in the temp folder.
            new PinReportRegistry().PrintReport(bericht, PinPrintOptions.PrintToPrinter);

            var text = PdfText(NeuesteDatei("Testrechnung_*.pdf", seit));
            Assert.Contains("Rechnung für Erika Mustermann", text);
            Assert.Contains("Rollator", text);
            // The expected price is formatted with the current culture, as the report's format
            // string is, so the check holds for either decimal mark.
            Assert.Contains(string.Format("{0:0.00} EUR", 12.5m), text);
        }
    }
}
