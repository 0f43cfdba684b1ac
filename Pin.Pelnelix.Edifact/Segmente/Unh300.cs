/*
 * Extends PelnelixSegmentUnh with one more string at position 5, reusing its inherited positions 2
 * and 3.
 */
using System;

namespace Pin.Pelnelix.Edifact.Segmente
{
    public class PelnelixSegmentUnh300 : PelnelixSegmentUnh
    {
        public PelnelixSegmentUnh300()
        {
            SegmentKennung = "UNH";
            // The base constructor runs first and sets a count of 3; this assignment replaces it.
            AnzahlElemente = 4;
        }

        [PelnelixElement(Position = 5)]
        public String ZuordnungsReferenz { get; set; }

    }
}
