/*
 * Projects prescription heads of the current Mandant into list rows, each with its insurer name.
 * GetAlleRezepte is the base query, and the other two methods only add a filter to it. Those two
 * always leave out deleted prescriptions.
 */
using System;
using System.Linq;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Einstellungen;
using Pin.Mini302.Datenbank.Enums;

namespace Pin.Mini302.Datenbank.Views
{
    public class RezeptView
    {
        public int KopfId { get; set; }
        public string RezeptNr { get; set; }
        public DateTime? Datum { get; set; }
        public int IkKasse { get; set; }
        public string Kasse { get; set; }
        public string Versicherter { get; set; }
        public string VersichertenNr { get; set; }
        public string GenehmigungsKennz { get; set; }
        public DateTime? AbrechnungsDatum { get; set; }
        public DateTime? GeaendertAm { get; set; }
        /// <summary>
        /// KannAbgerechnetWerden, Fehler and JetztAbrechnen are not filled by any query here and
        /// stay false or null until set elsewhere.
        /// </summary>
        public bool KannAbgerechnetWerden { get; set; }
        public string Fehler { get; set; }
        public bool JetztAbrechnen { get; set; }

        public static IQueryable<RezeptView> GetAlleRezepte(Mini302Context con, bool showDeleted)
        {
            // The insurer is looked up by matching Rezept.IkKasse against Kostentraeger.IkNummer.
            // If several Kostenträger share that IK, FirstOrDefault takes just one of them.
            var q = from rezept in con.Koepfe 
                where (rezept.DlDat == null || showDeleted)
                      && rezept.Typ == (int)KopfTyp.Rezept
                      && rezept.MandantId == GlobaleEinstellungen.CurrentMandantId
                select new
                {
                    rezept,
                    kt = con.Kostentraeger.FirstOrDefault(k => rezept.Rezept.IkKasse == k.IkNummer)
                };

            return q.Select(r => new RezeptView
            {
                KopfId = r.rezept.KopfId,
                RezeptNr = r.rezept.ExtKopfNo,
                Datum = r.rezept.Datum,
                IkKasse = r.rezept.Rezept.IkKasse,
                Kasse = r.kt == null ? "(nicht gefunden)" : r.kt.Bezeichnung,
                Versicherter = r.rezept.Person.Bezeichnung,
                VersichertenNr = r.rezept.Person.KkMitgliedNr,
                AbrechnungsDatum = r.rezept.Rezept.AbrechnungsDatum,
                IsDeleted = r.rezept.DlDat != null,
                GenehmigungsKennz = r.rezept.KostenZusageKennzeichen,
                GeaendertAm = r.rezept.ChDat
            });
        }

        public bool IsDeleted { get; set; }

        /// <summary>
        /// Alle Rezepte, die noch nicht abgerechnet sind
        /// </summary>
        public static IQueryable<RezeptView> GetNichtAbgerechneteRezepte(Mini302Context con)
        {
            // A prescription counts as not yet billed while its AbrechnungsDatum is null.
            return GetAlleRezepte(con, false).Where(r => r.AbrechnungsDatum == null);
        }

        public static IQueryable<RezeptView> GetRezeptViewWithKopfId(Mini302Context con, int id)
        {
            // Because showDeleted is false here, a deleted prescription's KopfId returns an empty
            // query, not its row.
            return GetAlleRezepte(con, false).Where(r => r.KopfId == id);
        }
    }
}
