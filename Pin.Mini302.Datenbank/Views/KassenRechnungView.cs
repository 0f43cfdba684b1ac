/*
 * Reads the Rechnung heads (Koepfe) with SubTyp Kasse for the current Mandant as
 * KassenRechnungView rows, filling Kasse with the Bezeichnung of the Kostentraeger whose IkNummer
 * matches IkEmpfaenger. GetView returns an unexecuted query, so any further filtering by callers
 * still runs in the database. Versand data stays empty there; LoadVersandDaten fills it for one
 * view on demand and uses VersandDatenGeladen so it queries at most once per view object.
 */
using System;
using System.Data.Entity;
using System.Linq;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Einstellungen;
using Pin.Mini302.Datenbank.Enums;

namespace Pin.Mini302.Datenbank.Views
{
    public class KassenRechnungView
    {
        public int KopfId { get; set; }

        public string RechnungNr { get; set; }

        public DateTime? Datum { get; set; }

        public int IkKasse { get; set; }

        public string Kasse { get; set; }

        public string VersandDatei { get; set; }
        public DateTime? VersandDatum { get; set; }

        /// <summary>
        /// Hier merken wir uns, ob wir die VersandDaten schon ermittelt haben.
        /// Diese brauchen wir bei der Rechnungsliste nicht und sollen nur bei
        /// <see cref="LoadVersandDaten"/> ermittelt werden.
        /// </summary>
        public bool VersandDatenGeladen { get; set; }

        public bool IsDeleted { get; set; }

        /// <summary>
        /// Die Kassenrechnungen des aktuellen Mandanten (ohne Versanddaten, siehe <see cref="LoadVersandDaten"/>).
        /// </summary>
        public static IQueryable<KassenRechnungView> GetView(Mini302Context con, bool showDeletedData)
        {
            // Deleted heads (DlDat set) are dropped unless showDeletedData is true; in that case
            // IsDeleted tells them apart.
            return from rechnung in con.Koepfe
                where (rechnung.DlDat == null || showDeletedData) &&
                      rechnung.Typ == (int)KopfTyp.Rechnung && rechnung.SubTyp == (int)KopfSubTyp.Kasse &&
                      rechnung.MandantId == GlobaleEinstellungen.CurrentMandantId
                select new KassenRechnungView
                {
                    // Kasse comes from a subquery and is null when no Kostentraeger has that IK
                    // number.
                    KopfId = rechnung.KopfId,
                    RechnungNr = rechnung.ExtKopfNo,
                    Datum = rechnung.Datum,
                    IkKasse = rechnung.IkEmpfaenger,
                    Kasse = con.Kostentraeger.Where(k => k.IkNummer == rechnung.IkEmpfaenger).Select(k => k.Bezeichnung).FirstOrDefault(),
                    IsDeleted = rechnung.DlDat != null,
                };
        }

        public static void LoadVersandDaten(Mini302Context con, KassenRechnungView view)
        {
            if (view.VersandDatenGeladen) return;

            // Only the reference with the latest DatumVersand is used; for example, of two sends,
            // the newer file name and date win.
            var versand = con.PelnelixDateiReferenzen.AsNoTracking().Where(r => r.KopfId == view.KopfId)
                .OrderByDescending(r => r.DatumVersand)
                .FirstOrDefault();
            if (versand != null)
            {
                view.VersandDatei = versand.DateiNameUebertragung;
                view.VersandDatum = versand.DatumVersand;
            }

            // This is set even when no reference exists, so a view without Versand data is not
            // queried again.
            view.VersandDatenGeladen = true;
        }
    }
}
