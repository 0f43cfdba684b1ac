/*
 * Lays out a UNB segment: a composite at position 2, two strings, a date-and-time composite at
 * position 5 and three more strings, built on the base class from the P302 namespace.
 */
using System;
using Pin.Pelnelix.Edifact.Segmente.P302;

namespace Pin.Pelnelix.Edifact.Segmente
{
    public class PelnelixSegmentUnbKt : PelnelixSegmentBase
    {
        public PelnelixSegmentUnbKt()
        {
            SegmentKennung = "UNB";
            AnzahlElemente = 9;
        }

        [PelnelixElement(Position = 2, SubPosition = 1)]
        public String SyntaxKennung { get; set; }

        [PelnelixElement(Position = 2, SubPosition = 2)]
        public int SyntaxVersion { get; set; }

        [PelnelixElement(Position = 3)]
        public String Absender { get; set; }

        [PelnelixElement(Position = 4)]
        public String Empfaenger { get; set; }

        /// <summary>
        /// "yyMMdd" gives the year with two digits only, unlike the "yyyyMMdd" in
        /// PelnelixSegmentUnb302.
        /// </summary>
        [PelnelixElement(Position = 5, SubPosition = 1, FormatString = "yyMMdd")]
        public DateTime Datum { get; set; }

        /// <summary>
        /// The time is a TimeSpan here, so "hhmm" gives the hour and minute components without a
        /// separator.
        /// </summary>
        [PelnelixElement(Position = 5, SubPosition = 2, FormatString = "hhmm")]
        public TimeSpan Zeit { get; set; }

        [PelnelixElement(Position = 6)]
        public String Dateinummer { get; set; }

        [PelnelixElement(Position = 7)]
        public String Leistungsbereich { get; set; }

        [PelnelixElement(Position = 8)]
        public String Dateiname { get; set; }
    }
}
