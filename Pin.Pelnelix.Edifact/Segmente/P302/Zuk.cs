/*
 * ZUK segment with an identification number, a gross amount and two KannFeld elements. ZzBetrag is
 * nullable, while Zuzahlungsart is a plain int formatted "00" and holds 0 when unset.
 */
using System;

namespace Pin.Pelnelix.Edifact.Segmente.P302
{
    public class PelnelixSegmentZuk : PelnelixSegmentBase
    {
        public PelnelixSegmentZuk()
        {
            SegmentKennung = "ZUK";
            AnzahlElemente = 5;
        }

        [PelnelixElement(Position = 2)]
        public int Identifikationsnummer { get; set; }

        [PelnelixElement(Position = 3, FormatString = "#0.00")]
        public Decimal BruttoBetrag { get; set; }

        [PelnelixElement(Position = 4, KannFeld = true, FormatString = "00")]
        public int Zuzahlungsart { get; set; }

        [PelnelixElement(Position = 5, FormatString = "#0.00", KannFeld = true)]
        public Decimal? ZzBetrag { get; set; }
    }
}
