/*
 * Lays out the ASP segment as an integer at position 2 followed by four string elements, each
 * marked KannFeld, so only the identifier and the number lack that mark.
 */
using System;

namespace Pin.Pelnelix.Edifact.Segmente.P302
{
    public class PelnelixSegmentAsp : PelnelixSegmentBase
    {
        public PelnelixSegmentAsp()
        {
            SegmentKennung = "ASP";
            AnzahlElemente = 6;
        }

        /// <summary>
        /// No FormatString is set here, unlike the two-digit "00" used for the LaufendeNr in NamKt.
        /// </summary>
        [PelnelixElement(Position = 2)]
        public int LaufendeNr { get; set; }

        [PelnelixElement(Position = 3, KannFeld = true)]
        public String Telefon { get; set; }

        [PelnelixElement(Position = 4, KannFeld = true)]
        public String Fax { get; set; }

        [PelnelixElement(Position = 5, KannFeld = true)]
        public String Name { get; set; }

        [PelnelixElement(Position = 6, KannFeld = true)]
        public String Arbeitsgebiet { get; set; }
    }
}
