/*
 * Maps the NAD segment: two required strings and a date at positions 2 to 4, then four KannFeld
 * strings at positions 5 to 8, each given a MaxLaenge.
 */
using System;

namespace Pin.Pelnelix.Edifact.Segmente.P302
{
    public class PelnelixSegmentNad : PelnelixSegmentBase
    {
        public PelnelixSegmentNad()
        {
            SegmentKennung = "NAD";
            AnzahlElemente = 8;
        }

        [PelnelixElement(Position = 2, MaxLaenge = 47)]
        public String Nachname { get; set; }

        [PelnelixElement(Position = 3, MaxLaenge = 30)]
        public String Vorname { get; set; }

        /// <summary>
        /// DateTime is a value type, so an unset Geburtsdatum holds DateTime.MinValue rather than
        /// null.
        /// </summary>
        [PelnelixElement(Position = 4, FormatString = "yyyyMMdd")]
        public DateTime Geburtsdatum { get; set; }

        [PelnelixElement(Position = 5, MaxLaenge = 30, KannFeld = true)]
        public String Strasse { get; set; }

        [PelnelixElement(Position = 6, KannFeld = true, MaxLaenge = 7)]
        public String Plz { get; set; }

        [PelnelixElement(Position = 7, KannFeld = true, MaxLaenge = 25)]
        public String Ort { get; set; }

        [PelnelixElement(Position = 8, KannFeld = true, MaxLaenge = 3)]
        public String Land { get; set; }
    }
}
