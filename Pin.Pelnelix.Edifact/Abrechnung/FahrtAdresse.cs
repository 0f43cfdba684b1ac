/*
 * Plain data holder for an address: four settable string properties (Strasse, Plz, Ort, Landkenn)
 * with no checks.
 */
namespace Pin.Pelnelix.Edifact.Abrechnung
{
    public class FahrtAdresse
    {
        public string Strasse { get; set; }
        public string Plz { get; set; }
        public string Ort { get; set; }
        public string Landkenn { get; set; }
    }
}
