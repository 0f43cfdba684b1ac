/*
 * Lays out the DFU segment with seven elements after the identifier, positions 2 to 8, mixing
 * integers, strings and two TimeSpan values.
 */
using System;

namespace Pin.Pelnelix.Edifact.Segmente.P302
{
    public class PelnelixSegmentDfu : PelnelixSegmentBase
    {
        public PelnelixSegmentDfu()
        {
            SegmentKennung = "DFU";
            AnzahlElemente = 8;
        }

        [PelnelixElement(Position = 2)]
        public int LaufendeNr { get; set; }

        [PelnelixElement(Position = 3)]
        public int Protokoll { get; set; }

        [PelnelixElement(Position = 4, KannFeld = true)]
        public String BenutzerKennung { get; set; }

        /// <summary>
        /// As a .NET TimeSpan custom format, "hhmm" gives the hour and minute components with two
        /// digits each and no separator, e.g. 8 h 30 min as 0830; a days component does not appear.
        /// </summary>
        [PelnelixElement(Position = 5, FormatString = "hhmm", KannFeld = true)]
        public TimeSpan UebertragungVon { get; set; }

        [PelnelixElement(Position = 6, FormatString = "hhmm", KannFeld = true)]
        public TimeSpan UebertragungBis { get; set; }

        [PelnelixElement(Position = 7)]
        public int UebertragungsTage { get; set; }

        [PelnelixElement(Position = 8)]
        public String Kanal { get; set; }
    }
}
