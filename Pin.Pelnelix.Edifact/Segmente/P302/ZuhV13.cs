/*
 * Repeats the ZuhV10 layout with the same properties, positions, formats and element count of 7,
 * so the two classes cannot be told apart by identifier or count.
 */
using System;

namespace Pin.Pelnelix.Edifact.Segmente.P302
{
    public class PelnelixSegmentZuhV13 : PelnelixSegmentBase
    {
        public PelnelixSegmentZuhV13()
        {
            SegmentKennung = "ZUH";
            AnzahlElemente = 7;
        }

        [PelnelixElement(Position = 2)]
        public int Identifikationsnummer { get; set; }

        [PelnelixElement(Position = 3, FormatString = "#0.00")]
        public Decimal BruttoBetrag { get; set; }

        [PelnelixElement(Position = 4, KannFeld = true, FormatString = "00")]
        public int Zuzahlungsart { get; set; }

        [PelnelixElement(Position = 5, FormatString = "#0.00", KannFeld = true)]
        public Decimal? ZzBetrag { get; set; }

        [PelnelixElement(Position = 6, FormatString = "#0.00", KannFeld = true)]
        public Decimal? EigenanteilBetrag { get; set; }

        /// <summary>
        /// Versorgungszeitraum is a nullable integer without a FormatString, so no padding rule is
        /// attached to it.
        /// </summary>
        [PelnelixElement(Position = 7, KannFeld = true)]
        public int? Versorgungszeitraum { get; set; }
    }
}
