// Stand-in for Microsoft.VisualBasic.FileIO.TextFieldParser (Visual Basic runtime, not available in Mono here):
// reads delimited text line by line; blank lines are skipped, fields may be enclosed in double quotes ("" = one quote), fields are trimmed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Microsoft.VisualBasic.FileIO
{
    public class TextFieldParser : IDisposable
    {
        private readonly StreamReader _reader;
        private string[] _delimiters = { "," };

        public TextFieldParser(string path, Encoding defaultEncoding)
        {
            _reader = new StreamReader(path, defaultEncoding, true);
        }

        public void SetDelimiters(params string[] delimiters)
        {
            _delimiters = delimiters;
        }

        public string[] ReadFields()
        {
            string zeile;
            do
            {
                zeile = _reader.ReadLine();
                if (zeile == null) return null;
            } while (zeile.Trim().Length == 0);

            var felder = new List<string>();
            var feld = new StringBuilder();
            bool inAnfuehrung = false;
            for (int i = 0; i < zeile.Length; i++)
            {
                char c = zeile[i];
                if (inAnfuehrung)
                {
                    if (c == '"' && i + 1 < zeile.Length && zeile[i + 1] == '"') { feld.Append('"'); i++; }
                    else if (c == '"') inAnfuehrung = false;
                    else feld.Append(c);
                    // ein Zeilenumbruch im Feld: die Folgezeile gehört dazu
                    if (inAnfuehrung && i == zeile.Length - 1 && _reader.Peek() >= 0) { feld.Append('\n'); zeile += _reader.ReadLine(); }
                    continue;
                }
                string trenner = Array.Find(_delimiters, d => !string.IsNullOrEmpty(d) && string.CompareOrdinal(zeile, i, d, 0, d.Length) == 0);
                if (trenner != null)
                {
                    felder.Add(feld.ToString().Trim());
                    feld.Clear();
                    i += trenner.Length - 1;
                }
                else if (c == '"' && feld.ToString().Trim().Length == 0)
                {
                    feld.Clear();
                    inAnfuehrung = true;
                }
                else
                {
                    feld.Append(c);
                }
            }
            // A quote still open at the end of the input just ends the last field here, whereas
            // the Visual Basic parser throws MalformedLineException.
            felder.Add(feld.ToString().Trim());
            return felder.ToArray();
        }

        public void Close() => _reader.Dispose();

        public void Dispose() => _reader.Dispose();
    }
}
