/*
 * FKT segment with seven elements, with Verarbeitungskennzeichen limited to two characters.
 * Freifeld, IkKrankenkasse and IkRechnungssteller are marked KannFeld, and the last two are
 * nullable so they can stay null, as EdifactBase.GetFktSegmnet leaves them for SLGA and when
 * sender and issuer match.
 */
using System;

namespace Pin.Pelnelix.Edifact.Segmente.P302
{
    public class PelnelixSegmentFkt : PelnelixSegmentBase
    {
        public PelnelixSegmentFkt()
        {
            SegmentKennung = "FKT";
            AnzahlElemente = 7;
        }

        [PelnelixElement(Position = 2, MaxLaenge = 2)]
        public String Verarbeitungskennzeichen { get; set; }

        [PelnelixElement(Position = 3, KannFeld = true)]
        public String Freifeld { get; set; }

        [PelnelixElement(Position = 4)]
        public int IkLeistungserbringer { get; set; }

        [PelnelixElement(Position = 5)]
        public int IkKostentraeger { get; set; }

        [PelnelixElement(Position = 6, KannFeld = true)]
        public int? IkKrankenkasse { get; set; }

        [PelnelixElement(Position = 7, KannFeld = true)]
        public int? IkRechnungssteller { get; set; }
    }
}
