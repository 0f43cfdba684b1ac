/*
 * Loads a set of position numbers from a Windows-1252 text file once, in the constructor, and
 * answers membership queries against that set. StandVom holds the date from a "Stand=" line.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Pin.Pelnelix.Edifact.Utilities
{
    /// <summary>
    /// Abrechnungspositionsverzeichnis. Datei: erste Zeile "Stand=TT.MM.JJJJ", danach je Zeile eine Nummer (optional ";Bezeichnung").
    /// </summary>
    public class AbrPosVerzeichnis
    {
        private readonly HashSet<string> _nummern = new HashSet<string>();

        public DateTime StandVom { get; private set; }

        public AbrPosVerzeichnis(string datei)
        {
            // A missing file is not an error: the set stays empty, every lookup answers false, and
            // StandVom keeps DateTime.MinValue.
            if (!File.Exists(datei)) return;
            foreach (var zeile in File.ReadAllLines(datei, Encoding.GetEncoding(1252)))
            {
                // A "Stand=" line is recognised on any line, not only the first; a later one
                // overwrites an earlier one, and an unparsable date leaves StandVom unchanged.
                if (zeile.StartsWith("Stand=", StringComparison.InvariantCultureIgnoreCase))
                {
                    DateTime stand;
                    if (DateTime.TryParseExact(zeile.Substring(6).Trim(), "dd.MM.yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out stand))
                        StandVom = stand;
                    continue;
                }
                // Only the text before the first semicolon counts, so " 123;Bezeichnung" gives
                // "123". Blank lines add nothing, and duplicates collapse in the set.
                var nummer = zeile.Split(';')[0].Trim();
                if (nummer.Length > 0) _nummern.Add(nummer);
            }
        }

        public bool IstAbrPosNoImVerzeichnis(string abrPosNo)
        {
            // Null or blank input gives false. The input is trimmed, but the match is
            // case-sensitive.
            return !string.IsNullOrWhiteSpace(abrPosNo) && _nummern.Contains(abrPosNo.Trim());
        }
    }
}
