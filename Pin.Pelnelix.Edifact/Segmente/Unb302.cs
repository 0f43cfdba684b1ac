/*
 * Lays out the UNB layout with nine elements after the identifier: composites at positions 2 and
 * 5, AbsenderIk and EmpfaengerIk strings, and an integer TestIndikator at position 9.
 */
using System;
using Pin.Pelnelix.Edifact.Segmente.P302;

namespace Pin.Pelnelix.Edifact.Segmente
{
    public class PelnelixSegmentUnb302 : PelnelixSegmentBase
    {
        public PelnelixSegmentUnb302()
        {
            SegmentKennung = "UNB";
            AnzahlElemente = 9;
        }

        [PelnelixElement(Position = 2, SubPosition = 1)]
        public String SyntaxKennung { get; set; }

        [PelnelixElement(Position = 2, SubPosition = 2)]
        public int SyntaxVersion { get; set; }

        [PelnelixElement(Position = 3)]
        public String AbsenderIk { get; set; }

        [PelnelixElement(Position = 4)]
        public String EmpfaengerIk { get; set; }

        /// <summary>
        /// Date and time share position 5 as SubPosition 1 and 2, with a four-digit year.
        /// </summary>
        [PelnelixElement(Position = 5, SubPosition = 1, FormatString = "yyyyMMdd")]
        public DateTime Datum { get; set; }

        /// <summary>
        /// Zeit is a DateTime, so "HHmm" is a DateTime format: HH is the 24-hour clock, e.g. 14:05
        /// as 1405, and the date part does not appear.
        /// </summary>
        [PelnelixElement(Position = 5, SubPosition = 2, FormatString = "HHmm")]
        public DateTime Zeit { get; set; }

        [PelnelixElement(Position = 6)]
        public String Dateinummer { get; set; }

        [PelnelixElement(Position = 7)]
        public String Leistungsbereich { get; set; }

        /// <summary>
        /// This is the only string in this class given a MaxLaenge.
        /// </summary>
        [PelnelixElement(Position = 8, MaxLaenge = 14)]
        public String LogischerDateiname { get; set; }

        [PelnelixElement(Position = 9)]
        public int TestIndikator { get; set; }
    }
}
