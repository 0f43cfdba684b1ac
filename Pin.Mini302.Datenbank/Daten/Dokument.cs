using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Pin.Mini302.Datenbank.Daten
{
    /// <summary>
    /// In der Datenbank abgelegtes Dokument (Datei), bezogen auf einen Datensatz einer Tabelle (BezugTable/BezugId)
    /// </summary>
    public class Dokument : RecordAudit
    {
        public int DokumentId { get; set; }

        [MaxLength(250)]
        public string BezugTable { get; set; }
        public int BezugId { get; set; }

        [MaxLength(250)]
        public string Name { get; set; }

        [MaxLength(50)]
        public string Extension { get; set; }

        [MaxLength]
        public byte[] Inhalt { get; set; }

        /// <summary>
        /// Dokument wird mit dem eKV an die Kasse geschickt
        /// </summary>
        public bool MitEkvSenden { get; set; }

        /// <summary>
        /// Temporäre Datei, in die der Inhalt zum Anzeigen geschrieben wurde
        /// </summary>
        [NotMapped]
        public string LocalPath { get; set; }

        /// <summary>
        /// These are binary megabytes: 1,572,864 bytes give 1.5, and no content gives 0.
        /// </summary>
        public double SizeInMb => Inhalt == null ? 0 : Inhalt.Length / (1024d * 1024d);

        /// <summary>
        /// Two decimals in the current culture, e.g. "1.50 MB" or "1,50 MB".
        /// </summary>
        public string Size => $"{SizeInMb:0.00} MB";
    }
}
