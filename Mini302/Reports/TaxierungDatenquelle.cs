/*
 * Builds the taxation lines and totals of one prescription for a report. Init sets the client's IK
 * and a dispensing date, then fills Positionen, Zuzahlung and GesamtBrutto. If the prescription is
 * linked to an invoice, these come from the billing built for that invoice. Otherwise they come
 * from the prescription's active positions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pin.Pelnelix.Edifact.Abrechnung;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Worker;
using Pin.Mini302.Worker;

namespace Pin.Mini302.Reports
{
    public class TaxierungDatenquelle
    {
        public string IkNummer { get; set; }
        public decimal Zuzahlung { get; set; }
        public decimal GesamtBrutto { get; set; }
        public DateTime AbgabeDatum { get; set; }
        public List<TaxierungPosition> Positionen { get; set; }

        public void Init(Kopf rezept)
        {
            Positionen = new List<TaxierungPosition>();
            Mandant mandant = MandantWorker.GetMandant(rezept);
            IkNummer = mandant.EigeneIk.ToString();

            // The date comes from the first active position, then the billing date, then the
            // header date. First() throws if there are no active positions.
            if (rezept.AktiveRezeptPositionen.First().AbgabeDatum.HasValue)
                AbgabeDatum = rezept.AktiveRezeptPositionen.First().AbgabeDatum.Value;
            else
                AbgabeDatum = rezept.Rezept.AbrechnungsDatum.GetValueOrDefault();

            // A null billing date yields DateTime.MinValue through GetValueOrDefault, which sends
            // the date on to the header's date.
            if (AbgabeDatum == DateTime.MinValue)
                AbgabeDatum = rezept.Datum.GetValueOrDefault();

            int rechid = KopfWorker.GetRechnungIdFromRezeptId(rezept.KopfId);
            if (rechid > 0)
            {
                PelnelixWorker w = new PelnelixWorker();
                // Only billing positions whose RezeptNummer equals this prescription's ExtKopfNo
                // are taken, since the invoice may cover other prescriptions.
                foreach (AbrechnungPos p in w.CreateAbrechnungFromKopfId(rechid).Positionen.Where(p => p.RezeptNummer.Equals(rezept.ExtKopfNo)))
                {
                    TaxierungPosition tex = new TaxierungPosition(p);
                    Positionen.Add(tex);
                    Zuzahlung += p.ZuzahlungGesamt;
                    GesamtBrutto += p.PreisBruttoGesamt;
                }
            }
            else
            {
                foreach (Position p in rezept.AktiveRezeptPositionen)
                {
                    TaxierungPosition tex = new TaxierungPosition(p);
                    Positionen.Add(tex);
                    Zuzahlung += p.ZuzahlungsBetrag;
                    // Gross is quantity times unit price, for example 3 × 4.50 = 13.50. The
                    // billing path instead adds totals already computed per position.
                    GesamtBrutto += p.Menge * p.KassenBetragBrutto;
                }
            }
        }
    }
}
