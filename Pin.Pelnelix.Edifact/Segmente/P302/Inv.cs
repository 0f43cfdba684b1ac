/*
 * Maps the INV segment with five string elements at positions 2 to 6; only RezeptNummer at
 * position 5 lacks the KannFeld mark, and four of the five carry MaxLaenge values.
 */
using System;

namespace Pin.Pelnelix.Edifact.Segmente.P302
{
    public class PelnelixSegmentInv : PelnelixSegmentBase
    {
        public PelnelixSegmentInv()
        {
            SegmentKennung = "INV";
            AnzahlElemente = 6;
        }

        [PelnelixElement(Position = 2, MaxLaenge = 12, KannFeld = true)]
        public String VersichertenNummer { get; set; }

        [PelnelixElement(Position = 3, MaxLaenge = 5, KannFeld = true)]
        public String VersichertenStatus { get; set; }

        /// <summary>
        /// Freifeld has no MaxLaenge, unlike every other element here.
        /// </summary>
        [PelnelixElement(Position = 4, KannFeld = true)]
        public String Freifeld { get; set; }

        [PelnelixElement(Position = 5, MaxLaenge = 10)]
        public String RezeptNummer { get; set; }

        [PelnelixElement(Position = 6, KannFeld = true, MaxLaenge = 25)]
        public String BesondereVersorgung { get; set; }
    }
}
