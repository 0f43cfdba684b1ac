/*
 * Maps the ANS segment onto a flat record: the base class holds the identifier at position 1, and
 * the four properties fill positions 2 to 5.
 */
using System;

namespace Pin.Pelnelix.Edifact.Segmente.P302
{
    public class PelnelixSegmentAns : PelnelixSegmentBase
    {
        public PelnelixSegmentAns()
        {
            SegmentKennung = "ANS";
            AnzahlElemente = 5;
        }

        [PelnelixElement(Position = 2)]
        public int Art { get; set; }

        [PelnelixElement(Position = 3)]
        public String Plz { get; set; }

        [PelnelixElement(Position = 4)]
        public String Ort { get; set; }

        /// <summary>
        /// Only this trailing element is marked KannFeld.
        /// </summary>
        [PelnelixElement(Position = 5, KannFeld = true)]
        public String StrasseHausPf { get; set; }
    }
}
