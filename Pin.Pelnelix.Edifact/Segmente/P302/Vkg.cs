/*
 * VKG segment counted with eleven elements. Its properties cover positions 2 to 4 and 6 to 10;
 * none maps to 5 or 11. Most fields are marked KannFeld but are plain int, so an unset field holds
 * 0, which the .NET format "00" turns into "00". Art is the only formatted field not marked
 * KannFeld.
 */
using System;

namespace Pin.Pelnelix.Edifact.Segmente.P302
{
    public class PelnelixSegmentVkg : PelnelixSegmentBase
    {
        public PelnelixSegmentVkg()
        {
            SegmentKennung = "VKG";
            AnzahlElemente = 11;
        }

        [PelnelixElement(Position = 2, FormatString = "00")]
        public int Art { get; set; }

        [PelnelixElement(Position = 3)]
        public int IkPartner { get; set; }

        [PelnelixElement(Position = 4, KannFeld = true)]
        public int LeGruppe { get; set; }

        [PelnelixElement(Position = 6, FormatString = "00", KannFeld = true)]
        public int ArtDatenlieferung { get; set; }

        [PelnelixElement(Position = 7, KannFeld = true)]
        public int ArtMedium { get; set; }

        [PelnelixElement(Position = 8, FormatString = "00", KannFeld = true)]
        public int StandortBundesland { get; set; }

        [PelnelixElement(Position = 9, FormatString = "00", KannFeld = true)]
        public int StandortBezirk { get; set; }

        [PelnelixElement(Position = 10, FormatString = "00", KannFeld = true)]
        public int AbrechnungsCode { get; set; }
    }
}
