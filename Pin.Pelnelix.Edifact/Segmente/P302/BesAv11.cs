/*
 * Extends the BesAv10 layout by one element: the same three BES sums at positions 2 to 4, plus
 * GesamtMehrkosten at position 5, which raises the count to 5.
 */
using System;

namespace Pin.Pelnelix.Edifact.Segmente.P302
{
    public class PelnelixSegmentBesAv11 : PelnelixSegmentBase
    {
        public PelnelixSegmentBesAv11()
        {
            SegmentKennung = "BES";
            AnzahlElemente = 5;
        }

        [PelnelixElement(Position = 2, FormatString = "#0.00")]
        public Decimal GesamtBruttoBetrag { get; set; }

        [PelnelixElement(Position = 3, FormatString = "#0.00", KannFeld = true)]
        public Decimal GesamtZuzahlung { get; set; }

        [PelnelixElement(Position = 4, FormatString = "#0.00", KannFeld = true)]
        public Decimal GesamtEigenanteil { get; set; }

        /// <summary>
        /// Unlike the two sums before it, this trailing element is not marked KannFeld.
        /// </summary>
        [PelnelixElement(Position = 5, FormatString = "#0.00")]
        public Decimal GesamtMehrkosten { get; set; }
    }
}
