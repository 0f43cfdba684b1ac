/*
 * Lays out the UNT segment as a zero-padded count at position 2 and a reference string at position
 * 3; "000000" turns 42 into 000042.
 */
using System;
using Pin.Pelnelix.Edifact.Segmente.P302;

namespace Pin.Pelnelix.Edifact.Segmente
{
    public class PelnelixSegmentUnt : PelnelixSegmentBase
    {
        public PelnelixSegmentUnt()
        {
            SegmentKennung = "UNT";
            AnzahlElemente = 3;
        }

        [PelnelixElement(Position = 2, FormatString = "000000")]
        public int AnzahlSegmente { get; set; }

        [PelnelixElement(Position = 3)]
        public String Referenz { get; set; }
    }
}
