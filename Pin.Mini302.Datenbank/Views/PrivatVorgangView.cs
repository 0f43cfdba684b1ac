/*
 * Lists private-invoice heads (SubTyp PrivatRechnung) of the given KopfTyp for the current Mandant
 * as flat rows. It reads number, date, customer and address straight from each head and its
 * Person.
 */
using System;
using System.Linq;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Einstellungen;
using Pin.Mini302.Datenbank.Enums;

namespace Pin.Mini302.Datenbank.Views
{
    public class PrivatVorgangView
    {
        public int KopfId { get; set; }
        public string Nummer { get; set; }
        public DateTime? Datum { get; set; }
        public string KundeNr { get; set; }
        public string Kunde { get; set; }
        public string Plz { get; set; }
        public string Ort { get; set; }

        public static IQueryable<PrivatVorgangView> GetView(Mini302Context con, KopfTyp kopfTyp, bool showDeletedData)
        {
            // When showDeletedData is false, rows with a DlDat are left out. When it is true they
            // appear and IsDeleted marks them.
            return from vorgang in con.Koepfe
                where (vorgang.DlDat == null || showDeletedData) &&
                      vorgang.Typ == (int)kopfTyp && vorgang.SubTyp == (int)KopfSubTyp.PrivatRechnung &&
                      vorgang.MandantId == GlobaleEinstellungen.CurrentMandantId
                select new PrivatVorgangView
                {
                    KopfId = vorgang.KopfId,
                    Nummer = vorgang.ExtKopfNo,
                    Datum = vorgang.Datum,
                    KundeNr = vorgang.Person.ExtPersonNo,
                    Kunde = vorgang.Person.Bezeichnung,
                    Ort = vorgang.AdrOrt,
                    Plz = vorgang.AdrPlz,
                    IsDeleted = vorgang.DlDat != null,
                };
        }

        public bool IsDeleted { get; set; }
    }
}
