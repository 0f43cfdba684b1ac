/*
 * Holds the insured person's card data, insurer name and postal address for an invoice position.
 */
using System;

namespace Pin.Pelnelix.Edifact.Abrechnung
{
    public class Versicherter
    {
        public string Nummer { get; set; }
        public string Status { get; set; }
        public Int32 IkNummerKarte { get; set; }
        public string NameKasse { get; set; }
        /// <summary>
        /// Card expiry is nullable, so a card without an expiry date can be stored; the birth date
        /// always holds a value.
        /// </summary>
        public DateTime? AblaufKarte { get; set; }
        public DateTime GeburtsDatum { get; set; }
        public string Vorname { get; set; }
        public string Nachname { get; set; }
        public string Strasse { get; set; }
        public string Plz { get; set; }
        public string Ort { get; set; }
        public string Land { get; set; }
    }
}
