/*
 * Smallest BES layout: a required gross total at position 2 and a KannFeld sum at position 3,
 * giving a count of 3; both use "#0.00".
 */
using System;

namespace Pin.Pelnelix.Edifact.Segmente.P302
{
    public class PelnelixSegmentBesE : PelnelixSegmentBase
    {
        public PelnelixSegmentBesE()
        {
            SegmentKennung = "BES";
            AnzahlElemente = 3;
        }

        [PelnelixElement(Position = 2, FormatString = "#0.00")]
        public Decimal GesamtBruttoBetrag { get; set; }

        [PelnelixElement(Position = 3, FormatString = "#0.00", KannFeld = true)]
        public Decimal GesamtZuzahlung { get; set; }
    }
}
