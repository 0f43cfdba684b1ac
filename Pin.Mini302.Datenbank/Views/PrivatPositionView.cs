/*
 * Builds a filtered query of billable private positions on top of GetAlleAbrechenbarenPositionen.
 * The optional customer and date bounds narrow that query step by step. Nothing runs against the
 * database until the caller enumerates the result.
 */
using System;
using System.Linq;
using Pin.Mini302.Datenbank.Daten;

namespace Pin.Mini302.Datenbank.Views
{
    public partial class PrivatPositionView
    {
        public int PositionId { get; set; }
        public int KopfId { get; set; }
        public int PersonId { get; set; }
        public int VorgangsTyp { get; set; }
        public string VorgangsText { get; set; }
        public string VorgangNr { get; set; }
        public DateTime Datum { get; set; }
        public string Kunde { get; set; }
        public string KundeNr { get; set; }
        public string Artikel { get; set; }
        public decimal Menge { get; set; }
        public decimal EinzelPreisBrutto { get; set; }
        public decimal GesamtPreisBrutto { get; set; }
        public decimal KassenBetragBrutto { get; set; }
        public decimal ZuzahlungBetragBrutto { get; set; }

        public static IQueryable<PrivatPositionView> GetAbrechenbarenPositionenKundeZeitraum(Mini302Context con, int? personId, DateTime? von, DateTime? bis, bool includeZz)
        {
            var q = GetAlleAbrechenbarenPositionen(con, includeZz);

            // A null personId makes the lifted comparison false, so both null and 0 mean that no
            // customer filter is applied.
            if(personId > 0)
                q = q.Where(p => p.PersonId == personId);

            if(von != null)
                q = q.Where(p => p.Datum >= von);

            // Both bounds are inclusive and compare full DateTime values, so a bis at midnight
            // leaves out positions later on that day.
            if(bis != null)
                q = q.Where(p => p.Datum <= bis);

            return q;
        }

        /// <summary>
        /// Sammelabrechnung wird gerade erstellt
        /// </summary>
        public bool JetztAbrechnen { get; set; }

        public bool ZzAlsPosition { get; set; }
    }
}
