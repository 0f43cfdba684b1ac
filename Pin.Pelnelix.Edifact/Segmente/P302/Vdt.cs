/*
 * VDT segment with two dates formatted "yyyyMMdd". Both are DateTime? and can be null, but only
 * GueltigBis, at position 3, is marked KannFeld.
 */
using System;

namespace Pin.Pelnelix.Edifact.Segmente.P302
{
    public class PelnelixSegmentVdt : PelnelixSegmentBase
    {
        public PelnelixSegmentVdt()
        {
            SegmentKennung = "VDT";
            AnzahlElemente = 3;
        }

        [PelnelixElement(Position = 2, FormatString = "yyyyMMdd")]
        public DateTime? GueltigAb { get; set; }

        [PelnelixElement(Position = 3, FormatString = "yyyyMMdd", KannFeld = true)]
        public DateTime? GueltigBis { get; set; }
    }
}
