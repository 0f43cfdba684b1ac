/*
 * Holds the SKO segment's decimal SkontoProzent in "#0.00" format at position 2 and its integer
 * ZahlungsZiel at position 3, neither marked KannFeld.
 */
using System;

namespace Pin.Pelnelix.Edifact.Segmente.P302
{
    public class PelnelixSegmentSko : PelnelixSegmentBase
    {
        public PelnelixSegmentSko()
        {
            SegmentKennung = "SKO";
            AnzahlElemente = 3;
        }

        [PelnelixElement(Position = 2, FormatString = "#0.00")]
        public Decimal SkontoProzent { get; set; }

        [PelnelixElement(Position = 3)]
        public int ZahlungsZiel { get; set; }
    }
}
