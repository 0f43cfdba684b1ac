/*
 * Builds the query behind the private billing list as a LINQ-to-Entities expression over positions
 * of the current mandant. The query is translated to SQL and runs only when the caller enumerates
 * the returned IQueryable. Each result row is a PrivatPositionView whose amounts depend on whether
 * the position comes from an order or from a prescription.
 */
using System;
using System.Data.SqlTypes;
using System.Linq;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Einstellungen;
using Pin.Mini302.Datenbank.Enums;

namespace Pin.Mini302.Datenbank.Views
{
    public partial class PrivatPositionView
    {
        /// <summary>
        /// Alle Positionen, die dem Kunden privat in Rechnung gestellt werden können und noch auf keiner Privatrechnung stehen:
        /// Positionen privater Aufträge und der Eigenanteil (mit includeZz auch die Zuzahlung) der Rezeptpositionen.
        /// </summary>
        public static IQueryable<PrivatPositionView> GetAlleAbrechenbarenPositionen(Mini302Context con, bool includeZz)
        {
            // The enum values are taken as ints to compare with the Typ and SubTyp columns.
            var auftrag = (int)KopfTyp.Auftrag;
            var rezept = (int)KopfTyp.Rezept;
            var privat = (int)KopfSubTyp.PrivatRechnung;
            // A Kopf without a Datum gets SqlDateTime.MinValue, the earliest date of the SQL
            // Server datetime type.
            var ohneDatum = SqlDateTime.MinValue.Value;

            // A position qualifies when it is not on a private invoice yet, neither it nor its
            // Kopf has DlDat set, its quantity is positive, and its Kopf belongs to the current
            // mandant. The Kopf must also be a private order, or a prescription with an own share
            // or, with includeZz, a co-payment.
            return from pos in con.Positionen
                   let kopf = pos.Kopf
                   where pos.DlDat == null && kopf.DlDat == null && pos.PrivatRechPositionId == null && pos.Menge > 0 &&
                         kopf.MandantId == GlobaleEinstellungen.CurrentMandantId &&
                         ((kopf.Typ == auftrag && kopf.SubTyp == privat) ||
                          (kopf.Typ == rezept && (pos.EigenAnteil > 0 || (includeZz && pos.ZuzahlungsBetrag > 0))))
                   select new PrivatPositionView
                   {
                       // For prescriptions, the customer is charged the own share as the unit
                       // price and the insurer amount is 0. For example, Menge 2 with EigenAnteil
                       // 5.00 gives GesamtPreisBrutto 10.00. The co-payment appears unmultiplied
                       // and only with includeZz.
                       PositionId = pos.PositionId,
                       KopfId = kopf.KopfId,
                       PersonId = kopf.PersonId ?? 0,
                       VorgangsTyp = kopf.Typ == rezept ? (int)Position.VorgangsTypen.Hilfsmittel : (int)Position.VorgangsTypen.Auftrag,
                       VorgangsText = kopf.Typ == rezept ? "Rezept" : "Auftrag",
                       VorgangNr = kopf.ExtKopfNo,
                       Datum = kopf.Datum ?? ohneDatum,
                       Kunde = kopf.Person.Bezeichnung,
                       KundeNr = kopf.Person.ExtPersonNo,
                       Artikel = pos.Artikeldaten.Bezeichnung,
                       Menge = pos.Menge,
                       EinzelPreisBrutto = kopf.Typ == rezept ? pos.EigenAnteil : pos.EinzelPreisBrutto,
                       GesamtPreisBrutto = pos.Menge * (kopf.Typ == rezept ? pos.EigenAnteil : pos.EinzelPreisBrutto),
                       KassenBetragBrutto = kopf.Typ == rezept ? 0 : pos.KassenBetragBrutto,
                       ZuzahlungBetragBrutto = includeZz && kopf.Typ == rezept ? pos.ZuzahlungsBetrag : 0
                   };
        }
    }
}
