/*
 * Holds the name and postal address of a private invoice recipient referenced from an invoice
 * header.
 */
namespace Pin.Pelnelix.Edifact.Abrechnung.AsConnect
{
    public class PrivatRechnungsEmpfaenger
    {
        public int PersonenTyp { get; set; }
        public string Name1 { get; set; }
        public string Name2 { get; set; }
        public string Strasse { get; set; }
        public string Plz { get; set; }
        public string Ort { get; set; }
    }
}
