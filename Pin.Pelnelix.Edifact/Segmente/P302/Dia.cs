/*
 * Lays out the DIA segment as two string elements at positions 2 and 3, both marked KannFeld, with
 * MaxLaenge values of 12 and 70.
 */
using System;

namespace Pin.Pelnelix.Edifact.Segmente.P302
{
    public class PelnelixSegmentDia : PelnelixSegmentBase
    {
        public PelnelixSegmentDia()
        {
            SegmentKennung = "DIA";
            AnzahlElemente = 3;
        }

        [PelnelixElement(Position = 2, MaxLaenge = 12, KannFeld = true)]
        public String Diagnoseschluessel { get; set; }

        [PelnelixElement(Position = 3, MaxLaenge = 70, KannFeld = true)]
        public String Diagnosetext { get; set; }
    }
}
