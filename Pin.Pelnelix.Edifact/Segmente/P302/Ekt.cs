/*
 * Maps the EKT segment: positions 2 to 6 match the EHE and EHI layout, and positions 7 to 10 are
 * four nullable KannFeld values.
 */
using System;

namespace Pin.Pelnelix.Edifact.Segmente.P302
{
    public class PelnelixSegmentEkt : PelnelixSegmentBase
    {
        public PelnelixSegmentEkt()
        {
            SegmentKennung = "EKT";
            AnzahlElemente = 10;
        }

        /// <summary>
        /// As in EHE and EHI, position 2 is a composite split by SubPosition, counted once in the
        /// total of 10.
        /// </summary>
        [PelnelixElement(Position = 2, SubPosition = 1)]
        public String Abrechnungscode { get; set; }

        [PelnelixElement(Position = 2, SubPosition = 2)]
        public String Tarifkennzeichen { get; set; }

        [PelnelixElement(Position = 3, MaxLaenge = 10)]
        public String AbrechnungspositionsNummer { get; set; }

        [PelnelixElement(Position = 4, FormatString = "#0.00")]
        public Decimal Menge { get; set; }

        [PelnelixElement(Position = 5, FormatString = "#0.00")]
        public Decimal EinzelBetrag { get; set; }

        [PelnelixElement(Position = 6, FormatString = "yyyyMMdd")]
        public DateTime Leistungsdatum { get; set; }

        /// <summary>
        /// Unlike EHE and EHI, where this property is int?, here it is a decimal with the "#0.00"
        /// format, so a value like 12.5 keeps its fraction as 12.50.
        /// </summary>
        [PelnelixElement(Position = 7, FormatString = "#0.00", KannFeld = true)]
        public Decimal? GefahreneKilometer { get; set; }

        [PelnelixElement(Position = 8, KannFeld = true, FormatString = "hhmm")]
        public TimeSpan? Uhrzeit { get; set; }

        [PelnelixElement(Position = 9, KannFeld = true, FormatString = "hhmm")]
        public TimeSpan? UhrzeitBis { get; set; }

        [PelnelixElement(Position = 10, KannFeld = true)]
        public int? DauerMinuten { get; set; }
    }
}
