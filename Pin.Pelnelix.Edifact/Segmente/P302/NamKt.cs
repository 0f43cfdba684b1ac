/*
 * Lays out a NAM segment as a two-digit number at position 2 and four name strings at positions 3
 * to 6, of which only Name1 lacks the KannFeld mark.
 */
using System;

namespace Pin.Pelnelix.Edifact.Segmente.P302
{
    public class PelnelixSegmentNamKt : PelnelixSegmentBase
    {
        public PelnelixSegmentNamKt()
        {
            SegmentKennung = "NAM";
            AnzahlElemente = 6;
        }

        [PelnelixElement(Position = 2, FormatString = "00")]
        public int LaufendeNr { get; set; }

        [PelnelixElement(Position = 3, MaxLaenge = 30)]
        public String Name1 { get; set; }

        [PelnelixElement(Position = 4, KannFeld = true, MaxLaenge = 30)]
        public String Name2 { get; set; }

        [PelnelixElement(Position = 5, KannFeld = true, MaxLaenge = 30)]
        public String Name3 { get; set; }

        /// <summary>
        /// This last one has a MaxLaenge of 70, against 30 for the other three.
        /// </summary>
        [PelnelixElement(Position = 6, KannFeld = true, MaxLaenge = 70)]
        public String Name4 { get; set; }
    }
}
