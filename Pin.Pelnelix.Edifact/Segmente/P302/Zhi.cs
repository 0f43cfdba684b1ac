/*
 * Maps the ZHI segment: two strings with MaxLaenge 9, a yyyyMMdd date and an integer at positions
 * 2 to 5, then three KannFeld integers at positions 6 to 8.
 */
using System;

namespace Pin.Pelnelix.Edifact.Segmente.P302
{
    public class PelnelixSegmentZhi : PelnelixSegmentBase
    {
        public PelnelixSegmentZhi()
        {
            SegmentKennung = "ZHI";
            AnzahlElemente = 8;
        }

        /// <summary>
        /// Same two fields as the first two ZHE elements, but without a DefaultString.
        /// </summary>
        [PelnelixElement(Position = 2, MaxLaenge = 9)]
        public String Betriebsstaettennummer { get; set; }

        [PelnelixElement(Position = 3, MaxLaenge = 9)]
        public String LebenslangeArztnummer { get; set; }

        [PelnelixElement(Position = 4, FormatString = "yyyyMMdd")]
        public DateTime VerordnungsDatum { get; set; }

        [PelnelixElement(Position = 5)]
        public int ZuzahlungsKennzeichen { get; set; }

        /// <summary>
        /// These KannFeld integers are non-nullable, so an unset value is 0 rather than null.
        /// </summary>
        [PelnelixElement(Position = 6, KannFeld = true)]
        public int UnfallKennzeichen { get; set; }

        [PelnelixElement(Position = 7, KannFeld = true)]
        public int BvgKennzeichen { get; set; }

        [PelnelixElement(Position = 8, KannFeld = true)]
        public int VerordnungsBesonderheitenKennzeichen { get; set; }
    }
}
