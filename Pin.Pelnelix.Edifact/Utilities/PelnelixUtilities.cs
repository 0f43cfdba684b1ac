/*
 * Turns segment objects into segment text and offers small lookups. ConvertPelnelixSegment reads
 * each attributed property through reflection and stores its value in the attribute. It then
 * groups the attributes by element position and has ConcatSubElements format, escape and join the
 * parts of each position. Each element is cut to its maximum length without splitting an escape
 * pair, and trailing empty elements are removed. The status and aid-number helpers normalise input
 * for the validator, and PelnelixUtilities maps fund associations to and from short and long
 * texts.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Pin.Pelnelix.Edifact.Segmente.P302;

namespace Pin.Pelnelix.Edifact.Utilities
{
    public static class PelnelixConverter
    {
        public static string ConvertVersichertenStatus(string status)
        {
            // Blank input, or any length other than 2 or 5, gives an empty string. A
            // five-character status is kept as it is, and a two-character one gets three zeros in
            // the middle, so 19 becomes 10009.
            if (string.IsNullOrWhiteSpace(status) || status.Length != 2 & status.Length != 5) return "";
            if (status.Length == 5) return status;
            return status[0] + "000" + status[1];
        }

        public static string ConvertHimiNummer(string himi)
        {
            // wenn punkte, oder maxLength <= 10 konvertiere
            if (!himi.Contains('.') && himi.Length <= 10) return himi.PadLeft(10, '0');
            return String.Join("", himi.Split('.'));
        }

        public static string ConvertPelnelixSegment(PelnelixSegmentBase segment,
            string trennerSeg, string trennerIntern, string ende, string escape)
        {
            var atts = new List<PelnelixElementAttribute>();
            foreach (var inf in segment.GetType().GetProperties(System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public))
            {
                var o = inf.GetCustomAttributes(typeof(PelnelixElementAttribute), false);
                if (o.Length > 0)
                {
                    var e = o[0] as PelnelixElementAttribute;
                    e.Wert = inf.GetValue(segment, null);
                    atts.Add(e);
                }
            }
            StringBuilder sb = new StringBuilder(segment.SegmentKennung);
            var hashAddedPositions = new HashSet<int>();
            // Each position is written once, with all attributes of that position joined as its
            // sub-elements. The separator is written even when the value is skipped, so later
            // elements keep their place.
            foreach (PelnelixElementAttribute element in atts.OrderBy(e => e.Position))
            {
                if (hashAddedPositions.Contains(element.Position)) continue;
                hashAddedPositions.Add(element.Position);
                sb.Append(trennerSeg);
                var teil = ConcatSubElements(
                    atts.Where(e => e.Position == element.Position).ToList(),
                    trennerSeg, trennerIntern, ende, escape);
                // A blank value is left out only when the first attribute at that position is
                // optional; required values are written even when blank.
                if (!string.IsNullOrWhiteSpace(teil) | !element.KannFeld)
                {
                    // MaxLaenge counts visible characters, and an escape pair counts as one.
                    if (element.MaxLaenge > 0 && teil.Length > element.MaxLaenge)
                        teil = KuerzeMaskiert(teil, element.MaxLaenge, escape);
                    sb.Append(teil);
                }
            }
            string result = sb.ToString();
            // Strips trailing separators that are not escaped, so empty elements at the end
            // disappear; NAD+a+b++ becomes NAD+a+b before the terminator is added.
            while (result.LastIndexOf(trennerSeg) == result.Length - 1 && !IstMaskiert(result, result.Length - 1, escape))
                result = result.Substring(0, result.Length - 1);

            return result + ende;
        }

        private static string ConcatSubElements(List<PelnelixElementAttribute> atts,
            string trennerSeg, string trennerIntern, string ende, string escape)
        {
            var sb = new StringBuilder();
            var listEscapeIntern = new string[] { trennerSeg, trennerIntern, ende, escape };
            var listEscapeString = new string[] { trennerSeg, trennerIntern, ende, escape, ",", ":" };
            // Numbers are formatted with a German culture whose decimal marks are forced to a
            // comma, so 12.5 with format 0.00 gives 12,50.
            var format = new CultureInfo("de-DE").NumberFormat;
            format.CurrencyDecimalSeparator = ",";
            format.NumberDecimalSeparator = ",";
            format.PercentDecimalSeparator = ",";
            foreach (PelnelixElementAttribute att in atts.OrderBy(a => a.SubPosition).ToList())
            {
                // Optional parts that are null or numeric zero leave no empty slot, so the next
                // part moves up; A, then zero, then C gives A:C.
                if (IstLeeresKannFeld(att)) continue; // ignorieren
                if (att.Wert == null) att.Wert = !string.IsNullOrEmpty(att.DefaultString) ? att.DefaultString : string.Empty;
                string teil = "";
                // Dates without a format are written as yyyyMMdd, and that format is then stored
                // on the attribute.
                if ((att.Wert is DateTime | att.Wert is DateTime?) & string.IsNullOrWhiteSpace(att.FormatString))
                    att.FormatString = ((att.Wert is DateTime | att.Wert is DateTime?) & string.IsNullOrWhiteSpace(att.FormatString)) ? "yyyyMMdd" : "";
                if (!string.IsNullOrWhiteSpace(att.FormatString)) // mit FormatString formatieren
                    teil = String.Format(format, "{0:" + att.FormatString + "}", att.Wert);
                else teil = att.Wert.ToString();

                // Strings also get commas and colons escaped and lose their line breaks. Other
                // values only get the separators and the escape character escaped, so a decimal
                // comma stays plain.
                if (att.Wert is string)
                {
                    teil = EscapePelnelixString(teil, escape, listEscapeString);
                    if (teil.Contains("\n"))
                        teil = teil.Replace("\n", "");
                    if (teil.Contains("\r"))
                        teil = teil.Replace("\r", "");
                }
                else teil = EscapePelnelixString(teil, escape, listEscapeIntern);

                if (sb.Length > 0) sb.Append(trennerIntern);
                sb.Append(teil);
            }
            return sb.ToString();
        }

        private static string KuerzeMaskiert(string text, int maxLaenge, string escape)
        {
            int i = 0, anzahl = 0;
            while (i < text.Length && anzahl < maxLaenge)
            {
                // An escape followed by another character moves two positions but counts as one
                // character, so ab?+cd with maximum 3 gives ab?+.
                i += (string.CompareOrdinal(text, i, escape, 0, escape.Length) == 0 && i + escape.Length < text.Length) ? escape.Length + 1 : 1;
                anzahl++;
            }
            return text.Substring(0, i);
        }

        private static bool IstMaskiert(string text, int index, string escape)
        {
            int anzahl = 0;
            while (index - anzahl > 0 && text[index - anzahl - 1] == escape[0]) anzahl++;
            return anzahl % 2 == 1;
        }

        private static bool IstLeeresKannFeld(PelnelixElementAttribute att)
        {
            // Only optional fields can count as empty, and only when null or an int or decimal
            // equal to zero; an empty string is not treated as empty here.
            if (!att.KannFeld) return false;
            if (att.Wert == null) return true;
            if (att.Wert is decimal?) return ((decimal?)att.Wert) == 0;
            if (att.Wert.GetType() == typeof(decimal)) return ((decimal)att.Wert)==Decimal.Zero;
            if (att.Wert is int?) return ((int?)att.Wert) == 0;
            if (att.Wert.GetType() == typeof(int)) return ((int)att.Wert) == 0;
            return false;
        }

        public static string EscapePelnelixString(string text, string escape, params string[] interneZeichen)
        {
            // The escape character is doubled first, so the escapes added afterwards are not
            // doubled again; a+b? becomes a?+b??.
            text = text.Replace(escape, escape + escape);

            interneZeichen.Where(z => z != escape).Distinct().ToList().ForEach(
                z => text = text.Replace(z, escape + z));
            return text;
        }
    }

    public static class PelnelixUtilities // stand v. 17.07.
    {
        public const int PseudoIk = 999999999;

        public static string KassenVerbandLang(PelnelixKassenVerband kv)
        {
            switch (kv)
            {
                case PelnelixKassenVerband.Aok:
                    return "AOK";
                case PelnelixKassenVerband.Bk:
                    return "Betriebskrankenkassen";
                case PelnelixKassenVerband.Ek:
                    return "Ersatzkassen";
                case PelnelixKassenVerband.Ik:
                    return "Innungskassen";
                case PelnelixKassenVerband.Bn:
                    return "Knappschaft";
                case PelnelixKassenVerband.Lk:
                    return "Landwirtschaftliche Kassen";
                case PelnelixKassenVerband.Se:
                    return "Seekasse";
                default:
                    return "ubk.";
            }
        }

        public static string KassenVerbandKurz(PelnelixKassenVerband kv)
        {
            switch (kv)
            {
                case PelnelixKassenVerband.Aok:
                    return "AO";
                case PelnelixKassenVerband.Bk:
                case PelnelixKassenVerband.Ek:
                case PelnelixKassenVerband.Ik:
                case PelnelixKassenVerband.Bn:
                case PelnelixKassenVerband.Lk:
                case PelnelixKassenVerband.Se:
                    // Known associations return their enum name in upper case, and the Aok member
                    // returns AO, so each result is accepted again by
                    // KassenVerbandFromKtKurzzeichen.
                    return kv.ToString().ToUpper();
                default:
                    return "ubk.";
            }
        }

        public static PelnelixKassenVerband KassenVerbandFromKtKurzzeichen(string ktKurz)
        {
            // Matching ignores letter case because of the upper-casing, and any unknown short code
            // gives Unbekannt.
            ktKurz = ktKurz.ToUpper();
            switch (ktKurz)
            {
                case "AO":
                    return PelnelixKassenVerband.Aok;
                case "BK":
                    return PelnelixKassenVerband.Bk;
                case "EK":
                    return PelnelixKassenVerband.Ek;
                case "IK":
                    return PelnelixKassenVerband.Ik;
                case "BN":
                    return PelnelixKassenVerband.Bn;
                case "LK":
                    return PelnelixKassenVerband.Lk;
                case "SE":
                    return PelnelixKassenVerband.Se;
                default:
                    return PelnelixKassenVerband.Unbekannt;
            }
        }
    }

    /// <summary>
    /// PelnelixValidator throws this exception when a value is well-formed but missing from its
    /// directory, and throws PelnelixGeneralException when the value is malformed.
    /// </summary>
    public class PelnelixValidationWarningException : Exception
    {
        public PelnelixValidationWarningException(string warnung) : base(warnung)
        {
        }
    }

    public class PelnelixGeneralException : Exception
    {
        public PelnelixGeneralException(string fehler) : base(fehler)
        {
        }
    }
}
