/*
 * Data record for one PelnelixKostentraeger as filled by PelnelixKostentraegerLeser: its IK
 * numbers, name, address parts per address kind (house, Postfach, Grosskunde), validity and its
 * list of links. PostAnschrift combines these parts into a multi-line postal address, and ToString
 * gives a short label for display.
 */
using Pin.Pelnelix.Edifact.Segmente;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Pin.Pelnelix.Edifact.Segmente.P302;

namespace Pin.Pelnelix.Edifact.Kostentraeger
{
    public class PelnelixKostentraeger
    {
        public int IkNummer { get; set; }
        public int IkKostentraeger { get; set; }
        public string Bezeichnung { get; set; }
        /// <summary>
        /// Ist die ehemalige Gross- oder Postadresse.
        /// </summary>
        public string Adresse { get; set; }
        /// <summary>
        /// Wird aus der ehemaligen Strasse und der Hausnummer zusammengesetzt
        /// </summary>
        public string StrasseHaus { get; set; }
        /// <summary>
        /// Ist die ehemalige Grossadresse
        /// </summary>
        public string StrasseGrossKunde { get; set; }
        public string Postfach { get; set; }
        /// <summary>
        /// War die Strasse und Hausnummer
        /// </summary>
        public string PlzHaus { get; set; }
        /// <summary>
        /// War die Grossadresse Anschrift
        /// </summary>
        public string PlzGrossKunde { get; set; }
        public string PlzPostfach { get; set; }
        public string Ort { get; set; }

        public string Kassenart { get; set; }
        public string EmailAnnahme { get; set; }
        public DateTime? GueltigAb { get; set; }
        public DateTime? GueltigBis { get; set; }

        public List<PelnelixKostentraegerVerknuepfung> Verknuepfungen { get; set; }


        public PelnelixKostentraeger()
        {
            // Starts with an empty list so AddVerknuepfung in the reader can append without a null
            // check.
            Verknuepfungen = new List<PelnelixKostentraegerVerknuepfung>();
        }

        /// <summary>
        /// Anschrift des Kostenträgers: Gross-Anschrift, wenn vorhanden, sonst Postfach-Anschrift, sonst Haus-Anschrift
        /// </summary>
        public string PostAnschrift
        {
            get
            {
                // The name lines in Adresse always come first, followed by a line break, whichever
                // address kind is chosen below.
                var sb = new StringBuilder(Adresse);
                sb.AppendLine();
                // A Grosskunde PLZ takes priority and ends the address right after the PLZ and Ort
                // line; StrasseGrossKunde is not added.
                if (!string.IsNullOrWhiteSpace(PlzGrossKunde))
                {
                    sb.AppendFormat("{0} {1}", PlzGrossKunde, Ort);
                    return sb.ToString();
                }

                if (!string.IsNullOrEmpty(Postfach))
                {
                    // A Postfach value that already starts with "P" is written as it is, and any
                    // other value is prefixed with "Postfach ", so "12345" becomes "Postfach
                    // 12345".
                    if (Postfach.StartsWith("P"))
                        sb.AppendFormat("{0}", Postfach);
                    else
                        sb.AppendFormat("Postfach {0}", Postfach);

                    sb.AppendLine();
                    // If no Postfach PLZ was read, the house PLZ is used in its place.
                    sb.AppendFormat("{0} {1}", string.IsNullOrWhiteSpace(PlzPostfach) ? PlzHaus : PlzPostfach, Ort);
                }
                else
                {
                    sb.Append(StrasseHaus);
                    sb.AppendLine();
                    sb.AppendFormat("{0} {1}", PlzHaus, Ort);
                }
                return sb.ToString();
            }
        }


        public override string ToString()
        {
            if (IkNummer <= 0)
                return String.Empty;
            // An IK of 0 or below gives an empty string; otherwise IK 101234567 with Bezeichnung
            // "Beispiel" gives "101234567 - Beispiel".
            return IkNummer + " - " + Bezeichnung;
        }
    }
}
