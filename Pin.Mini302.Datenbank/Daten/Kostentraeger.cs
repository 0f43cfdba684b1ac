using Pin.Pelnelix.Edifact.Kostentraeger;

namespace Pin.Mini302.Datenbank.Daten
{
    /// <summary>
    /// Kostenträger aus der Kostenträgerdatei, wie er in der Datenbank gespeichert wird
    /// </summary>
    public class Kostentraeger : PelnelixKostentraeger
    {
        public int KostentraegerId { get; set; }

        // Nicht gespeichert (siehe Mini302Context.OnModelCreating)
        public string Funktion { get; set; }
        /// <summary>
        /// Like Funktion, these flags are lost on save and reload and must be set again after each
        /// load.
        /// </summary>
        public bool IstLeererKostentraeger { get; set; }
        public int NormalbetriebStufe { get; set; }
        public bool IstUeberschrieben { get; set; }
    }
}
