/*
 * Maps the EHI segment, the widest in this set with sixteen elements: the same composite at
 * position 2 and the same string, amount and date layout at positions 3 to 6 as EHE, followed by
 * ten more fields.
 */
using System;

namespace Pin.Pelnelix.Edifact.Segmente.P302
{
    public class PelnelixSegmentEhi : PelnelixSegmentBase
    {
        public PelnelixSegmentEhi()
        {
            SegmentKennung = "EHI";
            AnzahlElemente = 16;
        }

        /// <summary>
        /// Shares position 2 with Tarifkennzeichen through SubPosition 1 and 2; the element count
        /// of 16 counts that composite as one element.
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
        /// From here the layout differs from EHE: position 7 is a required string with MaxLaenge 2
        /// instead of an amount.
        /// </summary>
        [PelnelixElement(Position = 7, MaxLaenge = 2)]
        public String KennzeichenHilfsmittel { get; set; }

        [PelnelixElement(Position = 8, MaxLaenge = 20, KannFeld = true)]
        public String InventarNummer { get; set; }

        [PelnelixElement(Position = 9, MaxLaenge = 10, KannFeld = true)]
        public String ProduktBesonderheiten { get; set; }

        [PelnelixElement(Position = 10, MaxLaenge = 1, KannFeld = true)]
        public String Anwendungsort { get; set; }

        /// <summary>
        /// From position 11 on, every property is a nullable type, so an unset value is null rather
        /// than 0 or TimeSpan.Zero.
        /// </summary>
        [PelnelixElement(Position = 11, KannFeld = true)]
        public int? GefahreneKilometer { get; set; }

        /// <summary>
        /// Under the TimeSpan format "hhmm", 14 hours 5 minutes reads as 1405.
        /// </summary>
        [PelnelixElement(Position = 12, KannFeld = true, FormatString = "hhmm")]
        public TimeSpan? Uhrzeit { get; set; }

        [PelnelixElement(Position = 13, KannFeld = true, FormatString = "hhmm")]
        public TimeSpan? UhrzeitBis { get; set; }

        [PelnelixElement(Position = 14, KannFeld = true)]
        public int? DauerMinuten { get; set; }

        [PelnelixElement(Position = 15, FormatString = "yyyyMMdd")]
        public DateTime? VersorgungVon { get; set; }

        [PelnelixElement(Position = 16, FormatString = "yyyyMMdd")]
        public DateTime? VersorgungBis { get; set; }
    }
}
