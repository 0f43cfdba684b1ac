/*
 * IDK segment: five elements are counted, but only position 2 (the IK number) and position 4 (the
 * short name, MaxLaenge 30) have a property.
 */
using System;

namespace Pin.Pelnelix.Edifact.Segmente.P302
{
    public class PelnelixSegmentIdk : PelnelixSegmentBase
    {
        public PelnelixSegmentIdk()
        {
            SegmentKennung = "IDK";
            AnzahlElemente = 5;
        }

        [PelnelixElement(Position = 2)]
        public int IkNummer { get; set; }

        [PelnelixElement(Position = 4, MaxLaenge = 30)]
        public String Kurzbezeichnung { get; set; }
    }
}
