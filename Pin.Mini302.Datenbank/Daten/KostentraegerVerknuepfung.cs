using Pin.Pelnelix.Edifact.Kostentraeger;

namespace Pin.Mini302.Datenbank.Daten
{
    /// <summary>
    /// Verknüpfung (Verweis) zwischen Kostenträgern aus der Kostenträgerdatei, wie sie in der Datenbank gespeichert wird
    /// </summary>
    public class KostentraegerVerknuepfung : PelnelixKostentraegerVerknuepfung
    {
        /// <summary>
        /// Database key only; all link data comes from the PelnelixKostentraegerVerknuepfung base
        /// class.
        /// </summary>
        public int KostentraegerVerknuepfungId { get; set; }
    }
}
