/*
 * Lays out the SKZ segment with three elements, none marked KannFeld: a string with MaxLaenge 20,
 * a yyyyMMdd date and a string with MaxLaenge 2.
 */
using System;

namespace Pin.Pelnelix.Edifact.Segmente.P302
{
    public class PelnelixSegmentSkz : PelnelixSegmentBase
    {
        public PelnelixSegmentSkz()
        {
            SegmentKennung = "SKZ";
            AnzahlElemente = 4;
        }

        [PelnelixElement(Position = 2, MaxLaenge = 20)]
        public String Genehmigungskennzeichen { get; set; }

        [PelnelixElement(Position = 3, FormatString = "yyyyMMdd")]
        public DateTime GenehmigungsDatum { get; set; }

        [PelnelixElement(Position = 4, MaxLaenge = 2)]
        public String GenehmigungsArt { get; set; }

    }
}
