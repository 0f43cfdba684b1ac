/*
 * Lays out the REC segment as a composite at position 2 holding two strings by SubPosition, a
 * yyyyMMdd date and an integer, counted as 4 elements with the composite as one.
 */
using System;

namespace Pin.Pelnelix.Edifact.Segmente.P302
{
    public class PelnelixSegmentRec : PelnelixSegmentBase
    {
        public PelnelixSegmentRec()
        {
            SegmentKennung = "REC";
            AnzahlElemente = 4;
        }

        [PelnelixElement(Position = 2, SubPosition = 1)]
        public String SammelRechnungsnummer { get; set; }

        [PelnelixElement(Position = 2, SubPosition = 2)]
        public String EinzelRechnungsnummer { get; set; }

        [PelnelixElement(Position = 3, FormatString = "yyyyMMdd")]
        public DateTime RechnungsDatum { get; set; }

        [PelnelixElement(Position = 4)]
        public int Rechnungsart { get; set; }
    }
}
