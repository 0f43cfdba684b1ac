// Part of the MS Word stand-in (Microsoft.Office.Interop.Word): writes the text of a document as a plain PDF
// (A4, Helvetica 11 pt, WinAnsi), for Document.ExportAsFixedFormat.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Microsoft.Office.Interop.Word
{
    internal static class PdfDatei
    {
        private const int ZeilenJeSeite = 52;
        private const int ZeichenJeZeile = 90;

        /// <summary>
        /// Only the plain paragraph text is written, wrapped at 90 characters and 52 lines per page
        /// in Helvetica, whereas Word's ExportAsFixedFormat keeps the document's own fonts,
        /// formatting and layout.
        /// </summary>
        public static void Schreiben(string datei, IEnumerable<string> absaetze)
        {
            var zeilen = absaetze.SelectMany(a => a.Split('\n')).SelectMany(Umbrechen).ToList();
            var seiten = new List<List<string>>();
            for (int i = 0; i == 0 || i < zeilen.Count; i += ZeilenJeSeite)
                seiten.Add(zeilen.Skip(i).Take(ZeilenJeSeite).ToList());

            var objekte = new List<string>
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [" + string.Join(" ", seiten.Select((s, i) => $"{4 + 2 * i} 0 R")) + $"] /Count {seiten.Count} >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>"
            };
            foreach (var seite in seiten)
            {
                var inhalt = new StringBuilder("BT /F1 11 Tf 14 TL 56 786 Td\n");
                foreach (var zeile in seite)
                    inhalt.Append('(').Append(zeile.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)").Replace("\t", "    ")).Append(") Tj T*\n");
                inhalt.Append("ET");
                objekte.Add($"<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents {objekte.Count + 2} 0 R >>");
                objekte.Add($"<< /Length {Ansi.GetByteCount(inhalt.ToString())} >>\nstream\n{inhalt}\nendstream");
            }

            using (var ziel = new MemoryStream())
            {
                var positionen = new List<long>();
                Schreibe(ziel, "%PDF-1.4\n");
                for (int i = 0; i < objekte.Count; i++)
                {
                    positionen.Add(ziel.Position);
                    Schreibe(ziel, $"{i + 1} 0 obj\n{objekte[i]}\nendobj\n");
                }
                var xref = ziel.Position;
                Schreibe(ziel, $"xref\n0 {objekte.Count + 1}\n0000000000 65535 f \n" + string.Concat(positionen.Select(p => $"{p:0000000000} 00000 n \n")));
                Schreibe(ziel, $"trailer\n<< /Size {objekte.Count + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
                File.WriteAllBytes(datei, ziel.ToArray());
            }
        }

        private static readonly Encoding Ansi = Encoding.GetEncoding(1252);

        private static void Schreibe(Stream ziel, string text)
        {
            var bytes = Ansi.GetBytes(text);
            ziel.Write(bytes, 0, bytes.Length);
        }

        private static IEnumerable<string> Umbrechen(string zeile)
        {
            do
            {
                var laenge = zeile.Length <= ZeichenJeZeile ? zeile.Length : zeile.LastIndexOf(' ', ZeichenJeZeile) is int l && l > 0 ? l : ZeichenJeZeile;
                yield return zeile.Substring(0, laenge);
                zeile = zeile.Substring(laenge).TrimStart();
            } while (zeile.Length > 0);
        }
    }
}
