/*
 * Describes the GEP segment: the constructor fixes the tag and a count of seven elements, and the
 * attributes place the properties at elements 2 to 7. As .NET formats, "#0.00" gives two decimals
 * and at least one integer digit (0.5 gives "0.50"), and "000" pads Status (7 gives "007").
 */
using System;
using Pin.Pelnelix.Edifact.Segmente.P302;

namespace Pin.Pelnelix.Edifact.Segmente.P300
{
    public class PelnelixSegmentGep : PelnelixSegmentBase
    {
        public PelnelixSegmentGep()
        {
            SegmentKennung = "GEP";
            AnzahlElemente = 7;
        }

        [PelnelixElement(Position = 2, FormatString = "000")]
        public int Status { get; set; }

        [PelnelixElement(Position = 3, FormatString = "#0.00")]
        public Decimal Brutto { get; set; }

        [PelnelixElement(Position = 4, FormatString = "#0.00")]
        public Decimal Netto { get; set; }

        [PelnelixElement(Position = 5, FormatString = "#0.00")]
        public Decimal Zuzahlung { get; set; }

        [PelnelixElement(Position = 6, FormatString = "#0.00")]
        public Decimal EigenBeteiligung { get; set; }

        [PelnelixElement(Position = 7)]
        public int AnzahlVerordnungen { get; set; }
    }
}
