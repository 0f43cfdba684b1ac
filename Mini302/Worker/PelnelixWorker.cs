/*
 * Builds, stores and sends an invoice's billing data in the PELNELIX format. CreateAbrechnung
 * loads the invoice head and resolves the payer and its data acceptance offices. It derives a
 * standard service-provider group and maps the head and its active positions to an AbrechnungKopf
 * through MapKopf and MapPosition. It then takes the next transfer number, renders the payload and
 * an order file, and saves both as a PelnelixDateiReferenz. SendAbrechnung later takes the newest
 * such reference and hands it to the DakotaWorker route or to a mail route that sends a zip; only
 * on success is the send date saved and the cover sheet printed.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Ionic.Zip;
using Pin.Pelnelix.Edifact;
using Pin.Pelnelix.Edifact.Abrechnung;
using Pin.Pelnelix.Edifact.Kostentraeger;
using Pin.Pelnelix.Edifact.Utilities;
using Pin.Mini302.Connect.Licensing;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Enums;
using Pin.Mini302.Datenbank.Worker;
using Pin.Mini302.Einstellungen;
using Pin.Mini302.Helper;
using Pin.Mini302.Resources;
using static Pin.Tools.TordaLia;

namespace Pin.Mini302.Worker
{
    /// <summary>
    /// Funktionalität im Zusammenhang mit den Abrechnungsdaten im PELNELIX-Format
    /// </summary>
    public class PelnelixWorker
    {
        /// <summary>
        /// Erstellt eine Abrechnungsdatei für eine Rechnung
        /// </summary>
        public void CreateAbrechnung(int rechnungId)
        {
            // One context holds the whole build, so the incremented transfer counter and the new
            // file reference are written together by the single SaveChanges at the end.
            using (var con = new Mini302Context())
            {
                var rechnung = con.Koepfe.Find(rechnungId);
                // A payer that is not found comes back as an empty payer marked by
                // IstLeererKostentraeger, which is checked instead of null.
                var ktRechnung = KostentraegerWorker.LoadFromIk(con, rechnung.IkEmpfaenger);
                if (ktRechnung.IstLeererKostentraeger)
                {
                    throw new PelnelixGeneralException($"Die Kasse mit der IK {rechnung.IkEmpfaenger} wurde nicht im Kostenträgerverzeichnis gefunden.");
                }

                var mandant = con.Mandanten.Find(rechnung.MandantId);

                // A missing or non-numeric code falls back to 19; for example "A1" fails to parse
                // and gives 19, while "07" parses to the number 7.
                if (!int.TryParse(mandant.AbrechnungsCode, out var abrechnungsCode))
                {
                    abrechnungsCode = 19;
                }

                // Two acceptance offices come back: decodedKt is the logical recipient, whose IK
                // goes into the payload and keys the transfer number; codedKt is the physical
                // recipient, stored as IkPhysisch and passed to the order file.
                KostentraegerWorker.GetMailEmpfaenger(mandant.EigeneIk, rechnung.IkEmpfaenger, abrechnungsCode, mandant.BundesLand, GespeicherteEinstellungen.PelnelixCheckDakota, ktRechnung.Kassenart, out var codedKt, out var decodedKt);

                // If either office is missing, the build stops here, before any number is taken or
                // anything is stored.
                if (decodedKt.IstLeererKostentraeger || codedKt.IstLeererKostentraeger)
                {
                    throw new PelnelixGeneralException($"Die Datenannahmestellen für die IK-Nummer {rechnung.IkEmpfaenger} wurden nicht im Kostenträgerverzeichnis gefunden.");
                }

                var standardLeGruppe = GetStandardLeGruppe(con, rechnung, ktRechnung, mandant);

                // The same standard group serves as the head's group and as the fallback for
                // positions that have no valid LeSchluessel of their own.
                var kopf = MapKopf(con, rechnung, mandant, standardLeGruppe);
                var datum = DateTime.Now;
                // The counter is only changed on a tracked entity. If anything below throws before
                // SaveChanges, the stored counter stays as it was and the number is not used up.
                var uebertragungsnummer = GetNaechsteUebertragungsnummer(con, decodedKt.IkNummer, mandant.EigeneIk);
                // Test mode is decided by the payer's own IK and the client's IK, not by the
                // acceptance office's IK.
                var testbetrieb = GetTestBetrieb(con, ktRechnung.IkKostentraeger, mandant.EigeneIk);

                var edifact = new EdifactDateiRechnung302();
                string abrechnung = "";
                try
                {
                    abrechnung = edifact.AbrechnungsDateiErstellen(mandant.EigeneIk, "", decodedKt.IkNummer, uebertragungsnummer, testbetrieb, datum, new List<AbrechnungKopf> { kopf });
                }
                catch (PelnelixGeneralException ex)
                {
                    // The error is shown and logged, then rethrown, so the caller still sees the
                    // failure and nothing is saved.
                    ErrorWorker.ShowAndLogError("Die Abrechnung konnte nicht erstellt werden", ex.Message, "Prüfen Sie die Rezeptdaten.", "", ex);
                    throw;
                }

                // The order file is built after the payload because it takes the payload's length
                // and reads edifact.LogischerDateiname after the payload was created.
                var auftrag = new AuftragsDatei(302, mandant.EigeneIk, decodedKt.IkNummer, codedKt.IkNummer, uebertragungsnummer, edifact.LogischerDateiname, datum, abrechnung.Length, testbetrieb);
                var auftragsDatei = auftrag.GetAuftragsDatei();

                // Each call adds a new reference rather than replacing an older one.
                // SendAbrechnung picks the one with the latest DatumErstellung, so a rebuild
                // supersedes earlier files.
                var edr = new PelnelixDateiReferenz
                {
                    DatumErstellung = DateTime.Now,
                    IkLogisch = decodedKt.IkNummer,
                    IkPhysisch = codedKt.IkNummer,
                    KopfId = rechnung.KopfId,
                    Daten = abrechnung,
                    AuftragsDatei = auftragsDatei,
                    DateiNameUebertragung = auftrag.GetUebertragungsDateiName(),
                    DateiNameLogisch = edifact.LogischerDateiname,
                    DateiNummer = uebertragungsnummer,
                };

                con.PelnelixDateiReferenzen.Add(edr);
                con.SaveChanges();
            }
        }

        /// <summary>
        /// Ermittelt die LE-Gruppe, welche auf dem Abrechnungskopf auf Kopfebene aufgewöhnlich verwendet wird
        /// </summary>
        public static LeistungserbringerGruppe GetStandardLeGruppe(Mini302Context con, Kopf rechnung,
            Kostentraeger ktRechnung, Mandant mandant)
        {
            // Starts from the client's values, with defaults for blanks. For example, TarifBereich
            // "15" with an empty SonderTarif gives the tariff mark "15000", and an empty
            // AbrechnungsCode gives "19".
            var result = new LeistungserbringerGruppe
            {
                AbrechnungsCode = string.IsNullOrWhiteSpace(mandant.AbrechnungsCode) ? "19" : mandant.AbrechnungsCode,
                TarifKennzeichen = (string.IsNullOrWhiteSpace(mandant.TarifBereich) ? "00" : mandant.TarifBereich)
                                   + ((string.IsNullOrWhiteSpace(mandant.SonderTarif) ? "000" : mandant.SonderTarif)),
            };

            // Without a payer, the contract lookup is skipped and only the client defaults,
            // checked below, apply.
            if (ktRechnung != null)
            {
                // The payer's Kassenart is turned into an association number so that contracts
                // made with a whole association can match as well.
                var kassenVerband = (int)MiniDaten.KassenVerbandFromKtKurzzeichen(ktRechnung.Kassenart);

                // Candidates are this client's contracts for the exact payer IK or for its
                // association. Sorting descending on the bool puts an exact IK match ahead of
                // association matches; the order among equal matches is not fixed.
                var vertrag = con.KassenVertraege.Where(v =>
                    v.MandantId == rechnung.MandantId && (v.IkNummer == ktRechnung.IkKostentraeger || v.Verband == kassenVerband)
                ).OrderByDescending(v => v.IkNummer == ktRechnung.IkKostentraeger).FirstOrDefault();

                if (vertrag != null)
                {
                    // Contract values replace the client defaults even when they are blank; the
                    // length checks below catch that case.
                    result.AbrechnungsCode = vertrag.AbrechnungsCode;
                    result.TarifKennzeichen = vertrag.TarifBereich + vertrag.SonderTarif;
                }
            }

            // Any code that is not exactly two characters becomes "19"; for example "7" becomes
            // "19".
            if (string.IsNullOrWhiteSpace(result.AbrechnungsCode) || result.AbrechnungsCode.Length != 2)
            {
                result.AbrechnungsCode = "19";
            }

            // The tariff mark must have exactly five characters. For example, a contract with
            // TarifBereich "15" and an empty SonderTarif gives "15", which becomes "00000" rather
            // than the client default.
            if (string.IsNullOrWhiteSpace(result.TarifKennzeichen) || result.TarifKennzeichen.Length != 5)
            {
                result.TarifKennzeichen = "00000";
            }

            return result;
        }

        /// <summary>
        /// Erstellt die Abrechnung für eine gegebene Rechnung
        /// </summary>
        public AbrechnungKopf CreateAbrechnungFromKopfId(int rechnungId)
        {
            using (var con = new Mini302Context())
            {
                var rechnung = con.Koepfe.Find(rechnungId);
                // Builds only the mapped head: no file is created, no reference is stored and no
                // transfer number is taken.
                return CreateAbrechnungFromKopf(con, rechnung);
            }
        }

        /// <summary>
        /// Erstellt die Abrechnung für eine gegebene Rechnung
        /// </summary>
        public AbrechnungKopf CreateAbrechnungFromKopf(Mini302Context con, Kopf rechnung)
        {
            var ktRechnung = KostentraegerWorker.LoadFromIk(con, rechnung.IkEmpfaenger);

            var mandant = MandantWorker.GetMandant(rechnung);
            // Uses the same derivation as CreateAbrechnung, but without that method's checks on
            // the payer and the acceptance offices.
            var standardLeGruppe = GetStandardLeGruppe(con, rechnung, ktRechnung, mandant);
            return MapKopf(con, rechnung, mandant, standardLeGruppe);
        }

        /// <summary>
        /// Ermittelt ob für die Kombination aus Kostenträger und Mandanten die Kasse/Mandant im Testbetrieb ist
        /// </summary>
        private bool GetTestBetrieb(Mini302Context con, int ikKostentraeger, int ikMandant)
        {
            // Test mode is the default. Only a KostentraegerNormalbetriebe row for exactly this
            // payer and client pair switches to normal operation.
            return !con.KostentraegerNormalbetriebe.Any(e => e.IkNummer == ikKostentraeger && e.IkMandant == ikMandant);
        }

        /// <summary>
        /// Ermittelt die nächste Übertragungsnummer
        /// </summary>
        private int GetNaechsteUebertragungsnummer(Mini302Context con, int ikDaMit, int ikAbsender)
        {
            // SingleOrDefault expects at most one counter row per pair of logical recipient and
            // sender; more than one row throws InvalidOperationException.
            var nummern = con.PelnelixDateiNummern.SingleOrDefault(e => e.IkDaMit == ikDaMit && e.IkAbsender == ikAbsender);
            if (nummern == null)
            {
                // A new pair starts at 0, so its first transfer number is 1.
                nummern = new PelnelixDateiNummer { IkDaMit = ikDaMit, IkAbsender = ikAbsender, LetzteNummer = 0 };
                con.PelnelixDateiNummern.Add(nummern);
            }

            // For example, a stored 41 becomes 42; that number is returned and kept as the new
            // last number until SaveChanges persists it.
            nummern.LetzteNummer++;
            return nummern.LetzteNummer;
        }

        /// <summary>
        /// Generiert eine Rechnungsposition im PELNELIX-Format anhand einer Rechnungsposition
        /// </summary>
        /// <param name="rezept">Das Rezept zu der Position (hier wird nicht der Vorgänger geladen, weil das in der Methode MapKopf passiert)</param>
        /// <param name="rechPos">Die Rechnungsposition, welche Abgebildet werden soll</param>
        private AbrechnungPos MapPosition(Kopf rezept, LeistungserbringerGruppe standardLeGruppe, Position rechPos)
        {
            // Head fields such as the prescription date, approval data and doctor come from the
            // prescription head, and amounts come from the invoice position. The own share is
            // quantity times unit share; for example, 3 × 2.50 gives 7.50.
            var result = new AbrechnungPos
            {
                BetriebsstaetteNummer = rezept.Rezept.BetriebsStaetteNummer,
                DatumLeistungsErbringung = rechPos.AbgabeDatum ?? rezept.Datum.GetValueOrDefault(),
                EigenanteilGesamt = rechPos.Menge * rechPos.EigenAnteil,
                GenehmigungsArt = rezept.KostenZusageArt,
                GenehmigungsDatum = rezept.KostenZusageDatum,
                GenehmigungsKennzeichen = rezept.KostenZusageKennzeichen,
                HilfsmittelNummer = rechPos.Artikeldaten.HilfsmittelNummer,
                HilfsmittelZumVerbrauch = rechPos.Artikeldaten.HilfsmittelTyp != (int)HimiTyp.Hilfsmittel,
                KennzeichenHilfsmittel = rechPos.Artikeldaten.HilfsmittelKennzeichen,
                LebenslangeArztNummer = rezept.Rezept.VertragsArztNummer,
                Menge = rechPos.Menge,
                PreisBruttoGesamt = rechPos.GesamtPreisBrutto,
                ProduktBesonderheiten = rechPos.Artikeldaten.ProduktBesonderheiten,
                RezeptDatum = rezept.Datum.GetValueOrDefault(),
                RezeptNummer = rezept.ExtKopfNo,
                ZuzahlungGesamt = rechPos.ZuzahlungsBetrag,
                ZuzahlungsArt = rechPos.Zuzahlungsart,
                ZuzahlungsBefreit = rezept.Rezept.ZuzahlungsBefreit,
                MwstProzent = rechPos.MwstProzent,
                MwstBetragGesamt = rechPos.GesamtMwstBetrag
            };

            if (GespeicherteEinstellungen.EigenanteilIstMehrkosten)
            {
                result.MehrkostenGesamt = result.EigenanteilGesamt;
                result.EigenanteilGesamt = 0;
            }

            // If the own share is not to be shown, it is taken out of the gross price and zeroed.
            // After the Mehrkosten branch it is already 0, so nothing is subtracted twice.
            if (!GespeicherteEinstellungen.EigenanteilAusweisen)
            {
                result.PreisBruttoGesamt -= result.EigenanteilGesamt;
                result.EigenanteilGesamt = 0;
            }

            // Example with gross 100 and own share 7.50: with EigenanteilIstMehrkosten set,
            // Mehrkosten becomes 7.50 and the gross becomes 92.50. With only EigenanteilAusweisen
            // unset, the gross also becomes 92.50, minus any Mehrkosten the object already holds.
            result.PreisBruttoGesamt -= result.MehrkostenGesamt;

            // The supply period is taken only if both dates lie after the smallest SqlDateTime
            // value. Null and default dates fail this check and leave the period unset.
            if (rechPos.VersorgungVon > System.Data.SqlTypes.SqlDateTime.MinValue.Value && rechPos.VersorgungBis > System.Data.SqlTypes.SqlDateTime.MinValue.Value)
            {
                result.VersorgungVon = rechPos.VersorgungVon;
                result.VersorgungBis = rechPos.VersorgungBis;
                // A missing month count becomes 0.
                result.VersorgungMonate = rechPos.VersorgungMonate ?? 0;
            }

            // A seven-character key is split into a two-character code and a five-character tariff
            // mark; for example, "1915000" gives "19" and "15000". Any other length falls back to
            // the standard group.
            if (!string.IsNullOrEmpty(rechPos.LeSchluessel) && rechPos.LeSchluessel.Length == 7)
            {
                result.LeistungserbringerGruppe =
                    new LeistungserbringerGruppe
                    {
                        AbrechnungsCode = rechPos.LeSchluessel.Substring(0, 2),
                        TarifKennzeichen = rechPos.LeSchluessel.Substring(2, 5)
                    };
            }
            else
            {
                result.LeistungserbringerGruppe = standardLeGruppe;
            }

            // The insured person is read from the prescription head, not from the invoice.
            result.Versicherter = MapPerson(rezept.Person);
            return result;
        }

        private Versicherter MapPerson(Person person)
        {
            var result = new Versicherter
            {
                AblaufKarte = person.AblaufKvKarte,
                GeburtsDatum = person.GeburtsDatum.GetValueOrDefault(),
                IkNummerKarte = person.IkKasse,
                Land = person.Hausadresse.Land,
                Nachname = person.Nachname,
                Nummer = person.KkMitgliedNr,
                Ort = person.Hausadresse.Ort,
                Plz = person.Hausadresse.Plz,
                Status = person.KkStatus,
                Strasse = person.Hausadresse.Strasse,
                Vorname = person.Vorname
            };
            return result;
        }

        /// <summary>
        /// Ermittelt die einzelnen Positionen und flieg alles zu einem Abrechnungskopf im PELNELIX-Format zusammen
        /// </summary>
        private AbrechnungKopf MapKopf(Mini302Context con, Kopf rechnung, Mandant mandant, LeistungserbringerGruppe standardLeGruppe)
        {
            // IkVonKarte is also filled with the invoice's recipient IK.
            var result = new AbrechnungKopf
            {
                IkKostentraeger = rechnung.IkEmpfaenger,
                IkRechnungsersteller = mandant.EigeneIk,
                IkVonKarte = rechnung.IkEmpfaenger,
                UmsatzsteuerId = mandant.UstId,
                Name = mandant.Name,
                RechnungsDatum = rechnung.Datum.GetValueOrDefault(),
                RechnungsNummer = rechnung.ExtKopfNo,
                StandardLeistungserbringerGruppe = standardLeGruppe
            };

            // A discount entry is added only when the discount days are above zero; a missing
            // percentage becomes 0.
            if ((rechnung.SkontoTage ?? 0) > 0)
            {
                result.Skontodaten.Add(new Skontodaten { Prozent = rechnung.SkontoProzent ?? 0, ZahlungsZielTage = rechnung.SkontoTage ?? 0 });
            }

            // These three values carry state from one position to the next, so that positions
            // within one prescription can be numbered.
            AbrechnungPos vorgaengerPosition = null;
            var hilfsmittelIdentNr = 0;
            var vorgaengerRezeptNo = "";
            foreach (var position in rechnung.AktiveRezeptPositionen)
            {
                // Each invoice position points through VorgaengerPositionId to a prescription
                // position, whose KopfId leads to the prescription head. This costs two lookups
                // per position.
                var rezept = con.Koepfe.Find(con.Positionen.Find(position.VorgaengerPositionId).KopfId);
                var neuePosition = MapPosition(rezept, standardLeGruppe, position);

                // A change of prescription number resets the counter and the predecessor. The
                // reset depends only on neighbouring positions, so a prescription number that
                // comes back after a different one starts again at 0.
                if (vorgaengerRezeptNo != rezept.ExtKopfNo)
                {
                    hilfsmittelIdentNr = 0;
                    vorgaengerPosition = null;
                }

                vorgaengerRezeptNo = rezept.ExtKopfNo;

                // The counter rises only when the used-up flag differs from the previous
                // position's. For example, flags false, false, true, false on one prescription
                // give 0, 0, 1, 2.
                if (ZuzahlungsUnterschied(vorgaengerPosition, neuePosition))
                {
                    hilfsmittelIdentNr++;
                }

                neuePosition.HilIdentNummer = hilfsmittelIdentNr;

                result.Positionen.Add(neuePosition);
                vorgaengerPosition = neuePosition;
            }

            return result;
        }

        private bool ZuzahlungsUnterschied(AbrechnungPos vorgaengerPos, AbrechnungPos abrechnungPos)
        {
            // The first position of a prescription has nothing to compare with and keeps the
            // current number.
            if (vorgaengerPos == null) return false;

            // Only HilfsmittelZumVerbrauch is compared; differences in co-payment amounts do not
            // affect the result.
            if (vorgaengerPos.HilfsmittelZumVerbrauch != abrechnungPos.HilfsmittelZumVerbrauch)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Abrechnungsdaten versenden
        /// </summary>
        public void SendAbrechnung(int rechnungId)
        {
            // The demo product shows a notice and returns without touching the database and
            // without an error.
            if (ProductOptions.ProductType == ProductType.Demo)
            {
                MessageBox.Show("In der Demoversion ist der Versand der elektronischen Abrechnung nicht möglich.",
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            using (var con = new Mini302Context())
            {
                var rechnung = con.Koepfe.Find(rechnungId);
                if (rechnung == null)
                {
                    throw new PelnelixGeneralException($"Die Rechnung mit der internen ID {rechnungId} wurde in der Datenbank nicht gefunden.");
                }

                // Only the newest reference by creation date is sent; older references for the
                // same invoice are ignored.
                var edr = con.PelnelixDateiReferenzen.Where(r => r.KopfId == rechnungId).OrderByDescending(r => r.DatumErstellung)
                    .FirstOrDefault();

                if (edr == null)
                {
                    throw new PelnelixGeneralException($"Für die Rechnung {rechnung.ExtKopfNo} wurden noch keine elektronischen Abrechnungsdaten erstellt.");
                }

                // A target other than the two handled here leaves success false, which ends in the
                // exception below.
                var success = false;
                if (GespeicherteEinstellungen.AbrechnungsVersandziel == (int)VersandZiel.KasseDakota)
                {
                    success = SendAbrechnungWithDakota(edr);
                }
                else if (GespeicherteEinstellungen.AbrechnungsVersandziel == (int)VersandZiel.AsBremenMail)
                {
                    success = SendAbrechnungToAsBremen(edr);
                }

                if (success)
                {
                    // The send date is set only after a successful send, and the cover sheet is
                    // printed only after it is saved.
                    edr.DatumVersand = DateTime.Now;
                    con.SaveChanges();
                    PrintWorker.Begleitschein(rechnung);
                }
                else
                {
                    throw new PelnelixGeneralException("Fehler beim Abrechnungsversand");
                }
            }
        }

        /// <summary>
        /// Sendet die Abrechnungsdaten K&amp;T nach Bremen
        /// </summary>
        private bool SendAbrechnungToAsBremen(PelnelixDateiReferenz edr)
        {
            // Mail sending requires a mail server test recorded as successful in the settings;
            // without it an error is shown, and SendAbrechnung then throws.
            if (!GespeicherteEinstellungen.MailServerTestSuccess)
            {
                MessageBox.Show(Meldungen.Fehler_MailServerNichtGetestet, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // CheckOrAddAsBremen is called before GetAsBremen reads the recipient's settings: mail
            // address, zip password and whether approval documents go along.
            KostentraegerWorker.CheckOrAddAsBremen();
            var asBremen = AbrechnungsStelle.GetAsBremen();

            var attachments = new List<string>();
            if (asBremen.SendGenehmigungsDok)
            {
                // A failure while writing the approval documents is logged and swallowed. Since
                // AddRange is never reached, the mail then goes out without any of them.
                try
                {
                    attachments.AddRange(WriteGenehmigungsDoksToDisk(edr));
                }
                catch (Exception ex)
                {
                    Logger.Error($"SendAbrechnungToAsBremen, Fehler beim Speichern der Genehmigungsdokumente: {ex.Message}", ex);
                }
            }

            var zipFile = CreateZipFileFromAbrechnung(edr, asBremen.ZipKennwort, attachments);

            var mailSender = new MailSender();
            var asMandantenMail = asBremen.AbrechnungsmailAdresse;
            // The client's own IK is the second argument and part of the subject; the result of
            // the mail send becomes the result of this method.
            return mailSender.SendMailWithSavedSettings(asMandantenMail, MandantWorker.GetCurrentMandant().EigeneIk.ToString(),
                $"Abrechnungsdaten von {MandantWorker.GetCurrentMandant().EigeneIk} für {edr.IkLogisch}", new[] { zipFile });
        }

        /// <summary>
        /// Schreibt alle Genehmigungsdokumente auf die Festplatte, benennt sie nach der Rezeptnummer und gibt eine Liste mit allen kompletten Datei-Namen zurück
        /// </summary>
        private List<string> WriteGenehmigungsDoksToDisk(PelnelixDateiReferenz edr)
        {
            var genDoks = new List<string>();
            using (var con = new Mini302Context())
            {
                // The context is only read here, so change detection is switched off.
                con.Configuration.AutoDetectChangesEnabled = false;

                var rechnung = con.Koepfe.Find(edr.KopfId);
                if (rechnung != null)
                {
                    // Each active position is turned into its prescription ID, and Distinct keeps
                    // every prescription only once.
                    var rezepteIds = rechnung.AktivePositionen.Select(pos => KopfWorker.GetRezeptIdFromRechPosId(pos.PositionId)).ToList().Distinct();

                    foreach (var rezeptId in rezepteIds)
                    {
                        // Takes the document of the first Ekv for this prescription whose DlDat is
                        // null; a null or 0 document ID means there is nothing to attach.
                        var genehmigungsDokId = con.Ekvs.Where(e => e.RezeptId == rezeptId && e.DlDat == null)
                            .Select(e => e.GenehmigungsDokumentId).FirstOrDefault();
                        if ((genehmigungsDokId ?? 0) > 0)
                        {
                            var extKopfNo = con.Koepfe.Where(r => r.KopfId == rezeptId).Select(r => r.ExtKopfNo).FirstOrDefault();
                            var dok = con.Dokumente.Find(genehmigungsDokId);
                            // The file is written to dok.LocalPath, which the next lines rename.
                            DokumentWorker.WriteDokToDisk(dok, false);
                            //Die Datei im Abrechnungszip enthalten den Rezeptnummer als Bezeichnung, damit der Abrechnungscomputer zerlegen kann
                            var newPath = Path.Combine(Path.GetDirectoryName(dok.LocalPath), "Gen_" + extKopfNo + Path.GetExtension(dok.LocalPath));
                            // File.Delete does nothing for a missing file. It clears a file left
                            // at the target path, which File.Move would otherwise fail on.
                            File.Delete(newPath);
                            File.Move(dok.LocalPath, newPath);

                            genDoks.Add(newPath);
                        }
                    }
                }
            }

            return genDoks;
        }

        /// <summary>
        /// Erstellt ein Zip-Paket mit den Abrechnungsdaten als Mail-Anhang
        /// </summary>
        private string CreateZipFileFromAbrechnung(PelnelixDateiReferenz edr, string kennwort, List<string> genehmigungsDoks)
        {
            // The payload and the order file are written to the temp folder under the transfer
            // name; the order file gets the ".auf" extension in place of the original one.
            var datPath = Path.Combine(Path.GetTempPath(), edr.DateiNameUebertragung);
            var aufPath = Path.ChangeExtension(datPath, ".auf");
            // Both files are written in code page 1252.
            File.WriteAllText(datPath, edr.Daten, Encoding.GetEncoding(1252));
            File.WriteAllText(aufPath, edr.AuftragsDatei, Encoding.GetEncoding(1252));

            // The zip is named from the main client's IK and the transfer name, with the extension
            // ".ZIP".
            var zipPath = Path.ChangeExtension(
                Path.Combine(Path.GetTempPath(), $"{MandantWorker.GetHauptMandant().EigeneIk}_{edr.DateiNameUebertragung}"),
                ".ZIP");

            using (var zip = new ZipFile())
            {
                // The password is set before any file is added; in DotNetZip the password applies
                // to entries added after it is set.
                if (!string.IsNullOrWhiteSpace(kennwort))
                {
                    zip.Password = kennwort;
                }

                // The empty folder argument places every entry at the root of the zip.
                zip.AddFile(aufPath, "");
                zip.AddFile(datPath, "");

                foreach (var genDok in genehmigungsDoks)
                {
                    zip.AddFile(genDok, "");
                }

                zip.Save(zipPath);
            }

            return zipPath;
        }


        private bool SendAbrechnungWithDakota(PelnelixDateiReferenz edr)
        {
            // If DakotaWorker does not report readiness, false comes back and SendAbrechnung
            // throws.
            if (!DakotaWorker.IstDakotaAbrechnungsbereit()) return false;

            // The file is written and the certificate is set to the main client before Versand
            // runs.
            DakotaWorker.WriteAbrechnungsDatei(edr);
            DakotaWorker.SetzeZertifikatAufHauptmandant();

            var sendSuccess = DakotaWorker.Versand();
            // The protocol entry is looked up by transfer file name and physical IK and is always
            // logged; the user sees it only when the send failed.
            var logEntry = DakotaWorker.GetProtocolEntryForFile(edr.DateiNameUebertragung, edr.IkPhysisch);
            Logger.Info(logEntry);
            if (!sendSuccess)
            {
                MessageBox.Show("Eintrag im dakota-Protokoll: " + logEntry);
            }
            return sendSuccess;
        }
    }
}
