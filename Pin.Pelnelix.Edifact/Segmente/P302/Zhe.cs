/*
 * Maps the ZHE segment with twelve elements after the identifier; three string fields carry a
 * DefaultString, and the integer fields from position 8 on are marked KannFeld.
 */
using System;

namespace Pin.Pelnelix.Edifact.Segmente.P302
{
    public class PelnelixSegmentZhe : PelnelixSegmentBase
    {
        public PelnelixSegmentZhe()
        {
            SegmentKennung = "ZHE";
            AnzahlElemente = 13;
        }

        /// <summary>
        /// Each DefaultString here is exactly as long as its MaxLaenge: nine characters for the two
        /// 9-character fields and four for the 4-character one.
        /// </summary>
        [PelnelixElement(Position = 2, MaxLaenge = 9, DefaultString = "999999999")]
        public String Betriebsstaettennummer { get; set; }

        [PelnelixElement(Position = 3, MaxLaenge = 9, DefaultString = "999999999")]
        public String LebenslangeArztnummer { get; set; }

        [PelnelixElement(Position = 4, FormatString = "yyyyMMdd")]
        public DateTime VerordnungsDatum { get; set; }

        [PelnelixElement(Position = 5)]
        public int ZuzahlungsKennzeichen { get; set; }

        [PelnelixElement(Position = 6, MaxLaenge = 4, DefaultString = "9999")]
        public String Indikationsschluessel { get; set; }

        /// <summary>
        /// "00" pads to two digits, and "0" at position 8 gives at least one digit, e.g. 3 as 03
        /// and as 3 respectively.
        /// </summary>
        [PelnelixElement(Position = 7, FormatString = "00")]
        public int KennzeichenVerordnungsart { get; set; }

        [PelnelixElement(Position = 8, KannFeld = true, FormatString = "0")]
        public int KennzeichenVerordnungsbesonderheiten { get; set; }

        [PelnelixElement(Position = 9, KannFeld = true)]
        public int UnfallKennzeichen { get; set; }

        [PelnelixElement(Position = 10, KannFeld = true)]
        public int BvgKennzeichen { get; set; }

        /// <summary>
        /// BehandlungsBeginn is a non-nullable DateTime, so an unset value is DateTime.MinValue,
        /// not null.
        /// </summary>
        [PelnelixElement(Position = 11, KannFeld = true, FormatString = "yyyyMMdd")]
        public DateTime BehandlungsBeginn { get; set; }

        [PelnelixElement(Position = 12, KannFeld = true)]
        public int Therapiebericht { get; set; }

        [PelnelixElement(Position = 13, KannFeld = true)]
        public int Hausbesuch { get; set; }
    }
}
