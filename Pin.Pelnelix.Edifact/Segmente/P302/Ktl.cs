/*
 * Maps the KTL segment: an integer at position 2 followed by two blocks of four strings, the Abhol
 * block at positions 3 to 6 and the Ziel block at positions 7 to 10.
 */
using System;

namespace Pin.Pelnelix.Edifact.Segmente.P302
{
    public class PelnelixSegmentKtl : PelnelixSegmentBase
    {
        public PelnelixSegmentKtl()
        {
            SegmentKennung = "KTL";
            AnzahlElemente = 10;
        }

        [PelnelixElement(Position = 2)]
        public int Identifikationsnummer { get; set; }

        /// <summary>
        /// Both blocks use the same MaxLaenge values (30, 7, 3, 25) but differ in KannFeld: in the
        /// Abhol block only AbholStrasse lacks the mark, while in the Ziel block only ZielLandKenn
        /// carries it.
        /// </summary>
        [PelnelixElement(Position = 3, MaxLaenge = 30)]
        public String AbholStrasse { get; set; }

        [PelnelixElement(Position = 4, MaxLaenge = 7, KannFeld = true)]
        public String AbholPlz { get; set; }

        [PelnelixElement(Position = 5, MaxLaenge = 3, KannFeld = true)]
        public String AbholLandKenn { get; set; }

        [PelnelixElement(Position = 6, MaxLaenge = 25, KannFeld = true)]
        public String AbholOrt { get; set; }

        [PelnelixElement(Position = 7, MaxLaenge = 30)]
        public String ZielStrasse { get; set; }

        [PelnelixElement(Position = 8, MaxLaenge = 7)]
        public String ZielPlz { get; set; }

        [PelnelixElement(Position = 9, MaxLaenge = 3, KannFeld = true)]
        public String ZielLandKenn { get; set; }

        [PelnelixElement(Position = 10, MaxLaenge = 25)]
        public String ZielOrt { get; set; }
    }

}
