/*
 * XKT segment for a private invoice recipient: a person type at position 2, then name, second
 * name, street, postal code and place at positions 3 to 7, with MaxLaenge 30, 30, 30, 7 and 25.
 * Only Name2 is marked KannFeld. EdifactBase.GetPseudoSegmentXkt fills it.
 */
using System;

namespace Pin.Pelnelix.Edifact.Segmente.P302
{
    public class PelnelixSegmentXkt : PelnelixSegmentBase
    {
        public PelnelixSegmentXkt()
        {
            SegmentKennung = "XKT";
            AnzahlElemente = 7;
        }

        [PelnelixElement(Position = 2)]
        public int PersonenTyp { get; set; }

        [PelnelixElement(Position = 3, MaxLaenge = 30)]
        public String Name1 { get; set; }

        [PelnelixElement(Position = 4, MaxLaenge = 30, KannFeld = true)]
        public String Name2 { get; set; }

        [PelnelixElement(Position = 5, MaxLaenge = 30)]
        public String Strasse { get; set; }

        [PelnelixElement(Position = 6, MaxLaenge = 7)]
        public String Plz { get; set; }

        [PelnelixElement(Position = 7, MaxLaenge = 25)]
        public String Ort { get; set; }
    }
}
