/*
 * Builds one P302 SLLA message as a flat, ordered segment list from a settlement's positions. The
 * output opens with UNH, FKT and REC. It then has one block per distinct prescription number. Each
 * block holds INV and NAD, then one HIL group per distinct aid ident number with its EHI and
 * optional TXT segments and an optional ZUH, then ZHI, an optional SKZ and BES. The TA version
 * picks between the V10 and V11 variants of ZUH and BES, and the UNT trailer closes the list. The
 * private builders read only the positions passed in and share no state.
 */
namespace Pin.Pelnelix.Edifact.Nachrichten.P302
{
    using Pin.Pelnelix.Edifact.Abrechnung;
    using Pin.Pelnelix.Edifact.Segmente;
    using Pin.Pelnelix.Edifact.Segmente.P302;
    using Pin.Pelnelix.Edifact.Utilities;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class SllaV8 : EdifactBase, ISllaNachricht
    {
        #region ISllaNachricht Members

        /// <summary>
        /// A TA version of 0 means version 8. Versions up to 10 use the V10 segments; higher
        /// versions use the V11 segments, which add additional-cost amounts.
        /// </summary>
        public IEnumerable<PelnelixSegmentBase> ErstelleSllaNachricht(int ikAbsender,
            int unhCount,
            AbrechnungKopf abrechnung,
            int taVersion,
            int rechnungsArt,
            string leistungsbereich = "A")
        {
            if (taVersion == 0)
            {
                taVersion = 8;
            }

            List<PelnelixSegmentBase> segmente = new List<PelnelixSegmentBase>();

            PelnelixSegmentUnh unh = GetUnhSegment302(unhCount, "SLLA", taVersion);
            segmente.Add(unh);
            segmente.Add(GetFktSegmnet(ikAbsender, abrechnung, false));
            segmente.Add(GetRecSegment302(rechnungsArt, abrechnung));

            // Each distinct prescription number produces one INV…BES block. Positions with the
            // same number are grouped even if they are not adjacent in the input.
            List<string> rezeptNummern = abrechnung.Positionen.Select(p => p.RezeptNummer).Distinct().ToList();

            foreach (string rezeptNummer in rezeptNummern)
            {
                // This group always has at least one entry, because every number came from an
                // existing position, so indexing [0] below is in range.
                List<AbrechnungPos> rezeptPositionen = abrechnung.Positionen.Where(p => p.RezeptNummer == rezeptNummer).ToList();

                // INV and NAD are filled from the first position of the prescription only;
                // insured-person data on the other positions of the group is not read.
                segmente.Add(GetInvSegment(rezeptPositionen[0]));
                segmente.Add(GetNadSegment(rezeptPositionen[0].Versicherter));

                // Positions of one prescription are further split by their aid ident number. Each
                // distinct number yields one HIL segment followed by the EHI segments of its
                // positions.
                List<int> hilfsmittelNummern = rezeptPositionen.Select(p => p.HilIdentNummer).Distinct().ToList();

                foreach (int hilfsmittelNummer in hilfsmittelNummern)
                {
                    // The stored ident number is shifted by one, and the same shifted value goes
                    // into both HIL and the matching ZUH so the two refer to each other; for
                    // example, HilIdentNummer 0 is written as 1.
                    int zuhHilNummer = hilfsmittelNummer + 1;
                    List<AbrechnungPos> hilfsmittelPositionen = rezeptPositionen.Where(p => p.HilIdentNummer == hilfsmittelNummer).ToList();
                    segmente.Add(new PelnelixSegmentHil { Identifikationsnummer = zuhHilNummer });

                    foreach (AbrechnungPos pos in hilfsmittelPositionen)
                    {
                        segmente.Add(GetEhiSegment(pos));

                        if (!string.IsNullOrWhiteSpace(pos.ZusatzText))
                        {
                            segmente.Add(new PelnelixSegmentTxt { Text = pos.ZusatzText });
                        }
                    }

                    // ZUH is written only when the group has something to report. `continue` skips
                    // just the ZUH of this aid group, since it is the last step of the inner loop.
                    if (taVersion <= 10)
                    {
                        // For V10, a group whose co-payment and own-share sums are both zero or
                        // negative gets no ZUH.
                        if ((hilfsmittelPositionen.Sum(p => p.ZuzahlungGesamt) <= decimal.Zero)
                            && (hilfsmittelPositionen.Sum(p => p.EigenanteilGesamt) <= decimal.Zero))
                        {
                            continue;
                        }

                        segmente.Add(GetZuhSegmentV10(zuhHilNummer, hilfsmittelPositionen));
                    }
                    else
                    {
                        // For V11, additional costs also count, so a group with only additional
                        // costs above zero still gets a ZUH.
                        if ((hilfsmittelPositionen.Sum(p => p.ZuzahlungGesamt) <= decimal.Zero)
                            && (hilfsmittelPositionen.Sum(p => p.EigenanteilGesamt) <= decimal.Zero)
                            && (hilfsmittelPositionen.Sum(p => p.MehrkostenGesamt) <= decimal.Zero))
                        {
                            continue;
                        }

                        segmente.Add(GetZuhSegmentV11(zuhHilNummer, hilfsmittelPositionen));
                    }
                }

                // ZHI and the optional SKZ again use only the first position of the prescription.
                segmente.Add(GetZhiSegment(rezeptPositionen[0]));

                // SKZ needs both an approval date and a non-blank approval mark; if either is
                // missing, no SKZ is written and GetSkzSegment's `.Value` is never reached.
                if (rezeptPositionen[0].GenehmigungsDatum.HasValue
                    && !string.IsNullOrWhiteSpace(rezeptPositionen[0].GenehmigungsKennzeichen))
                {
                    segmente.Add(GetSkzSegment(rezeptPositionen[0]));
                }

                // BES totals cover every position of the prescription, across all its aid groups.
                if (taVersion <= 10)
                {
                    segmente.Add(GetBesSegmentV10(rezeptPositionen));
                }
                else
                {
                    segmente.Add(GetBesSegmentV11(rezeptPositionen));
                }
            }

            // UNT counts itself, so the segment count is the list size plus one.
            PelnelixSegmentUnt unt = new PelnelixSegmentUnt
            {
                AnzahlSegmente = segmente.Count + 1,
                Referenz = unh.Referenz
            };

            segmente.Add(unt);

            return segmente;
        }

        #endregion ISllaNachricht Members

        /// <summary>
        /// Totals the gross, co-payment and own-share amounts over all positions of one
        /// prescription.
        /// </summary>
        private PelnelixSegmentBesAv10 GetBesSegmentV10(List<AbrechnungPos> rezeptPositionen)
        {
            return new PelnelixSegmentBesAv10
            {
                GesamtBruttoBetrag = rezeptPositionen.Sum(p => p.PreisBruttoGesamt),
                GesamtZuzahlung = rezeptPositionen.Sum(p => p.ZuzahlungGesamt),
                GesamtEigenanteil = rezeptPositionen.Sum(p => p.EigenanteilGesamt),
            };
        }

        /// <summary>
        /// Same totals as the V10 variant plus the sum of additional costs.
        /// </summary>
        private PelnelixSegmentBesAv11 GetBesSegmentV11(List<AbrechnungPos> rezeptPositionen)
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
        /// Callers must ensure GenehmigungsDatum has a value. A blank approval type is replaced
        /// with "A1".
        /// </summary>
        private PelnelixSegmentSkz GetSkzSegment(AbrechnungPos pos)
        {
            return new PelnelixSegmentSkz
            {
                Genehmigungskennzeichen = pos.GenehmigungsKennzeichen,
                GenehmigungsArt = string.IsNullOrWhiteSpace(pos.GenehmigungsArt) ? "A1" : pos.GenehmigungsArt,
                GenehmigungsDatum = pos.GenehmigungsDatum.Value
            };
        }

        /// <summary>
        /// Blank BSNR or LANR values are replaced by a string of nine '9' characters.
        /// </summary>
        private PelnelixSegmentZhi GetZhiSegment(AbrechnungPos pos)
        {
            PelnelixSegmentZhi result = new PelnelixSegmentZhi
            {
                Betriebsstaettennummer = string.IsNullOrWhiteSpace(pos.BetriebsstaetteNummer) ? new string('9', 9) : pos.BetriebsstaetteNummer,
                LebenslangeArztnummer = string.IsNullOrWhiteSpace(pos.LebenslangeArztNummer) ? new string('9', 9) : pos.LebenslangeArztNummer,
                VerordnungsDatum = pos.RezeptDatum
            };

            // The co-payment flag depends on the first position alone: 1 if it is exempt, 3 if
            // not, and 0 when its co-payment total is not above zero, whatever the exemption flag
            // says.
            if (pos.ZuzahlungGesamt > decimal.Zero)
            {
                result.ZuzahlungsKennzeichen = pos.ZuzahlungsBefreit ? 1 : 3;
            }
            else
            {
                result.ZuzahlungsKennzeichen = 0;
            }

            return result;
        }

        /// <summary>
        /// Amounts are summed over the aid group. The co-payment type is taken from the group's
        /// first position, which always exists because the group comes from a distinct value.
        /// </summary>
        private PelnelixSegmentZuhV10 GetZuhSegmentV10(int hilIdent, List<AbrechnungPos> hilPositionen)
        {
            PelnelixSegmentZuhV10 result = new PelnelixSegmentZuhV10
            {
                Identifikationsnummer = hilIdent,
                BruttoBetrag = hilPositionen.Sum(p => p.PreisBruttoGesamt),
                Zuzahlungsart = hilPositionen[0].ZuzahlungsArt,
                EigenanteilBetrag = hilPositionen.Sum(p => p.EigenanteilGesamt),
                ZzBetrag = hilPositionen.Sum(p => p.ZuzahlungGesamt)
            };

            // The supply period is set only if some position is a consumable; it then takes the
            // largest month count in the group, so months 1 and 3 give 3. Otherwise the property
            // keeps its default.
            if (hilPositionen.Any(p => p.HilfsmittelZumVerbrauch))
            {
                result.Versorgungszeitraum = hilPositionen.Max(p => p.VersorgungMonate);
            }

            return result;
        }

        /// <summary>
        /// Same as the V10 builder, with the summed additional costs added.
        /// </summary>
        private PelnelixSegmentZuhV11 GetZuhSegmentV11(int hilIdent, List<AbrechnungPos> hilPositionen)
        {
            PelnelixSegmentZuhV11 result = new PelnelixSegmentZuhV11
            {
                Identifikationsnummer = hilIdent,
                BruttoBetrag = hilPositionen.Sum(p => p.PreisBruttoGesamt),
                Zuzahlungsart = hilPositionen[0].ZuzahlungsArt,
                EigenanteilBetrag = hilPositionen.Sum(p => p.EigenanteilGesamt),
                ZzBetrag = hilPositionen.Sum(p => p.ZuzahlungGesamt),
                MehrkostenBetrag = hilPositionen.Sum(p => p.MehrkostenGesamt)
            };

            if (hilPositionen.Any(p => p.HilfsmittelZumVerbrauch))
            {
                result.Versorgungszeitraum = hilPositionen.Max(p => p.VersorgungMonate);
            }

            return result;
        }

        /// <summary>
        /// Maps one billing position to an EHI segment and fills blank fields with fixed defaults
        /// after the copy.
        /// </summary>
        private PelnelixSegmentEhi GetEhiSegment(AbrechnungPos pos)
        {
            var result = new PelnelixSegmentEhi
            {
                Abrechnungscode = pos.LeistungserbringerGruppe.AbrechnungsCode,
                Tarifkennzeichen = pos.LeistungserbringerGruppe.TarifKennzeichen,
                AbrechnungspositionsNummer = PelnelixConverter.ConvertHimiNummer(pos.HilfsmittelNummer),
                Menge = pos.Menge,
                ProduktBesonderheiten = pos.ProduktBesonderheiten,
                Leistungsdatum = pos.DatumLeistungsErbringung,
                InventarNummer = pos.InventarNummer,
                Anwendungsort = pos.Anwendungsort,
                GefahreneKilometer = (int?)pos.GefahreneKilometer,
                Uhrzeit = pos.Uhrzeit,
                UhrzeitBis = pos.UhrzeitBis,
                DauerMinuten = pos.DauerMinuten
            };

            // The unit price is derived from the line total, so 30.00 for a quantity of 3 gives
            // 10.00. A quantity of zero or less gives 0 instead of dividing.
            if (pos.Menge > decimal.Zero)
            {
                result.EinzelBetrag = pos.PreisBruttoGesamt / pos.Menge;
            }
            else
            {
                result.EinzelBetrag = decimal.Zero;
            }

            // The defaults are applied after the object initializer so that both null and
            // whitespace group values are replaced.
            if (string.IsNullOrWhiteSpace(result.Abrechnungscode))
            {
                result.Abrechnungscode = "19";
            }

            if (string.IsNullOrWhiteSpace(result.Tarifkennzeichen))
            {
                result.Tarifkennzeichen = "00000";
            }

            if (!string.IsNullOrWhiteSpace(pos.KennzeichenHilfsmittel))
            {
                result.KennzeichenHilfsmittel = pos.KennzeichenHilfsmittel;
            }
            else
            {
                result.KennzeichenHilfsmittel = "00";
            }

            // The supply period is set only when a start date exists; a missing end date makes the
            // period end on its start date.
            if (pos.VersorgungVon.HasValue)
            {
                result.VersorgungVon = pos.VersorgungVon;
                result.VersorgungBis = pos.VersorgungBis.HasValue ? pos.VersorgungBis : pos.VersorgungVon;
            }

            return result;
        }

        /// <summary>
        /// Postcode and country are trimmed and upper-cased, and a blank value is written as an
        /// empty string rather than null.
        /// </summary>
        private PelnelixSegmentBase GetNadSegment(Versicherter vers)
        {
            return new PelnelixSegmentNad
            {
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
        /// The insured-person status is passed through PelnelixConverter before it is written into
        /// the INV segment.
        /// </summary>
        private PelnelixSegmentInv GetInvSegment(AbrechnungPos pos)
        {
            return new PelnelixSegmentInv
            {
                VersichertenNummer = pos.Versicherter.Nummer,
                VersichertenStatus = PelnelixConverter.ConvertVersichertenStatus(pos.Versicherter.Status),
                RezeptNummer = pos.RezeptNummer,
                BesondereVersorgung = pos.BesondereVersorgung
            };
        }
    }
}
