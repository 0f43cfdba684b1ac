/*
 * REC segment for §302. Both invoice numbers share element 2 as sub-elements 1 and 2, and the date
 * is formatted "yyyyMMdd". The currency at position 5 is limited to three characters with
 * DefaultString "EUR". EdifactBase.GetRecSegment302 fills every property except the currency.
 */
using System;

namespace Pin.Pelnelix.Edifact.Segmente.P302
{
    public class PelnelixSegmentRec302 : PelnelixSegmentBase
    {
        public PelnelixSegmentRec302()
        {
            SegmentKennung = "REC";
            AnzahlElemente = 5;
        }

        [PelnelixElement(Position = 2, SubPosition = 1)]
        public String SammelRechnungsnummer { get; set; }

        [PelnelixElement(Position = 2, SubPosition = 2)]
        public String EinzelRechnungsnummer { get; set; }

        [PelnelixElement(Position = 3, FormatString = "yyyyMMdd")]
        public DateTime RechnungsDatum { get; set; }

        [PelnelixElement(Position = 4)]
        public int Rechnungsart { get; set; }

        [PelnelixElement(Position = 5, MaxLaenge = 3, DefaultString = "EUR")]
        public String Waehrungskennzeichen { get; set; }
    }
}
