/*
 * Supplies shared format strings, fonts and factories from which the forms assemble labels, bound
 * fields, check crosses and lines. Every label factory yields an 18-unit-high label, and bound
 * fields and amount labels start empty. They get their text from a data binding or, at print time,
 * from SetzeBetrag.
 */
using System.Drawing;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace Pin.Mini302.Reports
{
    /// <summary>
    /// Baut die Beschriftungen und gebundenen Felder der Standardformulare (Einheit: 1/100 Zoll)
    /// </summary>
    internal static class ReportElemente
    {
        public const string Betrag = "{0:N2}";
        public const string Datum = "{0:d}";
        /// <summary>
        /// Shows up to two decimals without trailing zeros: 2.50 prints as 2.5 and 3 prints as 3.
        /// </summary>
        public const string Menge = "{0:0.##}";

        public static readonly Font Schrift = new Font("Arial", 8f);
        public static readonly Font Fett = new Font("Arial", 8f, FontStyle.Bold);
        public static readonly Font Titel = new Font("Arial", 14f, FontStyle.Bold);
        public static readonly Font Klein = new Font("Arial", 7f);

        public static XRLabel Beschriftung(string text, float x, float y, float breite, Font font = null)
        {
            // The height is fixed at 18 for every label, and Multiline allows line breaks in the
            // text.
            var label = new XRLabel { Text = text, LocationF = new PointF(x, y), SizeF = new SizeF(breite, 18f), Multiline = true };
            if (font != null) label.Font = font;
            return label;
        }

        // Ein Betrag, den der Bericht erst beim Druck einsetzt (SetzeBetrag): über den Namen auch in einem geladenen Benutzerlayout zu finden
        public static XRLabel Betragsfeld(string name, float x, float y, float breite, Font font = null)
        {
            var label = Beschriftung("", x, y, breite, font);
            label.Name = name;
            label.TextAlignment = TextAlignment.TopRight;
            return label;
        }

        public static void SetzeBetrag(XtraReport bericht, string name, decimal betrag)
        {
            // FindControl searches the whole control tree by name. If no control has that name,
            // the amount is silently dropped. N2 follows the current culture, so 1234.5 becomes
            // 1,234.50 in an English culture.
            var label = bericht.FindControl(name, true);
            if (label != null) label.Text = betrag.ToString("N2");
        }

        public static XRLabel Feld(string feld, float x, float y, float breite, string format = null, Font font = null)
        {
            var label = Beschriftung("", x, y, breite, font);
            label.DataBindings.Add("Text", null, feld, format);
            // Only amounts and quantities are right-aligned, so decimals line up in the columns;
            // dates and text stay left.
            if (format == Betrag || format == Menge) label.TextAlignment = TextAlignment.TopRight;
            return label;
        }

        // Ein gebundenes Ja/Nein-Feld, gedruckt als Kreuz
        public static XRLabel Kreuz(string feld, float x, float y, float breite = 20f)
        {
            var label = Feld(feld, x, y, breite);
            // The bound value arrives as text, so only the exact string "True" yields an X, and
            // any other text prints blank.
            label.BeforePrint += (sender, e) => label.Text = label.Text == bool.TrueString ? "X" : "";
            return label;
        }

        /// <summary>
        /// The default width of 650 matches the full-width labels of the forms.
        /// </summary>
        public static XRLine Linie(float y, float breite = 650f, float x = 0f) => new XRLine { LocationF = new PointF(x, y), SizeF = new SizeF(breite, 4f) };
    }
}
