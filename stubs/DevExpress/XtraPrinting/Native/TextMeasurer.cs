// Part of the DevExpress stand-in (DevExpress XtraPrinting is not available here): wraps report texts into lines
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraGrid.Export;
using PdfSharp.Drawing;

namespace DevExpress.XtraPrinting.Native
{
    // Measures with the font the PDF is written in (DejaVu Sans), so layout, PDF and printout agree
    internal static class TextMeasurer
    {
        private static readonly object Sperre = new object();
        private static XGraphics messung;

        public static XFont PdfFont(string family, float size, FontStyle style)
        {
            PdfFontResolver.Install();
            var stil = (style & FontStyle.Bold) != 0 ? XFontStyleEx.Bold : XFontStyleEx.Regular;
            return new XFont(family ?? "Arial", size, stil);
        }

        public static float LineHeight(XFont font) => (float)font.GetHeight();

        // Breaks at line feeds, then between words where a line gets wider than the given width
        public static string[] Wrap(string text, XFont font, float width, bool wordWrap)
        {
            var zeilen = new List<string>();
            lock (Sperre)
            {
                if (messung == null) messung = XGraphics.CreateMeasureContext(new XSize(2000, 2000), XGraphicsUnit.Point, XPageDirection.Downwards);
                foreach (var absatz in (text ?? "").Replace("\r\n", "\n").Split('\n'))
                {
                    if (!wordWrap || messung.MeasureString(absatz, font).Width <= width) { zeilen.Add(absatz); continue; }
                    var zeile = "";
                    foreach (var wort in absatz.Split(' '))
                    {
                        var versuch = zeile.Length == 0 ? wort : zeile + " " + wort;
                        if (zeile.Length > 0 && messung.MeasureString(versuch, font).Width > width)
                        {
                            zeilen.Add(zeile);
                            zeile = wort;
                        }
                        else zeile = versuch;
                    }
                    zeilen.Add(zeile);
                }
            }
            return zeilen.ToArray();
        }
    }
}
