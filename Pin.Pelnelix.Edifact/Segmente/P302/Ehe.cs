/*
 * Maps the EHE segment, where position 2 is a composite of two sub-elements and positions 3 to 8
 * hold a string, two amounts, a date, an amount and a nullable integer.
 */
using System;

namespace Pin.Pelnelix.Edifact.Segmente.P302
{
    public class PelnelixSegmentEhe : PelnelixSegmentBase
    {
        public PelnelixSegmentEhe()
        {
            SegmentKennung = "EHE";
            AnzahlElemente = 8;
        }

        /// <summary>
        /// Abrechnungscode and Tarifkennzeichen share position 2 and are told apart only by
        /// SubPosition 1 and 2, so the element count of 8 counts that composite once.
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

        /// <summary>
        /// "yyyyMMdd" gives eight digits, year first, with no separators.
        /// </summary>
        [PelnelixElement(Position = 6, FormatString = "yyyyMMdd")]
        public DateTime Leistungsdatum { get; set; }

        [PelnelixElement(Position = 7, KannFeld = true, FormatString = "#0.00")]
        public Decimal ZuzahlungBetrag { get; set; }

        [PelnelixElement(Position = 8, KannFeld = true)]
        public int? GefahreneKilometer { get; set; }
    }
}
