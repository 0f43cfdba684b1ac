/*
 * Builds the segment list of an SLGA invoice message: a header (UNH), sender (FKT) and invoice
 * (REC) segment, optional pseudo-payer, VAT and discount segments, then GES total segments, a name
 * segment and the closing UNT. WriteGesSegment groups the invoice positions into GES totals by a
 * status key derived from each insured person's status, and AddGesDaten accumulates the amounts.
 */
using Pin.Pelnelix.Edifact.Abrechnung;
using Pin.Pelnelix.Edifact.Segmente;
using Pin.Pelnelix.Edifact.Segmente.P302;
using Pin.Pelnelix.Edifact.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pin.Pelnelix.Edifact.Nachrichten.P302
{
    public class SlgaV8 : EdifactBase, ISlgaNachricht
    {
        /// <summary>
        /// Erzeugt eine SLGA-Nachricht
        /// </summary>
        /// <param name="ikAbsender">Absender IK</param>
        /// <param name="unhCount">Nachrichtenzähler</param>
        /// <param name="abrechnung">Rechnung</param>
        /// <param name="taVersion">Version der Nachricht</param>
        /// <param name="rechnungsArt">Rechnungsart</param>
        public IEnumerable<PelnelixSegmentBase> ErstelleSlgaNachricht(int ikAbsender, int unhCount, AbrechnungKopf abrechnung, int taVersion, int rechnungsArt)
        {
            // A version of 0 means none was given and falls back to 8 for the UNH segment.
            if (taVersion == 0) taVersion = 8;
            List<PelnelixSegmentBase> segments = new List<PelnelixSegmentBase>();

            PelnelixSegmentUnh unh = GetUnhSegment302(unhCount, "SLGA", taVersion);
            segments.Add(unh);

            PelnelixSegmentFkt fkt = GetFktSegmnet(ikAbsender, abrechnung, true);
            segments.Add(fkt);

            PelnelixSegmentRec302 rec = GetRecSegment302(rechnungsArt, abrechnung);
            segments.Add(rec);

            // The XKT segment is only added when the payer IK equals the pseudo IK.
            if (abrechnung.IkKostentraeger == PelnelixUtilities.PseudoIk)
            {
                PelnelixSegmentXkt xkt = GetPseudoSegmentXkt(abrechnung);
                segments.Add(xkt);
            }

            if (!string.IsNullOrWhiteSpace(abrechnung.UmsatzsteuerId))
            {
                PelnelixSegmentUst ust = new PelnelixSegmentUst() { Steuernummer = abrechnung.UmsatzsteuerId };
                segments.Add(ust);
            }

            // One SKO segment is written per discount entry, so an empty list adds none.
            foreach (Skontodaten skontotag in abrechnung.Skontodaten)
            {
                PelnelixSegmentSko sko = new PelnelixSegmentSko() { SkontoProzent = skontotag.Prozent, ZahlungsZiel = skontotag.ZahlungsZielTage };
                segments.Add(sko);
            }

            segments.AddRange(WriteGesSegment(abrechnung));

            PelnelixSegmentNam nam = new PelnelixSegmentNam() { Name1 = abrechnung.Name };
            segments.Add(nam);

            // The count includes the UNT segment itself, hence the +1: UNH, FKT, REC, two GES and
            // NAM are 6 segments, giving 7.
            PelnelixSegmentUnt unt = new PelnelixSegmentUnt() { AnzahlSegmente = segments.Count + 1, Referenz = unh.Referenz };
            segments.Add(unt);

            return segments;
        }

        /// <summary>
        /// Returns the GES segment for status 0, which totals every position, followed by one GES
        /// segment for each status key that received at least one position.
        /// </summary>
        private List<PelnelixSegmentGes> WriteGesSegment(AbrechnungKopf abrechnung)
        {
            List<PelnelixSegmentGes> ret = new List<PelnelixSegmentGes>(10);
            List<PelnelixSegmentGes> list = new List<PelnelixSegmentGes>(10);
            Dictionary<int, bool> statusAnzahl = new Dictionary<int, bool>(10);
            // Candidate status keys; a key computed for a position that is not in this array is
            // booked under 99.
            int[] b = { 0, 11, 19, 31, 39, 51, 59, 7, 99 };
            list.AddRange(b.Select(t => new PelnelixSegmentGes { Status = t }));

            PelnelixSegmentGes ges00 = list.Single(s => s.Status == 0);
            // Status 0 is registered before the loop, so its segment is written even when there
            // are no positions, with zero totals.
            statusAnzahl.Add(0, true);

            // Default ist 99.
            PelnelixSegmentGes ges99 = list.Single(s => s.Status == 99);

            foreach (AbrechnungPos pos in abrechnung.Positionen)
            {
                AddGesDaten(ges00, pos);

                PelnelixSegmentGes ges;
                // Invoices dated after 30 September 2014 use the V9 key mapping, earlier ones the
                // older mapping.
                if (abrechnung.RechnungsDatum > new DateTime(2014, 9, 30))
                    ges = list.FirstOrDefault(s => s.Status == GetSummenStatusSchluesselV9(pos.Versicherter.Status));
                else
                    ges = list.FirstOrDefault(s => s.Status == GetSummenStatusSchluessel(pos.Versicherter.Status));
                if (ges == null)
                    ges = ges99;

                AddGesDaten(ges, pos);

                if (!statusAnzahl.ContainsKey(ges.Status))
                    statusAnzahl.Add(ges.Status, true);
            }

            foreach (var kvp in statusAnzahl)
            {
                // Every stored value is true, so each registered status is written.
                if (kvp.Value)
                    ret.Add(list.First(s => s.Status == kvp.Key));
            }

            return ret;
        }

        /// <summary>
        /// Keys only on the first character of a 2- or 5-character status: "10000" gives 11,
        /// "30000" gives 31, and any other first character, length or empty input gives 99.
        /// </summary>
        private int GetSummenStatusSchluesselV9(string status)
        {
            if (string.IsNullOrWhiteSpace(status)) return 99;
            if ((status.Length != 2) && (status.Length != 5)) return 99;

            string a = status.Substring(0, 1);

            if (a == "1") return 11;
            if (a == "3") return 31;
            if (a == "5") return 51;

            return 99;
        }

        private int GetSummenStatusSchluessel(string status)
        {
            if (string.IsNullOrWhiteSpace(status)) return 99;
            if ((status.Length != 2) && (status.Length != 5)) return 99;

            string a = status.Substring(0, 1);
            // The last character, upper-cased, is mapped: M, A, K, E, D or S become 1, X, C, L, N,
            // F or P become 9. "1M" gives 11 and "3X" gives 39.
            string b = status.Substring(status.Length - 1, 1).ToUpper();
            if ("MAKEDS".Contains(b)) b = "1"; else if ("XCLNFP".Contains(b)) b = "9";
            // A final 7 or 8 replaces the whole key with 07, so "58" gives 7.
            if ("78".Contains(b))
            {
                a = "0";
                b = "7";
            }

            try
            {
                // A non-numeric result such as "AZ" fails to convert and yields 99. A numeric key
                // outside the candidate list, such as 12, is moved to 99 by the caller.
                return Convert.ToInt32(a + b);
            }
            catch
            {
                return 99;
            }
        }

        private void AddGesDaten(PelnelixSegmentGes ges, AbrechnungPos pos)
        {
            ges.GesamtBruttoBetrag += pos.PreisBruttoGesamt;
            // Own shares count as co-payment together with the co-payment itself.
            ges.GesamtZuzahlung += pos.ZuzahlungGesamt + pos.EigenanteilGesamt;
            // The invoice amount is recomputed from the running totals on each call, so it always
            // equals gross minus co-payment.
            ges.GesamtRechnungsBetrag = ges.GesamtBruttoBetrag - ges.GesamtZuzahlung;
        }
    }
}
