/*
 * Builds the segment list of one RECP message from an AbrechnungKopf, in the order UNH, REC, RES,
 * GEP, IMP and UNT. RES holds totals over all positions, and GEP splits the same amounts by a
 * status key taken from each position. IMP repeats the gross total together with the IK of the
 * Rechnungsersteller.
 */
using Pin.Pelnelix.Edifact.Abrechnung;
using Pin.Pelnelix.Edifact.Segmente;
using Pin.Pelnelix.Edifact.Segmente.P300;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pin.Pelnelix.Edifact.Nachrichten.P300
{
    public class RecpV7 : EdifactBase, IRecpNachricht
    {
        public IEnumerable<Segmente.P302.PelnelixSegmentBase> ErstelleRecpNachricht(int ikAbsender, int unhCount, AbrechnungKopf abrechnung, int taVersion, int rechnungsArt)
        {
            List<Segmente.P302.PelnelixSegmentBase> segmente = new List<Segmente.P302.PelnelixSegmentBase>();
            // A value of 0 for either argument selects the default: version 7 and Rechnungsart 1.
            if (taVersion == 0)
                taVersion = 7;
            if (rechnungsArt == 0)
                rechnungsArt = 1;

            var unhSeg = GetUnhSegment300(unhCount, "RECP", taVersion, ikAbsender, abrechnung.IkKostentraeger);
            segmente.Add(unhSeg);

            segmente.Add(GetRecSegment300(rechnungsArt, abrechnung));
            segmente.Add(GetResSegment(abrechnung));
            segmente.AddRange(GetGepSegmente(abrechnung));
            segmente.Add(GetImpSegment(abrechnung));

            // The count includes the UNT segment that is added next. For example, UNH, REC, RES,
            // two GEP and IMP make 6 segments, so the count is 7.
            var untSeg = new PelnelixSegmentUnt { AnzahlSegmente = segmente.Count + 1, Referenz = unhSeg.Referenz };

            segmente.Add(untSeg);

            return segmente;
        }

        private Segmente.P302.PelnelixSegmentBase GetResSegment(AbrechnungKopf abrechnung)
        {
            var res = new PelnelixSegmentRes
            {
                GesBrutto = abrechnung.Positionen.Sum(p => p.PreisBruttoGesamt),
                GesRabatt = abrechnung.RabattBruttoGesamt,
                GesZuzahlung = abrechnung.Positionen.Sum(p => p.ZuzahlungGesamt),
                GesNetto = abrechnung.Positionen.Sum(p => p.PreisNettoGesamt),
                Pauschale = 0,
                AnzVerordnungen = abrechnung.Positionen.Select(p => p.RezeptNummer).Distinct().Count(),
                AnzApotheken = 1,
                BeitragBefruchtung = 0
            };
            // For example, a gross total of 100, Zuzahlung of 10 and Rabatt of 5 give a Zahlbetrag
            // of 85.
            res.Zahlbetrag = res.GesBrutto - res.GesZuzahlung - res.GesRabatt;
            return res;
        }


        IEnumerable<PelnelixSegmentGep> GetGepSegmente(AbrechnungKopf abrechnung)
        {
            // The list holds at most five groups, one per status key: 0, 100, 300, 500, 600 or
            // 900.
            List<PelnelixSegmentGep> gepList = new List<PelnelixSegmentGep>(5);
            List<string> rezeptNummern = new List<string>(abrechnung.Positionen.Count);

            foreach (var pos in abrechnung.Positionen)
            {
                var statusText = "0";
                // An empty Status counts as "0", which falls to key 0.
                if (pos.Versicherter.Status.Length >= 1)
                    statusText = pos.Versicherter.Status[0].ToString();

                int statusKey = 0;
                // The checks run in order: Sprechstundenbedarf gives 900 even with Bvg or status
                // 6, and Bvg gives 600 whatever the status. Status 1, 3 or 5 gives 100, 300 or
                // 500, and anything else gives 0.
                if (pos.SprechstundenBedarf)
                    statusKey = 900;
                else if (statusText == "6" || pos.Bvg)
                    statusKey = 600;
                else if (statusText == "1" || statusText == "3" || statusText == "5")
                    statusKey = Convert.ToInt32(statusText) * 100;

                var gep = gepList.FirstOrDefault(s => s.Status == statusKey);
                if (gep == null)
                {
                    gep = new PelnelixSegmentGep { Status = statusKey };
                    gepList.Add(gep);
                }
                gep.Brutto += pos.PreisBruttoGesamt;
                gep.Netto += pos.PreisNettoGesamt;
                gep.Zuzahlung += pos.ZuzahlungGesamt;
                gep.EigenBeteiligung += pos.EigenanteilGesamt;

                // Each RezeptNummer is counted once over the whole message, in the group of its
                // first position, so later positions with the same number add amounts but no
                // Verordnung.
                if (!rezeptNummern.Contains(pos.RezeptNummer))
                {
                    gep.AnzahlVerordnungen++;
                    rezeptNummern.Add(pos.RezeptNummer);
                }

            }
            return gepList;
        }

        private PelnelixSegmentImp GetImpSegment(AbrechnungKopf abrechnung)
        {
            return new PelnelixSegmentImp
            {
                IkNummer = abrechnung.IkRechnungsersteller,
                BetragUmsatzFertigArznei = abrechnung.Positionen.Sum(p => p.PreisBruttoGesamt)
            };
        }
    }
}
