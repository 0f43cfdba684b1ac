/*
 * Lays out the UST segment as a string Steuernummer at position 2 and a KannFeld string at
 * position 3, neither with a MaxLaenge.
 */
using System;

namespace Pin.Pelnelix.Edifact.Segmente.P302
{
    public class PelnelixSegmentUst : PelnelixSegmentBase
    {
        public PelnelixSegmentUst()
        {
            SegmentKennung = "UST";
            AnzahlElemente = 3;
        }

        [PelnelixElement(Position = 2)]
        public String Steuernummer { get; set; }

        [PelnelixElement(Position = 3, KannFeld = true)]
        public String KennungUstBefreit { get; set; }
    }
}
