using System;
using System.Linq;

namespace Pin.Mini302.Datenbank.Views
{
    /// <summary>
    /// Sicht auf die gespeicherten Dokumente ohne deren Inhalt (zum Komprimieren)
    /// </summary>
    public class DokumentView
    {
        public int DokumentId { get; set; }
        public string Name { get; set; }
        public string Extension { get; set; }
        public DateTime? AnDat { get; set; }
        public DateTime? ChDat { get; set; }

        /// <summary>
        /// Größe des Inhalts, wird gesondert ermittelt (der Inhalt wird für die Sicht nicht geladen)
        /// </summary>
        public int SizeBytes { get; set; }

        /// <summary>
        /// Binary megabytes: 1,572,864 bytes gives 1.5. This stays 0 until SizeBytes has been
        /// filled in separately.
        /// </summary>
        public double SizeInMb => SizeBytes / (1024d * 1024d);

        public bool Komprimieren { get; set; }

        public static IQueryable<DokumentView> GetView(Mini302Context con)
        {
            // Only non-deleted documents. The content is not projected, so the query does not load
            // it. SizeBytes and Komprimieren keep their defaults.
            return con.Dokumente.Where(d => d.DlDat == null).Select(d => new DokumentView
            {
                DokumentId = d.DokumentId,
                Name = d.Name,
                Extension = d.Extension,
                AnDat = d.AnDat,
                ChDat = d.ChDat
            });
        }
    }
}
