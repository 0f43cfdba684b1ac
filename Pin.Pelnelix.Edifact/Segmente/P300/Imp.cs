/*
 * IMP segment with three elements: an IK number at position 2 and an amount at position 3
 * formatted "#0.00", so 12.5 gives "12.50".
 */
using System;
using Pin.Pelnelix.Edifact.Segmente.P302;

namespace Pin.Pelnelix.Edifact.Segmente.P300
{
    public class PelnelixSegmentImp : PelnelixSegmentBase
    {
        public PelnelixSegmentImp()
        {
            SegmentKennung = "IMP";
            AnzahlElemente = 3;
        }

        [PelnelixElement(Position = 2)]
        public int IkNummer { get; set; }

        [PelnelixElement(Position = 3, FormatString = "#0.00")]
        public Decimal BetragUmsatzFertigArznei { get; set; }
    }
}
