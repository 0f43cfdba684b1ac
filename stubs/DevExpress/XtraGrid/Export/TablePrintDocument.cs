// Part of the DevExpress stand-in (DevExpress WinForms is not available here): prints an ExportTable
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

namespace DevExpress.XtraGrid.Export
{
    // The same pages as the PDF, drawn with GDI+ for a printer or the print preview
    internal sealed class TablePrintDocument : PrintDocument
    {
        private readonly ExportTable table;
        private readonly bool quer;
        private List<List<LayoutItem>> seiten;
        private int naechste;

        public TablePrintDocument(ExportTable table)
        {
            this.table = table;
            DocumentName = table.Title;
            quer = TableLayout.NeedsLandscape(table);
            // page settings need an installed printer (System.Drawing throws without one)
            if (PrinterSettings.InstalledPrinters.Count > 0) DefaultPageSettings.Landscape = quer;
        }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);
            seiten = TableLayout.Paginate(table, quer ? TableLayout.A4Height : TableLayout.A4Width, quer ? TableLayout.A4Width : TableLayout.A4Height);
            naechste = 0;
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            var g = e.Graphics;
            // layout units are points: printers draw in points (libgdiplus puts no text into a layout rectangle in its
            // default 1/100 inch there), bitmaps (preview) in pixels
            if (!PrintController.IsPreview) g.PageUnit = GraphicsUnit.Point;
            float faktor = g.PageUnit == GraphicsUnit.Point ? 1f : g.PageUnit == GraphicsUnit.Display ? 100f / 72f : g.DpiX / 72f;
            g.ScaleTransform(faktor, faktor);
            using (var normal = new Font(FontFamily.GenericSansSerif, TableLayout.FontSize, FontStyle.Regular, GraphicsUnit.World))
            using (var fett = new Font(FontFamily.GenericSansSerif, TableLayout.FontSize, FontStyle.Bold, GraphicsUnit.World))
            using (var links = new StringFormat { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap })
            using (var rechts = new StringFormat(links) { Alignment = StringAlignment.Far })
                foreach (var i in seiten[naechste])
                {
                    if (i.Text == null) g.DrawLine(Pens.Gray, i.X, i.Y, i.X + i.Width, i.Y);
                    else if (i.Shaded) g.FillRectangle(Brushes.LightGray, i.X, i.Y, i.Width, i.Height);
                    else g.DrawString(i.Text, i.Bold ? fett : normal, Brushes.Black, new RectangleF(i.X, i.Y, i.Width, i.Height), i.AlignRight ? rechts : links);
                }
            e.HasMorePages = ++naechste < seiten.Count;
        }
    }
}
