/*
 * NAM segment with two elements; only Name1 is mapped, at position 2 with MaxLaenge 30.
 */
using System;

namespace Pin.Pelnelix.Edifact.Segmente.P302
{
    public class PelnelixSegmentNam : PelnelixSegmentBase
    {
        public PelnelixSegmentNam()
        {
            SegmentKennung = "NAM";
            AnzahlElemente = 2;
        }

        [PelnelixElement(Position = 2, MaxLaenge = 30)]
        public String Name1 { get; set; }
    }
}
