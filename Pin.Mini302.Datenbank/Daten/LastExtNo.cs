/*
 * Stores a LetzteNummer value for each combination of MandantId, Tabelle and Typ.
 */
namespace Pin.Mini302.Datenbank.Daten
{
    public class LastExtNo
    {
        public int LastExtNoId { get; set; }
        public int MandantId { get; set; }
        public string Tabelle { get; set; }
        public int Typ { get; set; }
        public int LetzteNummer { get; set; }
    }
}
