/*
 * Lays out the GES segment as a two-digit Status and three decimal totals at positions 2 to 5,
 * with only the last marked KannFeld.
 */
using System;

namespace Pin.Pelnelix.Edifact.Segmente.P302
{
    public class PelnelixSegmentGes : PelnelixSegmentBase
    {
        public PelnelixSegmentGes()
        {
            SegmentKennung = "GES";
            AnzahlElemente = 5;
        }

        /// <summary>
        /// The "00" format pads to two digits, e.g. 1 as 01; values of 100 or more keep all their
        /// digits.
        /// </summary>
        [PelnelixElement(Position = 2, FormatString = "00")]
        public int Status { get; set; }

        [PelnelixElement(Position = 3, FormatString = "#0.00")]
        public Decimal GesamtRechnungsBetrag { get; set; }

        [PelnelixElement(Position = 4, FormatString = "#0.00")]
        public Decimal GesamtBruttoBetrag { get; set; }

        [PelnelixElement(Position = 5, FormatString = "#0.00", KannFeld = true)]
        public Decimal GesamtZuzahlung { get; set; }

    }
}
