using System.ComponentModel.DataAnnotations.Schema;

namespace Pin.Mini302.Datenbank.Daten
{
    /// <summary>
    /// Laufende Nummer der Übertragungsdateien je Absender und Datenannahmestelle
    /// </summary>
    public class PelnelixDateiNummer
    {
        public int PelnelixDateiNummerId { get; set; }
        public int IkAbsender { get; set; }
        public int IkDaMit { get; set; }
        /// <summary>
        /// Kept per IkAbsender/IkDaMit pair. This class does not derive from RecordAudit, so it has
        /// no audit columns and no soft delete.
        /// </summary>
        public int LetzteNummer { get; set; }

        /// <summary>
        /// Name der Datenannahmestelle aus den Kostenträgern (Übertragungsnummern-Dialog)
        /// </summary>
        [NotMapped]
        public string KostentraegerName { get; set; }
    }
}
