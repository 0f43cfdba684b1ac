/*
 * Uses the same MWS identifier and count of 3 as PelnelixSegmentMws, but position 2 is an integer
 * Kennzeichen instead of a decimal, so only the chosen class decides the layout.
 */
using System;

namespace Pin.Pelnelix.Edifact.Segmente.P302
{
    public class PelnelixSegmentMwsV15 : PelnelixSegmentBase
    {
        public PelnelixSegmentMwsV15()
        {
            SegmentKennung = "MWS";
            AnzahlElemente = 3;
        }

        [PelnelixElement(Position = 2)]
        public int Kennzeichen { get; set; }

        [PelnelixElement(Position = 3, FormatString = "#0.00")]
        public Decimal Betrag { get; set; }
    }
}
