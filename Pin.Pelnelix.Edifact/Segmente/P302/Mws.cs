/*
 * Lays out an MWS segment with two decimals, MwstSatzProzent and Betrag, both in "#0.00" format at
 * positions 2 and 3.
 */
using System;

namespace Pin.Pelnelix.Edifact.Segmente.P302
{
    public class PelnelixSegmentMws : PelnelixSegmentBase
    {
        public PelnelixSegmentMws()
        {
            SegmentKennung = "MWS";
            AnzahlElemente = 3;
        }

        [PelnelixElement(Position = 2, FormatString = "#0.00")]
        public Decimal MwstSatzProzent { get; set; }

        [PelnelixElement(Position = 3, FormatString = "#0.00")]
        public Decimal Betrag { get; set; }
    }
}
