/*
 * Lays out the UNZ segment as a zero-padded count at position 2 and a Dateinummer string at
 * position 3; "000000" turns 7 into 000007.
 */
using System;
using Pin.Pelnelix.Edifact.Segmente.P302;

namespace Pin.Pelnelix.Edifact.Segmente
{
    public class PelnelixSegmentUnz : PelnelixSegmentBase
    {
        public PelnelixSegmentUnz()
        {
            SegmentKennung = "UNZ";
            AnzahlElemente = 3;
        }

        [PelnelixElement(Position = 2, FormatString = "000000")]
        public int AnzahlNachrichten { get; set; }

        [PelnelixElement(Position = 3)]
        public String Dateinummer { get; set; }
    }
}
