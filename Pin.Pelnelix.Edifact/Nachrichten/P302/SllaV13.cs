/*
 * Builds the ordered segment list for one SLLA billing message from an invoice header and its
 * positions. ErstelleSllaNachricht emits UNH, FKT and REC first. For each distinct prescription
 * number it then emits an INV/NAD block, an item group for each distinct HilIdentNummer within
 * that prescription, and closing ZHI/ZKT, optional SKZ and BES segments. A final UNT ends the
 * message. The leistungsbereich argument picks the segment family: "E" yields
 * KTL/EKT/ZUK/ZKT/BesE, any other value HIL/EHI/ZUH/ZHI/BesA, and MEH is added only for "A". The
 * private helpers build each segment from their arguments, except GetSkzSegment, which also reads
 * the stored leistungsbereich.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pin.Pelnelix.Edifact.Abrechnung;
using Pin.Pelnelix.Edifact.Segmente;
using Pin.Pelnelix.Edifact.Segmente.P302;
using Pin.Pelnelix.Edifact.Utilities;

namespace Pin.Pelnelix.Edifact.Nachrichten.P302
{
    public class SllaV13 : EdifactBase, ISllaNachricht
    {
        /// <summary>
        /// Set at the start of every ErstelleSllaNachricht call and read only by GetSkzSegment to
        /// choose its default approval type.
        /// </summary>
        private string _leistungsbereich;
        
        /// <summary>
        /// Returns the segments in transmission order, with UNH first and UNT last; unhCount and
        /// taVersion go into the UNH header.
        /// </summary>
        public IEnumerable<PelnelixSegmentBase> ErstelleSllaNachricht(int ikAbsender, int unhCount, AbrechnungKopf abrechnung, int taVersion, int rechnungsArt, string leistungsbereich)
        {
            _leistungsbereich = leistungsbereich;
            // A taVersion of 0 counts as unset, so the header is written with version 13.
            if (taVersion == 0)
            {
                taVersion = 13;
            }

            var segmente = new List<PelnelixSegmentBase>();

            // je Rechnung kommt dann K_SLLA
            var pelnelixKSllaUnh = GetUnhSegment302(unhCount, "SLLA", taVersion);
            segmente.Add(pelnelixKSllaUnh);

            // FKT-Segment-Eintrag
            segmente.Add(GetFktSegmnet(ikAbsender, abrechnung, false));

            // REC-Segment-Eintrag
            segmente.Add(GetRecSegment302(rechnungsArt, abrechnung));

            // Iteration ueber alle Rezepte der Abrechnung
            foreach (var rezeptNummer in abrechnung.Positionen.Select(p => p.RezeptNummer).Distinct().ToList())
            {
                // Distinct keeps first-seen order, and Where collects every position of the
                // prescription even when they are not adjacent. For example, positions with
                // prescriptions A, B, A give an A block holding positions 1 and 3, then a B block.
                var rezeptPositionen = abrechnung.Positionen.Where(p => p.RezeptNummer == rezeptNummer).ToList();
                // INV and NAD are filled from the first position only, so insured-person data on
                // later positions of the same prescription is ignored.
                segmente.Add(GetInvSegment(rezeptPositionen[0]));

                // NAD-Segmanet-Eintrag (Versichterte(Person))
                segmente.Add(GetNadSegment(rezeptPositionen[0].Versicherter));

                // Fuer alle Hilfsmittelpositionsnummern des Rezepts
                foreach (var hilNummer in rezeptPositionen.Select(p => p.HilIdentNummer).Distinct().ToList())
                {
                    // The group id is the HilIdentNummer plus one, so 0 becomes 1. The same id is
                    // put into the group header and into ZUK/ZUH, which keeps them paired.
                    var hilIdent = hilNummer + 1;

                    var hilfsmittelPositionen = rezeptPositionen.Where(p => p.HilIdentNummer == hilNummer).ToList();

                    if (leistungsbereich == "E")
                    {
                        // KTL takes its pickup and destination addresses from the prescription's
                        // first position, not from the current group.
                        segmente.Add(GetKtlSegment(hilIdent, rezeptPositionen[0]));
                    }
                    else {
                        segmente.Add(GetHilSegment(hilIdent));
                    }                    


                    // Each position gets one EKT or EHI, directly followed by a TXT segment when
                    // it carries non-blank extra text.
                    foreach (var pos in hilfsmittelPositionen)
                    {
                        if (leistungsbereich == "E")
                        {
                            segmente.Add(GetEktSegment(pos));
                        }
                        else
                        {
                            segmente.Add(GetEhiSegment(pos));
                        }

                        if (!string.IsNullOrWhiteSpace(pos.ZusatzText))
                        {
                            segmente.Add(GetTxtSegment(pos.ZusatzText));
                        }
                    }

                    // Any positive group total among copayment, own share or extra costs triggers
                    // the segment. For "E" this includes own share and extra costs, even though
                    // ZUK carries neither.
                    if (hilfsmittelPositionen.Sum(p => p.ZuzahlungGesamt) > 0
                        || hilfsmittelPositionen.Sum(p => p.EigenanteilGesamt) > 0
                        || hilfsmittelPositionen.Sum(p => p.MehrkostenGesamt) > 0)
                    {
                        if (leistungsbereich == "E")
                        {
                            segmente.Add(GetZukSegment(hilIdent, hilfsmittelPositionen));
                        }
                        else {
                            segmente.Add(GetZuhSegment(hilIdent, hilfsmittelPositionen));
                        }                        
                    }

                    // MEH is emitted for every "A" group, even when its extra-cost total is 0.
                    if (leistungsbereich == "A")
                    {
                        segmente.Add(GetMehSegment(hilfsmittelPositionen));
                    }
                }
             
                if (leistungsbereich == "E")
                {
                    // The closing segments are written once per prescription, after all of its
                    // item groups.
                    segmente.Add(GetZktSegment(rezeptPositionen[0]));
                }
                else {
                    segmente.Add(GetZhiSegment(rezeptPositionen[0]));
                }

                // SKZ needs both a date and a non-blank approval code; GetSkzSegment depends on
                // this check when it reads GenehmigungsDatum.Value.
                if (rezeptPositionen[0].GenehmigungsDatum.HasValue && !string.IsNullOrWhiteSpace(rezeptPositionen[0].GenehmigungsKennzeichen))
                {
                    segmente.Add(GetSkzSegment(rezeptPositionen[0]));
                }

                if (leistungsbereich == "E")
                {
                    segmente.Add(GetBesSegmentE(rezeptPositionen));
                }
                else
                {
                    segmente.Add(GetBesSegmentA(rezeptPositionen));
                }
            }

            // UNT - Folgesegmente/Gruppennachrichteninformationen
            // das die Nachricht/die Gruppe zwischen UNH- und UNT-Segment beendet
            var pelnelixKSllaEnd = new PelnelixSegmentUnt { AnzahlSegmente = segmente.Count + 1, Referenz = pelnelixKSllaUnh.Referenz };
            segmente.Add(pelnelixKSllaEnd);

            return segmente;
        }

        /// <summary>
        /// Address fields are copied only for locations that are non-null; otherwise they keep the
        /// segment's defaults.
        /// </summary>
        private PelnelixSegmentBase GetKtlSegment(int identifikationsNummer, AbrechnungPos pos)
        {
            var ktl = new PelnelixSegmentKtl { Identifikationsnummer = identifikationsNummer };
            if (pos.AbholOrt != null)
            {
                ktl.AbholOrt = pos.AbholOrt.Ort;
                ktl.AbholStrasse = pos.AbholOrt.Strasse;
                ktl.AbholLandKenn = pos.AbholOrt.Landkenn;
                ktl.AbholPlz = pos.AbholOrt.Plz;
            }

            if (pos.ZielOrt != null)
            {
                ktl.ZielOrt = pos.ZielOrt.Ort;
                ktl.ZielStrasse = pos.ZielOrt.Strasse;
                ktl.ZielLandKenn = pos.ZielOrt.Landkenn;
                ktl.ZielPlz = pos.ZielOrt.Plz;
            }

            return ktl;
        }

        private PelnelixSegmentHil GetHilSegment(int hilIdent)
        {
            return new PelnelixSegmentHil {Identifikationsnummer = hilIdent};
        }

        private PelnelixSegmentEhi GetEhiSegment(AbrechnungPos pos)
        {
            var ehi = new PelnelixSegmentEhi { Abrechnungscode = pos.LeistungserbringerGruppe.AbrechnungsCode, 
                Tarifkennzeichen = pos.LeistungserbringerGruppe.TarifKennzeichen, 
                AbrechnungspositionsNummer = PelnelixConverter.ConvertHimiNummer(pos.HilfsmittelNummer), 
                Menge = pos.Menge, 
                ProduktBesonderheiten = pos.ProduktBesonderheiten, 
                Leistungsdatum = pos.DatumLeistungsErbringung, 
                GefahreneKilometer = (int?)pos.GefahreneKilometer,
                InventarNummer = pos.InventarNummer,
                Anwendungsort = pos.Anwendungsort,
                Uhrzeit = pos.Uhrzeit,
                UhrzeitBis = pos.UhrzeitBis,
                DauerMinuten = pos.DauerMinuten
            };

            // The unit price is derived from the gross total, so 30.00 for a quantity of 3 gives
            // 10.00. A zero or negative quantity yields 0 instead of a division.
            if (pos.Menge > 0)
            {
                ehi.EinzelBetrag = pos.PreisBruttoGesamt / pos.Menge;
            }
            else
            {
                ehi.EinzelBetrag = 0;
            }

            // Blank billing code and tariff mark fall back to fixed defaults.
            if (string.IsNullOrWhiteSpace(ehi.Abrechnungscode))
            {
                ehi.Abrechnungscode = "19";
            }

            if (string.IsNullOrWhiteSpace(ehi.Tarifkennzeichen))
            {
                ehi.Tarifkennzeichen = "00000";
            }

            if (!string.IsNullOrWhiteSpace(pos.KennzeichenHilfsmittel))
            {
                ehi.KennzeichenHilfsmittel = pos.KennzeichenHilfsmittel;
            }
            else
            {
                ehi.KennzeichenHilfsmittel = "00"; // Ausgabeneinheit
            }

            // When only the start of the supply period is known, the end is set to the start,
            // giving a one-day period. Without a start, both stay unset even if an end exists.
            if (pos.VersorgungVon.HasValue)
            {
                ehi.VersorgungVon = pos.VersorgungVon;
                ehi.VersorgungBis = pos.VersorgungBis.HasValue ? pos.VersorgungBis : pos.VersorgungVon;
            }

            return ehi;
        }

        /// <summary>
        /// Unlike EHI, the unit price is taken directly from KfEinzelPreisBrutto instead of being
        /// derived from the total. The position number is used without conversion, and the
        /// billing-code default differs.
        /// </summary>
        private PelnelixSegmentEkt GetEktSegment(AbrechnungPos pos)
        {
            var ekt = new PelnelixSegmentEkt { Abrechnungscode = pos.LeistungserbringerGruppe.AbrechnungsCode, 
                Tarifkennzeichen = pos.LeistungserbringerGruppe.TarifKennzeichen, 
                AbrechnungspositionsNummer = pos.KrankentransportAbrechnungspositionsnummer, 
                Menge = pos.Menge, 
                Leistungsdatum = pos.DatumLeistungsErbringung, 
                GefahreneKilometer = pos.GefahreneKilometer ,
                Uhrzeit = pos.Uhrzeit,
                UhrzeitBis = pos.UhrzeitBis,
                DauerMinuten = pos.DauerMinuten
            };

            ekt.EinzelBetrag = pos.KfEinzelPreisBrutto;

            if (string.IsNullOrWhiteSpace(ekt.Abrechnungscode))
            {
                ekt.Abrechnungscode = "46";
            }

            if (string.IsNullOrWhiteSpace(ekt.Tarifkennzeichen))
            {
                ekt.Tarifkennzeichen = "00000";
            }

            return ekt;
        }

        private static PelnelixSegmentTxt GetTxtSegment(string text)
        {
            return new PelnelixSegmentTxt {Text=text};
        }

        /// <summary>
        /// Amounts are summed over the group, while the copayment type comes from its first
        /// position. The supply period is the largest VersorgungMonate, and only when some position
        /// is for consumption: months 3 and 6 give 6.
        /// </summary>
        private PelnelixSegmentZuhV13 GetZuhSegment(int hilIdent, List<AbrechnungPos> hilPositionen)
        {
            var zuh = new PelnelixSegmentZuhV13 {
                Identifikationsnummer = hilIdent,
                BruttoBetrag = hilPositionen.Sum(p => p.PreisBruttoGesamt),
                Zuzahlungsart = hilPositionen[0].ZuzahlungsArt,
                EigenanteilBetrag = hilPositionen.Sum(p => p.EigenanteilGesamt),
                ZzBetrag = hilPositionen.Sum(p => p.ZuzahlungGesamt)
            };
            if (hilPositionen.Any(p => p.HilfsmittelZumVerbrauch))
            {
                zuh.Versorgungszeitraum = hilPositionen.Max(p => p.VersorgungMonate);
            }
            
            return zuh;
        }

        /// <summary>
        /// Same totals as ZUH, without own share or supply period.
        /// </summary>
        private PelnelixSegmentZuk GetZukSegment(int hilIdent, List<AbrechnungPos> hilPositionen)
        {
            return new PelnelixSegmentZuk
            {
                Identifikationsnummer = hilIdent,
                BruttoBetrag = hilPositionen.Sum(p => p.PreisBruttoGesamt),
                Zuzahlungsart = hilPositionen[0].ZuzahlungsArt,
                ZzBetrag = hilPositionen.Sum(p => p.ZuzahlungGesamt)
            };
        }

        /// <summary>
        /// The group's extra-cost sum, which may be 0 because the caller does not check it.
        /// </summary>
        private PelnelixSegmentMeh GetMehSegment(List<AbrechnungPos> hilPositionen)
        {
            return new PelnelixSegmentMeh
            {
                MehrkostenBetrag = hilPositionen.Sum(p => p.MehrkostenGesamt),
            };
        }

        /// <summary>
        /// Blank site and doctor numbers are replaced by a nine-digit placeholder. The copayment
        /// mark looks only at this position's ZuzahlungGesamt: a positive amount gives 1 if exempt
        /// or 3 otherwise, and zero or less gives 0.
        /// </summary>
        private PelnelixSegmentZhi GetZhiSegment(AbrechnungPos pos)
        {
            var zhi = new PelnelixSegmentZhi
            {
                Betriebsstaettennummer =
                    string.IsNullOrWhiteSpace(pos.BetriebsstaetteNummer)
                        ? "999999999"
                        : pos.BetriebsstaetteNummer,
                LebenslangeArztnummer =
                    string.IsNullOrWhiteSpace(pos.LebenslangeArztNummer)
                        ? "999999999"
                        : pos.LebenslangeArztNummer,
                VerordnungsDatum = pos.RezeptDatum
            };

            if (pos.ZuzahlungGesamt > 0)
            {
                zhi.ZuzahlungsKennzeichen = pos.ZuzahlungsBefreit ? 1 : 3;
            }
            else
            {
                zhi.ZuzahlungsKennzeichen = 0;
            }

            return zhi;
        }

        /// <summary>
        /// Same defaults and copayment-mark rule as GetZhiSegment, written into the ZKT segment
        /// used for "E".
        /// </summary>
        private PelnelixSegmentZkt GetZktSegment(AbrechnungPos pos)
        {
            var zkt = new PelnelixSegmentZkt
            {
                Betriebsstaettennummer =
                    string.IsNullOrWhiteSpace(pos.BetriebsstaetteNummer)
                        ? "999999999"
                        : pos.BetriebsstaetteNummer,
                LebenslangeArztnummer =
                    string.IsNullOrWhiteSpace(pos.LebenslangeArztNummer)
                        ? "999999999"
                        : pos.LebenslangeArztNummer,
                VerordnungsDatum = pos.RezeptDatum
            };

            if (pos.ZuzahlungGesamt > 0)
            {
                zkt.ZuzahlungsKennzeichen = pos.ZuzahlungsBefreit ? 1 : 3;
            }
            else
            {
                zkt.ZuzahlungsKennzeichen = 0;
            }

            return zkt;
        }

        /// <summary>
        /// A blank approval type defaults to E1 under "E" and A1 otherwise. GenehmigungsDatum.Value
        /// throws if the date is missing, so it relies on the caller's check.
        /// </summary>
        private PelnelixSegmentSkz GetSkzSegment(AbrechnungPos pos)
        {
            var genehmigungsartDefaultValue = _leistungsbereich == "E" ? "E1" : "A1";
            return new PelnelixSegmentSkz
            {
                Genehmigungskennzeichen = pos.GenehmigungsKennzeichen,
                GenehmigungsArt =
                    string.IsNullOrWhiteSpace(pos.GenehmigungsArt)
                        ? genehmigungsartDefaultValue
                        : pos.GenehmigungsArt,
                GenehmigungsDatum = pos.GenehmigungsDatum.Value
            };
        }

        /// <summary>
        /// Sums all four amounts over every position of the prescription, across all of its item
        /// groups.
        /// </summary>
        private PelnelixSegmentBesAv11 GetBesSegmentA(List<AbrechnungPos> rezeptPositionen)
        {
            return new PelnelixSegmentBesAv11
            {
                GesamtBruttoBetrag = rezeptPositionen.Sum(p => p.PreisBruttoGesamt),
                GesamtZuzahlung = rezeptPositionen.Sum(p => p.ZuzahlungGesamt),
                GesamtEigenanteil = rezeptPositionen.Sum(p => p.EigenanteilGesamt),
                GesamtMehrkosten = rezeptPositionen.Sum(p => p.MehrkostenGesamt)
            };

        }

        /// <summary>
        /// Only gross and copayment totals are carried for "E".
        /// </summary>
        private PelnelixSegmentBesE GetBesSegmentE(List<AbrechnungPos> rezeptPositionen)
        {
            return new PelnelixSegmentBesE
            {
                GesamtBruttoBetrag = rezeptPositionen.Sum(p => p.PreisBruttoGesamt),
                GesamtZuzahlung = rezeptPositionen.Sum(p => p.ZuzahlungGesamt)
            };
        }

        /// <summary>
        /// Postal code and country are trimmed and upper-cased, and blank values become empty
        /// strings. The other fields are copied as they are.
        /// </summary>
        private PelnelixSegmentBase GetNadSegment(Versicherter vers)
        {
            return new PelnelixSegmentNad {
                Nachname = vers.Nachname,
                Vorname = vers.Vorname,
                Geburtsdatum = vers.GeburtsDatum,
                Strasse = vers.Strasse,
                Plz = string.IsNullOrWhiteSpace(vers.Plz) ? "" : vers.Plz.Trim().ToUpper(),
                Ort = vers.Ort,
                Land = string.IsNullOrWhiteSpace(vers.Land) ? "" : vers.Land.Trim().ToUpper()
            };
        }

        /// <summary>
        /// The insured status goes through PelnelixConverter; number, prescription number and
        /// special-care value are copied directly.
        /// </summary>
        private PelnelixSegmentInv GetInvSegment(AbrechnungPos pos)
        {
            return new PelnelixSegmentInv { VersichertenNummer = pos.Versicherter.Nummer,
                VersichertenStatus = PelnelixConverter.ConvertVersichertenStatus(pos.Versicherter.Status),
                RezeptNummer = pos.RezeptNummer,
                BesondereVersorgung = pos.BesondereVersorgung
            };
        }
    }
}
