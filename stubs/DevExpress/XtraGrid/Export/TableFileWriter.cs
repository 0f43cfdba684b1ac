// Part of the DevExpress stand-in (DevExpress WinForms is not available here): writes an ExportTable as XLS, XLSX or PDF
using System;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace DevExpress.XtraGrid.Export
{
    // Spreadsheets with NPOI (real .xls and .xlsx), PDF with PDFsharp; reusable by the report stand-in
    internal static class TableFileWriter
    {
        public static void WriteSpreadsheet(string path, ExportTable table, bool xlsx)
        {
            IWorkbook mappe = xlsx ? (IWorkbook)new XSSFWorkbook() : new HSSFWorkbook();
            var blatt = mappe.CreateSheet("Tabelle");
            var fett = mappe.CreateCellStyle();
            var fettSchrift = mappe.CreateFont();
            fettSchrift.IsBold = true;
            fett.SetFont(fettSchrift);
            var datum = mappe.CreateCellStyle();
            datum.DataFormat = mappe.CreateDataFormat().GetFormat("dd.mm.yyyy");

            int r = 0;
            var kopf = blatt.CreateRow(r++);
            for (int i = 0; i < table.Headers.Count; i++)
            {
                var zelle = kopf.CreateCell(i);
                zelle.SetCellValue(table.Headers[i]);
                zelle.CellStyle = fett;
                blatt.SetColumnWidth(i, Math.Min(255, Math.Max(4, table.Widths[i] / 7)) * 256);
            }
            foreach (var zeile in table.Rows)
            {
                var z = blatt.CreateRow(r++);
                for (int i = 0; i < zeile.Texts.Length; i++)
                {
                    var zelle = z.CreateCell(i);
                    var wert = zeile.Values != null && i < zeile.Values.Length ? zeile.Values[i] : null;
                    if (wert is DateTime d) { zelle.SetCellValue(d); zelle.CellStyle = datum; }
                    else if (wert is bool b) zelle.SetCellValue(b);
                    else if (wert != null && !(wert is string) && !(wert is Enum) && wert is IConvertible)
                        zelle.SetCellValue(Convert.ToDouble(wert));
                    else zelle.SetCellValue(zeile.Texts[i] ?? "");
                    if (zeile.GroupLevel >= 0 || zeile.Footer) zelle.CellStyle = fett;
                }
            }
            using (var datei = File.Create(path)) mappe.Write(datei);
        }

        public static void WritePdf(string path, ExportTable table)
        {
            PdfFontResolver.Install();
            bool quer = TableLayout.NeedsLandscape(table);
            float breite = quer ? TableLayout.A4Height : TableLayout.A4Width, hoehe = quer ? TableLayout.A4Width : TableLayout.A4Height;
            var dokument = new PdfDocument();
            dokument.Info.Title = table.Title;
            var normal = new XFont("DejaVu Sans", TableLayout.FontSize, XFontStyleEx.Regular);
            var fett = new XFont("DejaVu Sans", TableLayout.FontSize, XFontStyleEx.Bold);
            foreach (var seiteninhalt in TableLayout.Paginate(table, breite, hoehe))
            {
                var seite = dokument.AddPage();
                seite.Width = XUnit.FromPoint(breite);
                seite.Height = XUnit.FromPoint(hoehe);
                using (var g = XGraphics.FromPdfPage(seite))
                    foreach (var e in seiteninhalt)
                    {
                        if (e.Text == null) { g.DrawLine(XPens.Gray, e.X, e.Y, e.X + e.Width, e.Y); continue; }
                        var rahmen = new XRect(e.X, e.Y, Math.Max(1, e.Width), e.Height);
                        if (e.Shaded) { g.DrawRectangle(XBrushes.LightGray, rahmen); continue; }
                        if (e.Text.Length == 0) continue;
                        var zustand = g.Save();
                        g.IntersectClip(rahmen);
                        g.DrawString(e.Text, e.Bold ? fett : normal, XBrushes.Black, rahmen,
                            e.AlignRight ? XStringFormats.CenterRight : XStringFormats.CenterLeft);
                        g.Restore(zustand);
                    }
            }
            dokument.Save(path);
        }
    }
}
