/*
 * Holds one row of report totals as plain settable properties, with no values computed or checked
 * here.
 */
namespace Pin.Mini302.Reports.KK
{
    public class KkHimiSammel
    {
        public string Gruppe { get; set; }

        public bool ZumVerbrauch { get; set; }

        public decimal MwstSatz { get; set; }

        public int AnzahlVerordnungen { get; set; }

        public decimal NettoSumme { get; set; }

        public decimal BruttoSumme { get; set; }

        public decimal MwStBetrag { get; set; }

        public decimal ZuzahlungSumme { get; set; }

        /// <summary>
        /// Set on its own, not derived from the other sums in this class.
        /// </summary>
        public decimal KassenbetragBruttoOhneZz { get; set; }
    }
}
