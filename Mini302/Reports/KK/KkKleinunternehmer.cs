using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;

namespace Pin.Mini302.Reports.KK
{
    /// <summary>
    /// Kassenrechnung eines Kleinunternehmers: ohne Umsatzsteuer, mit dem Hinweis auf § 19 UStG
    /// </summary>
    public class KkKleinunternehmer : KkBasis
    {
        /// <summary>
        /// The base constructor has already built and bound the report. Here the VAT rate, text and
        /// amount are hidden, and the hint replaces the empty label.
        /// </summary>
        public KkKleinunternehmer(Mini302Context con, Kopf kopf, bool pseudonym) : base(con, kopf, pseudonym)
        {
            foreach (var c in MwstElemente) c.Visible = false;
            lblHinweis.Text = "Gemäß § 19 UStG wird keine Umsatzsteuer berechnet.";
        }
    }
}
