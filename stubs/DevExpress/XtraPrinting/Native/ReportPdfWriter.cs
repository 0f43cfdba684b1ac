// Part of the DevExpress stand-in (DevExpress XtraPrinting is not available here): writes laid-out report pages as PDF
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using DevExpress.XtraPrinting.Drawing;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace DevExpress.XtraPrinting.Native
{
    internal static class ReportPdfWriter
    {
        public static void Write(Stream ziel, string titel, List<ReportPage> seiten, PdfExportOptions optionen)
        {
            var dokument = new PdfDocument();
            dokument.Info.Title = titel ?? "";
            foreach (var s in seiten)
            {
                var seite = dokument.AddPage();
                seite.Width = XUnit.FromPoint(s.Width);
                seite.Height = XUnit.FromPoint(s.Height);
                using (var g = XGraphics.FromPdfPage(seite))
                {
                    foreach (var e in s.Items) Zeichne(g, e, optionen);
                    Wasserzeichen(g, s);
                }
            }
            dokument.Save(ziel, false);
        }

        private static void Zeichne(XGraphics g, PageItem e, PdfExportOptions optionen)
        {
            var r = new XRect(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height);
            switch (e.Kind)
            {
                case PageItemKind.Line:
                    g.DrawLine(new XPen(XColor.FromArgb(e.ForeColor.ToArgb()), e.LineWidth), r.Left, r.Top, r.Right, r.Bottom);
                    break;
                case PageItemKind.Frame:
                    if (e.BackColor.A > 0) g.DrawRectangle(new XSolidBrush(XColor.FromArgb(e.BackColor.ToArgb())), r);
                    var stift = new XPen(XColor.FromArgb(e.ForeColor.ToArgb()), e.LineWidth);
                    if ((e.Borders & BorderSide.Left) != 0) g.DrawLine(stift, r.Left, r.Top, r.Left, r.Bottom);
                    if ((e.Borders & BorderSide.Top) != 0) g.DrawLine(stift, r.Left, r.Top, r.Right, r.Top);
                    if ((e.Borders & BorderSide.Right) != 0) g.DrawLine(stift, r.Right, r.Top, r.Right, r.Bottom);
                    if ((e.Borders & BorderSide.Bottom) != 0) g.DrawLine(stift, r.Left, r.Bottom, r.Right, r.Bottom);
                    break;
                case PageItemKind.Picture:
                    using (var daten = new MemoryStream())
                    {
                        if (optionen != null && optionen.ConvertImagesToJpeg) SpeichereJpeg(e.Image, daten, (long)optionen.ImageQuality);
                        else e.Image.Save(daten, ImageFormat.Png);
                        daten.Position = 0;
                        using (var bild = XImage.FromStream(daten)) g.DrawImage(bild, r);
                    }
                    break;
                default:
                    var font = TextMeasurer.PdfFont(e.FontFamily, e.FontSize, e.FontStyle);
                    var pinsel = new XSolidBrush(XColor.FromArgb(e.ForeColor.ToArgb()));
                    var zustand = g.Save();
                    g.IntersectClip(new XRect(r.X, r.Y, Math.Max(1, r.Width), Math.Max(1, r.Height)));
                    float y = TextTop(e);
                    foreach (var zeile in e.Lines)
                    {
                        g.DrawString(zeile, font, pinsel, new XRect(r.X + 1, y, Math.Max(1, r.Width - 2), e.LineHeight), Format(e.Alignment));
                        y += e.LineHeight;
                    }
                    g.Restore(zustand);
                    break;
            }
        }

        // Where the first line starts, from the vertical part of the alignment
        internal static float TextTop(PageItem e)
        {
            float frei = e.Bounds.Height - e.Lines.Length * e.LineHeight;
            int a = (int)e.Alignment;
            if (frei <= 0 || a < 16) return e.Bounds.Y;
            return e.Bounds.Y + (a < 256 ? frei / 2 : frei);
        }

        private static XStringFormat Format(TextAlignment a)
        {
            switch (a)
            {
                case TextAlignment.TopCenter: case TextAlignment.MiddleCenter: case TextAlignment.BottomCenter: return XStringFormats.TopCenter;
                case TextAlignment.TopRight: case TextAlignment.MiddleRight: case TextAlignment.BottomRight: return XStringFormats.TopRight;
                default: return XStringFormats.TopLeft;
            }
        }

        private static void SpeichereJpeg(Image bild, Stream ziel, long qualitaet)
        {
            var codec = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid);
            using (var parameter = new EncoderParameters(1))
            {
                parameter.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, qualitaet);
                bild.Save(ziel, codec, parameter);
            }
        }

        private static void Wasserzeichen(XGraphics g, ReportPage s)
        {
            var w = s.Watermark;
            if (w == null || string.IsNullOrEmpty(w.Text)) return;
            var font = TextMeasurer.PdfFont(w.Font.FontFamily.Name, w.Font.SizeInPoints, w.Font.Style);
            var farbe = XColor.FromArgb(255 - Math.Max(0, Math.Min(255, w.TextTransparency)), w.ForeColor.R, w.ForeColor.G, w.ForeColor.B);
            var zustand = g.Save();
            g.TranslateTransform(s.Width / 2, s.Height / 2);
            g.RotateTransform(WatermarkAngle(w.TextDirection, s.Width, s.Height));
            g.DrawString(w.Text, font, new XSolidBrush(farbe), 0, 0, XStringFormats.Center);
            g.Restore(zustand);
        }

        // Degrees, clockwise on the page (y downwards)
        internal static double WatermarkAngle(DirectionMode richtung, float breite, float hoehe)
        {
            double diagonale = Math.Atan2(hoehe, breite) * 180 / Math.PI;
            switch (richtung)
            {
                case DirectionMode.ForwardDiagonal: return -diagonale;
                case DirectionMode.BackwardDiagonal: return diagonale;
                case DirectionMode.Vertical: return -90;
                default: return 0;
            }
        }
    }
}
