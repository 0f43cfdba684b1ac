// Part of the DevExpress stand-in (DevExpress XtraPrinting is not available here): prints laid-out report pages
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

namespace DevExpress.XtraPrinting.Native
{
    // The same pages as the PDF, drawn with GDI+ for a printer or the print preview
    internal sealed class ReportPrintDocument : PrintDocument
    {
        private readonly List<ReportPage> seiten;
        private int naechste;

        public ReportPrintDocument(string name, List<ReportPage> seiten, bool landscape)
        {
            this.seiten = seiten;
            DocumentName = name ?? "";
            DefaultPageSettings.Landscape = landscape;
            // paper in hundredths of an inch, upright
            if (seiten.Count > 0)
            {
                float b = seiten[0].Width, h = seiten[0].Height;
                if (landscape) { var t = b; b = h; h = t; }
                DefaultPageSettings.PaperSize = new PaperSize("Bericht", (int)Math.Round(b * 100 / 72), (int)Math.Round(h * 100 / 72));
            }
        }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);
            naechste = 0;
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            DrawPage(e.Graphics, seiten[naechste], true);
            e.HasMorePages = ++naechste < seiten.Count;
        }

        // Also used for the preview's page images
        internal static void DrawPage(Graphics g, ReportPage seite, bool drucker = false)
        {
            // points as world units: on a printer PageUnit = Point (libgdiplus draws texts in points there, whatever DpiX
            // says), on a bitmap pixels scaled to points (Mono places texts wrongly with PageUnit = Point); fonts go in "pixels"
            g.PageUnit = drucker ? GraphicsUnit.Point : GraphicsUnit.Pixel;
            if (!drucker) g.ScaleTransform(g.DpiX / 72f, g.DpiY / 72f);
            foreach (var i in seite.Items) Zeichne(g, i);
            var w = seite.Watermark;
            if (w == null || string.IsNullOrEmpty(w.Text)) return;
            var zustand = g.Save();
            g.TranslateTransform(seite.Width / 2, seite.Height / 2);
            g.RotateTransform((float)ReportPdfWriter.WatermarkAngle(w.TextDirection, seite.Width, seite.Height));
            using (var pinsel = new SolidBrush(Color.FromArgb(255 - Math.Max(0, Math.Min(255, w.TextTransparency)), w.ForeColor)))
            using (var font = new Font(w.Font.FontFamily, w.Font.SizeInPoints, w.Font.Style, GraphicsUnit.Pixel))
            using (var mitte = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                g.DrawString(w.Text, font, pinsel, 0, 0, mitte);
            g.Restore(zustand);
        }

        private static void Zeichne(Graphics g, PageItem i)
        {
            var r = i.Bounds;
            switch (i.Kind)
            {
                case PageItemKind.Line:
                    using (var stift = new Pen(i.ForeColor, i.LineWidth)) g.DrawLine(stift, r.Left, r.Top, r.Right, r.Bottom);
                    break;
                case PageItemKind.Frame:
                    if (i.BackColor.A > 0) using (var pinsel = new SolidBrush(i.BackColor)) g.FillRectangle(pinsel, r);
                    using (var stift = new Pen(i.ForeColor, i.LineWidth))
                    {
                        if ((i.Borders & BorderSide.Left) != 0) g.DrawLine(stift, r.Left, r.Top, r.Left, r.Bottom);
                        if ((i.Borders & BorderSide.Top) != 0) g.DrawLine(stift, r.Left, r.Top, r.Right, r.Top);
                        if ((i.Borders & BorderSide.Right) != 0) g.DrawLine(stift, r.Right, r.Top, r.Right, r.Bottom);
                        if ((i.Borders & BorderSide.Bottom) != 0) g.DrawLine(stift, r.Left, r.Bottom, r.Right, r.Bottom);
                    }
                    break;
                case PageItemKind.Picture:
                    g.DrawImage(i.Image, r);
                    break;
                default:
                    int a = (int)i.Alignment;
                    var ausrichtung = (a & (2 | 32 | 512)) != 0 ? StringAlignment.Center : (a & (4 | 64 | 1024)) != 0 ? StringAlignment.Far : StringAlignment.Near;
                    using (var font = new Font(i.FontFamily, i.FontSize, i.FontStyle, GraphicsUnit.Pixel))
                    using (var pinsel = new SolidBrush(i.ForeColor))
                    using (var format = new StringFormat { Alignment = ausrichtung, FormatFlags = StringFormatFlags.NoWrap })
                    {
                        float y = ReportPdfWriter.TextTop(i);
                        float x = ausrichtung == StringAlignment.Near ? r.X + 1 : ausrichtung == StringAlignment.Center ? r.X + r.Width / 2 : r.Right - 1;
                        foreach (var zeile in i.Lines)
                        {
                            g.DrawString(zeile, font, pinsel, new PointF(x, y), format);
                            y += i.LineHeight;
                        }
                    }
                    break;
            }
        }
    }
}
