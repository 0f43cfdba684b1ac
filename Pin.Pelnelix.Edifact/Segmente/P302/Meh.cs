/*
 * Holds the MEH segment's one nullable decimal at position 2 in "#0.00" format, without the
 * KannFeld mark.
 */
using System;

namespace Pin.Pelnelix.Edifact.Segmente.P302
{
    public class PelnelixSegmentMeh : PelnelixSegmentBase
    {
        public PelnelixSegmentMeh()
        {
            SegmentKennung = "MEH";
            AnzahlElemente = 2;
        }

        [PelnelixElement(Position = 2, FormatString = "#0.00")]
        public Decimal? MehrkostenBetrag { get; set; }
    }
}
