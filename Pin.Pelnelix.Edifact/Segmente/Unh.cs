/*
 * Lays out a UNH segment as a reference string at position 2 and a composite at position 3 split
 * into four strings by SubPosition 1 to 4, counted as one element in the total of 3.
 */
using System;
using Pin.Pelnelix.Edifact.Segmente.P302;

namespace Pin.Pelnelix.Edifact.Segmente
{
    public class PelnelixSegmentUnh : PelnelixSegmentBase
    {
        public PelnelixSegmentUnh()
        {
            SegmentKennung = "UNH";
            AnzahlElemente = 3;
        }

        [PelnelixElement(Position = 2)]
        public String Referenz { get; set; }

        [PelnelixElement(Position = 3, SubPosition = 1)]
        public String KennungTyp { get; set; }

        [PelnelixElement(Position = 3, SubPosition = 2)]
        public String KennungVersion { get; set; }

        [PelnelixElement(Position = 3, SubPosition = 3)]
        public String KennungFreigabenummer { get; set; }

        [PelnelixElement(Position = 3, SubPosition = 4)]
        public String KennungOrganisation { get; set; }

    }
}
