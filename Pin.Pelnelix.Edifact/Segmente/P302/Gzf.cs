/*
 * Holds the GZF segment's three decimal sums in "#0.00" format at positions 2 to 4; the first has
 * no KannFeld mark and the other two carry it.
 */
using System;

namespace Pin.Pelnelix.Edifact.Segmente.P302
{
    public class PelnelixSegmentGzf : PelnelixSegmentBase
    {
        public PelnelixSegmentGzf()
        {
            SegmentKennung = "GZF";
            AnzahlElemente = -1;
        }

        [PelnelixElement(Position = 2, FormatString = "#0.00")]
        public Decimal GesamtForderungGesetzlicheZuzahlung { get; set; }

        [PelnelixElement(Position = 3, KannFeld = true, FormatString = "#0.00")]
        public Decimal GesamtForderungProzentualeZuzahlung { get; set; }

        [PelnelixElement(Position = 4, KannFeld = true, FormatString = "#0.00")]
        public Decimal ForderungPauschaleZuzahlung { get; set; }
    }
}
