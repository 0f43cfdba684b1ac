/*
 * Builds the full text of a settlement file. It writes a UNB header, then, for each distinct
 * invoicer IK and within it each distinct cost-bearer IK, one SLGA and one SLLA message from the
 * message writers, and finally a UNZ trailer. All segments are collected as objects first and only
 * turned into text at the end, one line per segment, using the separators inherited from
 * EdifactDatei. The logical file name built here is stored and can be read through
 * LogischerDateiname after the call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pin.Pelnelix.Edifact.Nachrichten.P302;
using Pin.Pelnelix.Edifact.Abrechnung;
using Pin.Pelnelix.Edifact.Segmente;
using Pin.Pelnelix.Edifact.Segmente.P302;
using Pin.Pelnelix.Edifact.Utilities;

namespace Pin.Pelnelix.Edifact
{
    public class EdifactDateiRechnung302 : EdifactDatei
    {
        private string _logischerDateiname;

        public string LogischerDateiname { get { return _logischerDateiname; } }
        

        public string AbrechnungsDateiErstellen(
            int ikAbsender, string leistungsBereich, int ikDaMit, int dateiNummer, bool testBetrieb,
            DateTime? uebertragungsDat,
            List<AbrechnungKopf> abrechnungen, int taVersion = 0)
        {
            var uebertragungsDatum = uebertragungsDat ?? DateTime.Now;
            // A version of 0 means none was given, so the version is derived from the transfer
            // date.
            taVersion = taVersion == 0 ? GetTaVersionFromDatum(uebertragungsDatum) : taVersion;
            var datenannahme = 1;
            // Marker passed to every message: 1 when every invoicer IK equals the sender IK, and 2
            // as soon as one differs.
            if (abrechnungen.Any(a => a.IkRechnungsersteller != ikAbsender)) datenannahme = 2;
            var lines = new List<PelnelixSegmentBase>();

            ISlgaNachricht slgaWriter = GetSlgaWriter(taVersion);
            ISllaNachricht sllaWriter = GetSllaWriter(taVersion);
            // A blank service area falls back to A; any other value is upper-cased.
            leistungsBereich = string.IsNullOrWhiteSpace(leistungsBereich) ? "A" : leistungsBereich.ToUpper();

            _logischerDateiname = CreateLogischerDateiname(ikAbsender, uebertragungsDatum);

            // Anfang Datei
            PelnelixSegmentUnb302 unb = new PelnelixSegmentUnb302
            {
                SyntaxKennung = "UNOC", SyntaxVersion = 3, AbsenderIk = ikAbsender.ToString(),
                Dateinummer = string.Format("{0:00000}", dateiNummer), Datum = uebertragungsDatum.Date,
                EmpfaengerIk = ikDaMit.ToString(), LogischerDateiname = _logischerDateiname,
                Zeit = uebertragungsDatum, Leistungsbereich = leistungsBereich,
                TestIndikator = testBetrieb ? 1 : 2
            };
            lines.Add(unb);

            // gruppenbrechung nach ikRechnungsersteller
            var erstellerIks = abrechnungen.Select(a => a.IkRechnungsersteller).Distinct().ToList();
            int nachrichtenNummer = 0;
            foreach (var erstellerIk in erstellerIks)
            {
                // Gruppenbrechnung nach Kostenträger
                var abrechnungenErsteller = abrechnungen.Where(a => a.IkRechnungsersteller == erstellerIk).ToList();
                var ktIks = abrechnungenErsteller.Select(a => a.IkKostentraeger).Distinct().ToList();

                foreach (var ktIk in ktIks)
                {
                    // Only the first billing entry of each invoicer and cost-bearer pair is passed
                    // on; further entries with the same pair are not written.
                    var abr = abrechnungenErsteller.FirstOrDefault(a => a.IkKostentraeger == ktIk);
                    if (abr == null) continue;

                    // Message numbers run through the whole file. The SLGA message takes an odd
                    // number and the SLLA message the next one, so the second pair gets 3 and 4.
                    nachrichtenNummer++;
                    lines.AddRange(slgaWriter.ErstelleSlgaNachricht(ikAbsender, nachrichtenNummer, abr, taVersion, datenannahme));
                    nachrichtenNummer++;
                    lines.AddRange(sllaWriter.ErstelleSllaNachricht(ikAbsender, nachrichtenNummer, abr, taVersion,
                        datenannahme, leistungsBereich));
                }
            }

            // Ende Datei
            PelnelixSegmentUnz unz = new PelnelixSegmentUnz
            {
                AnzahlNachrichten = lines.Count(s => s.SegmentKennung == "UNH"),
                Dateinummer = unb.Dateinummer
            };
            // The trailer's message count is the number of UNH segments among all collected
            // segments, and it repeats the header's file number.
            lines.Add(unz);

            // Datei zusammensetzen
            var datei = new System.Text.StringBuilder();
            // AppendLine ends each segment with the platform newline, which matches the
            // one-segment-per-line reading in EdifactDatei.Open.
            lines.ForEach(s => datei.AppendLine(
                PelnelixConverter.ConvertPelnelixSegment(s, _szTrennerElement, _szTrennerIntern, _szEnde, _szEscape)));

            return datei.ToString();
        }

        public int GetTaVersionFromDatum(DateTime uebertragungsDatum)
        {
            // Checks the thresholds from newest to oldest and returns the version of the first one
            // the date has reached; a date before every threshold also yields 8.
            if (uebertragungsDatum >= new DateTime(2022, 1, 1)) return 16;
            if (uebertragungsDatum >= new DateTime(2021, 7, 1)) return 15;
            if (uebertragungsDatum >= new DateTime(2020, 10, 1)) return 14;
            if (uebertragungsDatum >= new DateTime(2020, 1, 1)) return 13;
            if (uebertragungsDatum >= new DateTime(2019, 7, 1)) return 12;
            if (uebertragungsDatum >= new DateTime(2018, 1, 1)) return 11;
            if (uebertragungsDatum >= new DateTime(2017, 7, 1)) return 10;
            if (uebertragungsDatum >= new DateTime(2013, 10, 1)) return 9;
            if (uebertragungsDatum >= new DateTime(2013, 1, 1)) return 8;
            return 8;
        }

        private ISlgaNachricht GetSlgaWriter(int taVersion)
        {
            // The version argument is not used; every version gets the SlgaV8 writer.
            return new SlgaV8();
        }

        private ISllaNachricht GetSllaWriter(int taVersion)
        {
            // Version 13 and above get SllaV13, and lower versions get SllaV8.
            if (taVersion >= 13) return new SllaV13();
            return new SllaV8();
        }

        private string CreateLogischerDateiname(int absenderIk, DateTime uebertragungsDatum)
        {
            // Pads the IK to nine digits and keeps the third to eighth digits; 123456789 with a
            // March date gives SL345678S03.
            var ikString = string.Format("{0:D9}", absenderIk);
            return "SL" + ikString.Substring(2, 6) + "S"+uebertragungsDatum.Month.ToString("00");
        }
    }
}
