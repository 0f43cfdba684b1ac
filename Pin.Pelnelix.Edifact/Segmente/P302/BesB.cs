/*
 * Gives another BES layout with four decimal sums at positions 2 to 5, all in "#0.00" format; it
 * has the same identifier and count as BesAv11, so those two values do not tell the classes apart.
 */
using System;

namespace Pin.Pelnelix.Edifact.Segmente.P302
{
    public class PelnelixSegmentBesB : PelnelixSegmentBase
    {
        public PelnelixSegmentBesB()
        {
            SegmentKennung = "BES";
            AnzahlElemente = 5;
        }

        [PelnelixElement(Position = 2, FormatString = "#0.00")]
        public Decimal GesamtBruttoBetrag { get; set; }

        [PelnelixElement(Position = 3, KannFeld = true, FormatString = "#0.00")]
        public Decimal GesamtGesetzlicheZuzahlung { get; set; }

        [PelnelixElement(Position = 4, KannFeld = true, FormatString = "#0.00")]
        public Decimal GesamtProzentualeZuzahlung { get; set; }

        [PelnelixElement(Position = 5, KannFeld = true, FormatString = "#0.00")]
        public Decimal PauschaleZuzahlung { get; set; }
    }
}
