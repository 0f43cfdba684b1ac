/*
 * Holds the BES sums at positions 2 to 4 as decimals tagged with the .NET custom format "#0.00",
 * which gives at least one integer digit and two decimals, e.g. 7.5 as 7.50.
 */
using System;

namespace Pin.Pelnelix.Edifact.Segmente.P302
{
    public class PelnelixSegmentBesAv10 : PelnelixSegmentBase
    {
        public PelnelixSegmentBesAv10()
        {
            // Four classes share the BES identifier, with counts of 3, 4 or 5, so the identifier
            // alone does not pick the class.
            SegmentKennung = "BES";
            AnzahlElemente = 4;
        }

        [PelnelixElement(Position = 2, FormatString = "#0.00")]
        public Decimal GesamtBruttoBetrag { get; set; }

        [PelnelixElement(Position = 3, FormatString = "#0.00", KannFeld = true)]
        public Decimal GesamtZuzahlung { get; set; }

        [PelnelixElement(Position = 4, FormatString = "#0.00", KannFeld = true)]
        public Decimal GesamtEigenanteil { get; set; }
    }
}
