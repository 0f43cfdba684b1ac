/*
 * Builds a minimal PDF 1.4 in memory. Each TIF page is re-encoded as JPEG and drawn over the whole
 * page, with the page size derived from pixel size and resolution. Objekt numbers objects from 1
 * in write order and records their byte offsets for the cross-reference table. The fixed numbering
 * (catalog 1, pages 2, then page, image and content per TIF page) therefore only holds while the
 * Objekt calls keep this order.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace Pin.EKV
{
    /// <summary>
    /// wandelt eine (mehrseitige) TIF-Datei in ein PDF um, je Seite ein JPEG-Bild in Originalgröße
    /// </summary>
    internal static class TifNachPdf
    {
        public static byte[] Konvertieren(string tifDatei)
        {
            var seiten = new List<(byte[] Jpeg, int Breite, int Hoehe, string Format)>();
            using (var bild = Image.FromFile(tifDatei))
            {
                // GetFrameCount(Page) gives the page count, and each page is made the active frame
                // before it is copied into a Bitmap.
                for (int i = 0; i < bild.GetFrameCount(FrameDimension.Page); i++)
                {
                    bild.SelectActiveFrame(FrameDimension.Page, i);
                    using (var seite = new Bitmap(bild))
                    using (var jpeg = new MemoryStream())
                    {
                        seite.Save(jpeg, ImageFormat.Jpeg);
                        // Seitengröße in Punkt (1/72 Zoll), ohne Auflösungsangabe 1 Punkt je Pixel
                        float dpiX = bild.HorizontalResolution > 1 ? bild.HorizontalResolution : 72, dpiY = bild.VerticalResolution > 1 ? bild.VerticalResolution : 72;
                        // 2480 x 3508 pixels at 300 dpi gives "595.2 841.92" points. The format
                        // keeps at most two decimals and always uses a dot.
                        var format = string.Format(CultureInfo.InvariantCulture, "{0:0.##} {1:0.##}", seite.Width * 72f / dpiX, seite.Height * 72f / dpiY);
                        seiten.Add((jpeg.ToArray(), seite.Width, seite.Height, format));
                    }
                }
            }

            var pdf = new MemoryStream();
            var positionen = new List<long>();
            // All PDF syntax written here is ASCII; only the stream data is written as raw bytes.
            void Schreibe(string text) { var b = Encoding.ASCII.GetBytes(text); pdf.Write(b, 0, b.Length); }
            void Objekt(string inhalt, byte[] daten = null)
            {
                // The offset is recorded before the object header, because the xref table needs
                // each object's start. The object number is its 1-based position in the list.
                positionen.Add(pdf.Position);
                Schreibe($"{positionen.Count} 0 obj\n{inhalt}\n");
                if (daten != null)
                {
                    Schreibe("stream\n");
                    pdf.Write(daten, 0, daten.Length);
                    Schreibe("\nendstream\n");
                }
                Schreibe("endobj\n");
            }

            Schreibe("%PDF-1.4\n");
            Objekt("<< /Type /Catalog /Pages 2 0 R >>");
            // Page i uses object 3+3i, its image 4+3i and its content stream 5+3i, so the second
            // page (i=1) uses 6, 7 and 8.
            Objekt($"<< /Type /Pages /Count {seiten.Count} /Kids [{string.Join(" ", seiten.Select((s, i) => $"{3 + 3 * i} 0 R"))}] >>");
            for (int i = 0; i < seiten.Count; i++)
            {
                var s = seiten[i];
                // Scales the unit-square image to the page: for "595.2 841.92" the stream reads "q
                // 595.2 0 0 841.92 0 0 cm /Im0 Do Q".
                var inhalt = Encoding.ASCII.GetBytes($"q {s.Format.Replace(" ", " 0 0 ")} 0 0 cm /Im0 Do Q");
                Objekt($"<< /Type /Page /Parent 2 0 R /MediaBox [0 0 {s.Format}] /Resources << /XObject << /Im0 {4 + 3 * i} 0 R >> >> /Contents {5 + 3 * i} 0 R >>");
                Objekt($"<< /Type /XObject /Subtype /Image /Width {s.Breite} /Height {s.Hoehe} /ColorSpace /DeviceRGB /BitsPerComponent 8 /Filter /DCTDecode /Length {s.Jpeg.Length} >>", s.Jpeg);
                Objekt($"<< /Length {inhalt.Length} >>", inhalt);
            }
            // The start of the xref table is written after startxref in the trailer.
            var xref = pdf.Position;
            // Entry 0 is the required free-list head, so /Size and the entry count are the object
            // count plus one.
            Schreibe($"xref\n0 {positionen.Count + 1}\n0000000000 65535 f \n");
            // Ten-digit offset, five-digit generation and a trailing space before the newline give
            // the fixed 20-byte entry length.
            foreach (var p in positionen) Schreibe($"{p:0000000000} 00000 n \n");
            Schreibe($"trailer\n<< /Size {positionen.Count + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
            return pdf.ToArray();
        }
    }
}
