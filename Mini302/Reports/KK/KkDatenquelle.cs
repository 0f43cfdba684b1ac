/*
 * Loads an invoice's client, insurer and prescriptions, then aggregates their active positions
 * into groups keyed by product group, consumable flag and VAT rate. The invoice-wide totals are
 * sums over these groups, so they always match the group rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Enums;
using Pin.Mini302.Datenbank.Worker;
using Pin.Mini302.Worker;

namespace Pin.Mini302.Reports.KK
{
    /// <summary>
    /// Daten einer Kassenrechnung: die abgerechneten Rezepte und die Summen je Hilfsmittel-Gruppe, Verbrauch und MwSt-Satz
    /// </summary>
    public class KkDatenquelle
    {
        public Kopf Rechnung { get; set; }
        public Mandant Mandant { get; set; }
        public Kostentraeger Kasse { get; set; }
        public List<Kopf> Rezepte { get; set; }
        public List<KkHimiSammel> Gruppen { get; set; }

        /// <summary>
        /// Counts every loaded prescription, including those without active positions, while each
        /// group counts only the distinct prescriptions in it; a prescription spanning two groups
        /// counts in both.
        /// </summary>
        public int AnzahlVerordnungen => Rezepte.Count;
        public decimal BruttoSumme => Gruppen.Sum(g => g.BruttoSumme);
        public decimal NettoSumme => Gruppen.Sum(g => g.NettoSumme);
        public decimal MwStBetrag => Gruppen.Sum(g => g.MwStBetrag);
        public decimal ZuzahlungSumme => Gruppen.Sum(g => g.ZuzahlungSumme);
        public decimal KassenbetragBruttoOhneZz => Gruppen.Sum(g => g.KassenbetragBruttoOhneZz);

        public void Init(Mini302Context con, Kopf rechnung)
        {
            Rechnung = rechnung;
            Mandant = MandantWorker.GetMandant(rechnung);
            Kasse = KostentraegerWorker.LoadFromIk(con, rechnung.IkEmpfaenger);
            // Ids without a matching row are dropped instead of failing.
            Rezepte = rechnung.GetRezeptIdsAufRechnung().Select(id => con.Koepfe.Find(id)).Where(r => r != null).ToList();

            // Gruppe = Produktgruppe (die ersten beiden Stellen der Hilfsmittelnummer)
            Gruppen = Rezepte.SelectMany(r => r.AktiveRezeptPositionen.Select(p => new { RezeptId = r.KopfId, Pos = p }))
                .GroupBy(x => new
                {
                    Gruppe = (x.Pos.Artikeldaten.HilfsmittelNummer ?? "").Length >= 2 ? x.Pos.Artikeldaten.HilfsmittelNummer.Substring(0, 2) : "",
                    ZumVerbrauch = x.Pos.Artikeldaten.HilfsmittelTyp != (int)HimiTyp.Hilfsmittel,
                    x.Pos.MwstProzent
                })
                .OrderBy(g => g.Key.Gruppe).ThenBy(g => g.Key.ZumVerbrauch).ThenBy(g => g.Key.MwstProzent)
                .Select(g =>
                {
                    // Gross per group is quantity times insurer gross price; e.g. 2 × 59.50 =
                    // 119.00.
                    decimal brutto = g.Sum(x => x.Pos.Menge * x.Pos.KassenBetragBrutto);
                    // Net is derived once per group and rounded to cents; at 19 %, 119.00 / 1.19 =
                    // 100.00, so VAT becomes the difference 19.00 and net plus VAT always equals
                    // gross.
                    decimal netto = Math.Round(brutto / (1 + g.Key.MwstProzent / 100m), 2);
                    // Co-payments are summed per position as stored; with 10.00 the amount due is
                    // 119.00 − 10.00 = 109.00.
                    decimal zuzahlung = g.Sum(x => x.Pos.ZuzahlungsBetrag);
                    return new KkHimiSammel
                    {
                        Gruppe = g.Key.Gruppe,
                        ZumVerbrauch = g.Key.ZumVerbrauch,
                        MwstSatz = g.Key.MwstProzent,
                        AnzahlVerordnungen = g.Select(x => x.RezeptId).Distinct().Count(),
                        BruttoSumme = brutto,
                        NettoSumme = netto,
                        MwStBetrag = brutto - netto,
                        ZuzahlungSumme = zuzahlung,
                        KassenbetragBruttoOhneZz = brutto - zuzahlung
                    };
                }).ToList();
        }
    }
}
