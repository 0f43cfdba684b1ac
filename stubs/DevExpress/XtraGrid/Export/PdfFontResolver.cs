// Part of the DevExpress stand-in (DevExpress WinForms is not available here): fonts for PDFsharp
using System;
using System.IO;
using PdfSharp.Fonts;

namespace DevExpress.XtraGrid.Export
{
    // PDFsharp finds no font by itself on Linux: every family is drawn with DejaVu Sans (Debian package fonts-dejavu-core)
    internal sealed class PdfFontResolver : IFontResolver
    {
        private const string Ordner = "/usr/share/fonts/truetype/dejavu";
        private static readonly object Sperre = new object();

        // Call before any PDFsharp drawing; safe to call often
        public static void Install()
        {
            lock (Sperre)
                if (!(GlobalFontSettings.FontResolver is PdfFontResolver))
                    GlobalFontSettings.FontResolver = new PdfFontResolver();
        }

        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic) =>
            new FontResolverInfo(isBold ? "DejaVuSans-Bold" : "DejaVuSans");

        public byte[] GetFont(string faceName)
        {
            var datei = Path.Combine(Ordner, faceName + ".ttf");
            if (!File.Exists(datei))
                throw new FileNotFoundException("Font not found (install fonts-dejavu-core): " + datei, datei);
            return File.ReadAllBytes(datei);
        }
    }
}
