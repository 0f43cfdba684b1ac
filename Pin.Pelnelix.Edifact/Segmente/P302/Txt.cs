/*
 * Lays out the TXT segment as one string at position 2, given a MaxLaenge of 70.
 */
using System;

namespace Pin.Pelnelix.Edifact.Segmente.P302
{
    public class PelnelixSegmentTxt : PelnelixSegmentBase
    {
        public PelnelixSegmentTxt()
        {
            SegmentKennung = "TXT";
            AnzahlElemente = 2;
        }

        [PelnelixElement(Position = 2, MaxLaenge = 70)]
        public String Text { get; set; }
    }
}
