/*
 * RES segment with ten elements; each of positions 2 to 10 maps to one property. The decimal
 * totals are formatted "#0.00", and the counts of prescriptions and pharmacies have no format
 * string. The object only holds values: nothing here derives Zahlbetrag from the other totals or
 * checks it against them.
 */
using System;
using Pin.Pelnelix.Edifact.Segmente.P302;

namespace Pin.Pelnelix.Edifact.Segmente.P300
{
    public class PelnelixSegmentRes : PelnelixSegmentBase
    {
        public PelnelixSegmentRes()
        {
            SegmentKennung = "RES";
            AnzahlElemente = 10;
        }

        [PelnelixElement(Position = 2, FormatString = "#0.00")]
        public Decimal GesBrutto { get; set; }

        [PelnelixElement(Position = 3, FormatString = "#0.00")]
        public Decimal GesRabatt { get; set; }

        [PelnelixElement(Position = 4, FormatString = "#0.00")]
        public Decimal GesZuzahlung { get; set; }

        [PelnelixElement(Position = 5, FormatString = "#0.00")]
        public Decimal GesNetto { get; set; }

        [PelnelixElement(Position = 6, FormatString = "#0.00")]
        public Decimal Pauschale { get; set; }

        [PelnelixElement(Position = 7)]
        public int AnzVerordnungen { get; set; }

        [PelnelixElement(Position = 8)]
        public int AnzApotheken { get; set; }

        [PelnelixElement(Position = 9, FormatString = "#0.00")]
        public Decimal BeitragBefruchtung { get; set; }

        [PelnelixElement(Position = 10, FormatString = "#0.00")]
        public Decimal Zahlbetrag { get; set; }
    }
}
