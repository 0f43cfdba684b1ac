/*
 * Exchanges eKVs with the egeko XML service through EgekoKvVersand and writes the answers back
 * into the database. VersandStarten takes the open eKVs of the current Mandant from GetOffeneEkvs
 * and groups them either one per batch or all in one. For each group, SendeGruppe builds a
 * KvAntrag from the Rezept with CreateKvAntrag, queues it by its next action and makes one
 * exchange call; UebernehmeErgebnis then copies status, approval values and reply letters back.
 * Afterwards EmpfangeMails stores new mailbox messages. TestConnect only checks that the service
 * can be reached, while ImportEkv goes the other way and builds an unsaved Rezept with Person and
 * positions from an eKV fetched by its egeko number.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;

using Pin.EKV;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Einstellungen;
using Pin.Mini302.Datenbank.Worker;
using Pin.Mini302.Einstellungen;
using Pin.Pelnelix.Edifact.Utilities;
using Pin.Tools;

namespace Pin.Mini302.Worker
{
    /// <summary>
    /// Versand und Empfang der eKVs über den egeko-XML-Service (Pin.EKV)
    /// </summary>
    public class EkvWorker
    {
        /// <summary>
        /// Software-Nummer von Mini302 beim egeko-Service
        /// </summary>
        private const string SoftwareId = "00302";

        /// <summary>
        /// Zugangsdaten für die Verbindungsprüfung (prüft nur die Erreichbarkeit, nicht die eigenen Zugangsdaten)
        /// </summary>
        private const string TestUser = "test";
        private const string TestPass = "test";

        /// <summary>
        /// The actions that mark an eKV as pending. An eKV whose NaechsteAktion has any other value
        /// is not picked up by GetOffeneEkvs.
        /// </summary>
        private static readonly int[] OffeneAktionen = { EgekoKvOps.SENDEN, EgekoKvOps.ERNEUT_SENDEN, EgekoKvOps.ABHOLEN, EgekoKvOps.STORNO };

        #region GetOffeneEkvs

        /// <summary>
        /// eKVs des aktuellen Mandanten, die noch gesendet, storniert oder abgeholt werden müssen
        /// </summary>
        public IQueryable<Ekv> GetOffeneEkvs(Mini302Context con)
        {
            // Read once into a local, so the whole query compares against one fixed value.
            var mandantId = GlobaleEinstellungen.CurrentMandantId;
            // Returns a query rather than a list, so callers can add Include before running it. An
            // eKV marked HatFehler drops out, which stops further attempts after SendeGruppe or
            // UebernehmeErgebnis has flagged it.
            return con.Ekvs.Where(e => e.DlDat == null && e.Versenden && !e.HatFehler &&
                                       OffeneAktionen.Contains(e.NaechsteAktion) &&
                                       e.Rezept.MandantId == mandantId);
        }

        #endregion

        #region TestConnect

        /// <summary>
        /// Prüft, ob der egeko-Service unter der eingestellten Adresse erreichbar ist
        /// </summary>
        public static bool TestConnect()
        {
            try
            {
                // Uses the fixed test credentials, so the answer shows only whether the service
                // responds at the stored address.
                var versand = new EgekoKvVersand(GetEigeneIk(), SoftwareId, GespeicherteEinstellungen.EgekoXmlServiceUri, TestUser, TestPass);
                var fault = versand.CheckConnection();
                // A null fault is the only outcome that counts as connected. A returned fault is
                // shown and then falls through to return false.
                if (fault == null) return true;
                ZeigeFehler("Der eKV-Service hat die Verbindung mit einem Fehler beantwortet:\n" + fault.Fehler);
            }
            catch (WebException wex)
            {
                // Der Service hat geantwortet und nur die Test-Zugangsdaten abgelehnt: er ist erreichbar
                if ((wex.Response as HttpWebResponse)?.StatusCode == HttpStatusCode.Unauthorized) return true;
                // Every other web error, such as a timeout or name resolution failure, counts as
                // unreachable.
                ZeigeFehler("Der eKV-Service ist nicht erreichbar:\n" + wex.Message);
            }
            catch (Exception ex)
            {
                ZeigeFehler("Die Verbindung zum eKV-Service konnte nicht geprüft werden:\n" + ex.Message);
            }
            // Reached after any fault or exception that was not treated as reachable.
            return false;
        }

        private static void ZeigeFehler(string text)
        {
            // Each failure is both logged and shown in a modal message box, so TestConnect blocks
            // until the user confirms it.
            TordaLia.Logger.Error("EkvWorker: " + text);
            MessageBox.Show(text, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        #endregion

        #region VersandStarten

        /// <summary>
        /// Sendet, storniert und holt alle offenen eKVs ab und empfängt die Nachrichten aus dem eKV-Postfach
        /// </summary>
        public EkvWorkerResult VersandStarten()
        {
            var user = GespeicherteEinstellungen.EgekoUser;
            var pass = GespeicherteEinstellungen.EgekoPwd;
            // Both values must be present; otherwise nothing is read from the database and nothing
            // is sent.
            if (string.IsNullOrEmpty(user) || string.IsNullOrEmpty(pass))
                return EkvWorkerResult.MissingCredentials;

            // Stays Success unless a group reports an error. A failing group does not stop the
            // groups after it.
            var result = EkvWorkerResult.Success;
            try
            {
                using (var con = new Mini302Context(false))
                {
                    // Include loads the Rezept because CreateKvAntrag reads ekv.Rezept. ToList
                    // fixes the set before any flags change.
                    var ekvs = GetOffeneEkvs(con).Include(e => e.Rezept).ToList();
                    // With EkvEinzelnSenden set, three open eKVs give three groups and three
                    // exchange calls; otherwise they form one group and one call.
                    var gruppen = GespeicherteEinstellungen.EkvEinzelnSenden
                        ? ekvs.Select(e => new List<Ekv> { e }).ToList()
                        : new List<List<Ekv>> { ekvs };

                    // With no open eKVs the single list is empty, and skipping it means no
                    // EgekoKvVersand is built and no call is made.
                    foreach (var gruppe in gruppen.Where(g => g.Any()))
                    {
                        if (!SendeGruppe(con, gruppe, user, pass))
                            result = EkvWorkerResult.EgekoFault;
                    }

                    // Runs even when a group failed, so mailbox messages are fetched on every run
                    // that gets this far.
                    EmpfangeMails(con, user, pass);
                }
            }
            catch (WebException wex)
            {
                // A WebException aborts the remaining groups and the mail download. Groups already
                // handled keep their saved state, because SendeGruppe saves before returning.
                TordaLia.Logger.Error("EkvWorker.VersandStarten: Fehler bei der Verbindung zum eKV-Service", wex);
                // A 401 answer means the stored egeko credentials were rejected, so it is reported
                // the same way as missing credentials.
                if ((wex.Response as HttpWebResponse)?.StatusCode == HttpStatusCode.Unauthorized)
                    return EkvWorkerResult.MissingCredentials;
                return EkvWorkerResult.WebError;
            }
            catch (ArgumentException aex)
            {
                TordaLia.Logger.Error("EkvWorker.VersandStarten: Fehler des eKV-Service", aex);
                // An ArgumentException here comes from the service side or from CreateKvAntrag,
                // which runs outside SendeGruppe's try block. Exceptions of any other type are not
                // caught and propagate to the caller.
                return EkvWorkerResult.EgekoFault;
            }
            return result;
        }

        private bool SendeGruppe(Mini302Context con, List<Ekv> gruppe, string user, string pass)
        {
            // A new sender is built for each group. The two flags are the negation of the stored
            // settings, so EkvAnhaengePruefen on means attachments are checked.
            var versand = new EgekoKvVersand(GetEigeneIk(), SoftwareId, GespeicherteEinstellungen.EgekoXmlServiceUri, user, pass)
            {
                NoDocumentCheck = !GespeicherteEinstellungen.EkvAnhaengePruefen,
                NoDocumentConvert = !GespeicherteEinstellungen.EkvAnhaengeAlsPdf
            };

            var auftraege = new List<Tuple<Ekv, KvAntrag>>();
            var fehlerfrei = true;
            foreach (var ekv in gruppe)
            {
                // Built outside the try block, so an exception while building the KvAntrag is not
                // recorded on the eKV; it leaves this method.
                var kva = CreateKvAntrag(con, ekv);
                try
                {
                    switch (ekv.NaechsteAktion)
                    {
                        case EgekoKvOps.SENDEN:
                            versand.AddKvToSendQueue(kva);
                            // For a first send, the stored positions of this eKV are replaced by
                            // those of the fresh KvAntrag, so EkvPositionen mirrors what was last
                            // queued. This happens only after queuing succeeded.
                            con.EkvPositionen.RemoveRange(con.EkvPositionen.Where(p => p.EkvId == ekv.EkvId));
                            kva.KvKopf.Positionen.ForEach(p => con.EkvPositionen.Add(new EkvPosition { EkvId = ekv.EkvId, KvPositionsdaten = p }));
                            break;
                        // A resend leaves the stored positions untouched.
                        case EgekoKvOps.ERNEUT_SENDEN:
                            versand.AddKvToResendQueue(kva);
                            break;
                        case EgekoKvOps.STORNO:
                            versand.AddKvToAbandonQueue(kva);
                            break;
                        // Covers ABHOLEN, the only remaining value that GetOffeneEkvs lets
                        // through.
                        default:
                            versand.AddKvToRetrieveQueue(kva);
                            break;
                    }
                    // Only eKVs that were queued get a result applied below.
                    auftraege.Add(Tuple.Create(ekv, kva));
                }
                catch (ArgumentException ex)
                {
                    // Prüfung vor dem Versand fehlgeschlagen: der eKV bleibt mit Fehler stehen
                    ekv.HatFehler = true;
                    ekv.FehlerText = ex.Message;
                    fehlerfrei = false;
                }
            }
            // Saved before the network call, so error flags and new positions are kept even if the
            // exchange throws.
            con.SaveChanges();

            // No call is made when every eKV in the group failed to queue.
            if (auftraege.Any())
                versand.SendenUndEmpfangenKvs();

            foreach (var auftrag in auftraege)
            {
                if (!UebernehmeErgebnis(con, auftrag.Item1, auftrag.Item2))
                    fehlerfrei = false;
            }
            // Returns false if any eKV failed either to queue or in the service result.
            con.SaveChanges();
            return fehlerfrei;
        }

        /// <summary>
        /// Überträgt das Ergebnis von egeko in den eKV und das Rezept
        /// </summary>
        private bool UebernehmeErgebnis(Mini302Context con, Ekv ekv, KvAntrag kva)
        {
            // The last action and its date are copied even when the result is an error.
            ekv.LetzteAktion = (int)kva.VersandStatus.LetzteAktion;
            ekv.DatumLetzteAktion = kva.VersandStatus.LetzteAktionDatum;
            // On error, NaechsteAktion is left as it was and HatFehler is set, so GetOffeneEkvs no
            // longer returns this eKV.
            if (kva.HatFehler)
            {
                ekv.HatFehler = true;
                ekv.FehlerText = kva.EgekoFault.ToString();
                return false;
            }

            ekv.NaechsteAktion = (int)kva.VersandStatus.NaechsteAktion;
            // The egeko number and DatumVersand are set only the first time a number comes back.
            // Later resends keep the original send date.
            if (string.IsNullOrEmpty(ekv.EgekoNummer) && !string.IsNullOrEmpty(kva.EgekoNo))
            {
                ekv.EgekoNummer = kva.EgekoNo;
                ekv.DatumVersand = DateTime.Now;
            }
            // A confirmed cancellation ends here with the status Storniert and no decision data.
            if (kva.VersandStatus.LetzteAktion == EgekoOperations.abandonDocumentTemplate)
            {
                ekv.EgekoStatus = (int)EgekoKvStatus.Storniert;
                return true;
            }
            // Only an answer to getDocumentTemplateSan carries the decision data below; every
            // other action ends here as a success.
            if (kva.VersandStatus.LetzteAktion != EgekoOperations.getDocumentTemplateSan) return true;

            ekv.EgekoStatus = (int)kva.KvKopf.Status;
            ekv.BemerkungEntscheidung = kva.BemerkungEntscheidung;
            // Trim removes the joining space when one part is empty; an empty first name and a
            // last name "Nachname" give "Nachname".
            ekv.Bearbeiter = string.Join(" ", kva.KvKopf.Kasse.UserVorname, kva.KvKopf.Kasse.UserNachname).Trim();
            ekv.GenehmigungsWertBrutto = kva.KtGenehmigungsWertBrutto;
            ekv.GenehmigungsWertNetto = kva.KtGenehmigungsWertNetto;
            ekv.GenehmigungsWertMwstBetrag = kva.KtGenehmigungsWertMwstBetrag;
            ekv.GenehmigungsWertGesamt = kva.KtGenehmigungsWertGesamt;
            ekv.KtAnteilZzWert = kva.KtAnteilZzWert;
            ekv.KtAnteilEigenanteilWert = kva.KtAnteilEigenanteilWert;
            ekv.KtSplitProzent = kva.KtSplitProzent;

            if (kva.KvKopf.Status == EgekoKvStatus.Genehmigt || kva.KvKopf.Status == EgekoKvStatus.Teilgenehmigt)
            {
                var kasse = kva.KvKopf.Kasse;
                ekv.KostenZusageKennzeichen = kasse.GenehmigungsKennzeichen;
                // DateTime.MinValue stands for no date and becomes null.
                ekv.KostenZusageDatum = kasse.GenehimgungsDatum == DateTime.MinValue ? (DateTime?)null : kasse.GenehimgungsDatum;
                // The Rezept is looked up by key; if it is not found, only the eKV receives the
                // approval data.
                var rezept = con.Koepfe.Find(ekv.RezeptId);
                if (rezept != null)
                {
                    rezept.KostenZusageKennzeichen = ekv.KostenZusageKennzeichen;
                    rezept.KostenZusageDatum = ekv.KostenZusageDatum;
                }
            }

            // Each reply letter is stored as a Dokument of the Rezept with Automatisch set.
            foreach (var schreiben in kva.KvKopf.AntwortSchreiben)
            {
                var dok = new Dokument
                {
                    BezugTable = "KOPF",
                    BezugId = ekv.RezeptId,
                    Name = schreiben.DateiName,
                    Extension = Path.GetExtension(schreiben.DateiName),
                    Inhalt = schreiben.Inhalt,
                    Automatisch = true
                };
                con.Dokumente.Add(dok);
                // Saved per letter so that DokumentId is filled. With several letters,
                // GenehmigungsDokumentId ends up pointing to the last one. This call also saves
                // the eKV changes made so far.
                con.SaveChanges();
                ekv.GenehmigungsDokumentId = dok.DokumentId;
            }
            return true;
        }

        private void EmpfangeMails(Mini302Context con, string user, string pass)
        {
            var versand = new EgekoKvVersand(GetEigeneIk(), SoftwareId, GespeicherteEinstellungen.EgekoXmlServiceUri, user, pass);
            // The keys already stored are passed to the service, and every mail it returns is
            // added without a further check against them.
            var bekannt = con.EkvMails.Select(m => m.EgekoMailKey).ToList();
            foreach (var mail in versand.EmpfangeMail(bekannt))
            {
                con.EkvMails.Add(new EkvMail
                {
                    EgekoNummer = mail.EgekoNo,
                    EgekoMailKey = mail.Key,
                    VersandDatum = mail.SentAt,
                    Absender = mail.Sender,
                    Empfaenger = mail.Receiver,
                    NachtrichtenTyp = mail.EgekoType,
                    Titel = mail.Title,
                    Text = mail.Text
                });
            }
            // All new mails are saved in one call at the end.
            con.SaveChanges();
        }

        #endregion

        #region KvAntrag aus Rezept

        private static string GetEigeneIk()
        {
            // Opens its own context on each call, and each EgekoKvVersand built in this class
            // calls it once.
            using (var con = new Mini302Context(false))
            {
                var mandant = con.Mandanten.Find(GlobaleEinstellungen.CurrentMandantId);
                // Returns an empty IK when the current Mandant is not found.
                return mandant == null ? "" : mandant.EigeneIk.ToString();
            }
        }

        /// <summary>
        /// Stellt den eKV-Antrag aus dem Rezept des eKVs zusammen
        /// </summary>
        private KvAntrag CreateKvAntrag(Mini302Context con, Ekv ekv)
        {
            var rezept = ekv.Rezept;
            // EgekoNo is empty for an eKV that has never been sent.
            var kva = new KvAntrag { EgekoNo = ekv.EgekoNummer, DiagnoseText = rezept.Diagnose };
            kva.VersandStatus.NaechsteAktion = (EgekoOperations)ekv.NaechsteAktion;
            kva.ZzBefreit = rezept.Rezept.ZuzahlungsBefreit;

            var kopf = kva.KvKopf;
            kopf.ExtKvNo = rezept.ExtKopfNo;
            kopf.IntNo = ekv.EkvId;
            kopf.Icd10 = rezept.Icd10;
            // Falls back to the eKV's creation date when the Rezept has no date.
            kopf.RezeptDatum = rezept.Datum ?? ekv.DatumErstellung;

            kopf.Arzt.VertragsArztNummer = rezept.Rezept.VertragsArztNummer;
            kopf.Arzt.BetriebsNummer = rezept.Rezept.BetriebsStaetteNummer;

            // Sender data and Pelnelix codes come from the Rezept's Mandant. If it is missing,
            // those fields keep their defaults.
            var mandant = con.Mandanten.Find(rezept.MandantId);
            if (mandant != null)
            {
                kopf.Leistungserbringer.IkNummer = mandant.EigeneIk.ToString();
                kopf.Leistungserbringer.Name = mandant.Name;
                kopf.Leistungserbringer.Strasse = mandant.Strasse;
                kopf.Leistungserbringer.Plz = mandant.Plz;
                kopf.Leistungserbringer.Ort = mandant.Ort;
                kopf.Leistungserbringer.PelnelixGruppenSchluessel = mandant.GruppenSchluessel;
                kopf.Kasse.PelnelixAbrCode = mandant.AbrechnungsCode;
                kopf.Kasse.PelnelixTarifKenn = mandant.TarifBereich;
            }

            var ik = rezept.Rezept.IkKasse;
            // Read-only lookup; the first cost bearer with this IK is used.
            var kt = con.Kostentraeger.AsNoTracking().FirstOrDefault(k => k.IkNummer == ik);
            // An IK of 0 is sent as an empty string.
            kopf.Kasse.IkNummer = ik == 0 ? "" : ik.ToString();
            if (kt != null)
            {
                kopf.Kasse.Name = kt.Bezeichnung;
                kopf.Kasse.Strasse = kt.StrasseHaus;
                kopf.Kasse.Plz = kt.PlzHaus;
                kopf.Kasse.Ort = kt.Ort;
            }

            var person = rezept.Person;
            if (person != null)
            {
                kopf.Kunde.ExtPersonNo = person.ExtPersonNo;
                kopf.Kunde.VorName = person.Vorname;
                kopf.Kunde.NachName = person.Nachname;
                // DateTime.MinValue stands for a missing date; ImportEkv maps it back to null.
                kopf.Kunde.GeburtsDatum = person.GeburtsDatum ?? DateTime.MinValue;
                kopf.Kunde.VersNummer = person.KkMitgliedNr;
                kopf.Kunde.VersStatus = person.KkStatus;
                kopf.Kunde.AblaufVersKarte = person.AblaufKvKarte ?? DateTime.MinValue;
                var adresse = person.Hausadresse;
                if (adresse != null)
                {
                    kopf.Kunde.Strasse = adresse.Strasse;
                    kopf.Kunde.Plz = adresse.Plz;
                    kopf.Kunde.Ort = adresse.Ort;
                }
            }

            // Only the active positions of the Rezept are sent.
            foreach (var pos in rezept.AktiveRezeptPositionen)
            {
                var nummer = pos.Artikeldaten.HilfsmittelNummer;
                kopf.Positionen.Add(new KvPosition
                {
                    PosNo = pos.PositionsNummer,
                    Menge = pos.Menge,
                    EinzelPreisBrutto = pos.EinzelPreisBrutto,
                    EinzelPreisNetto = Math.Round(pos.EinzelPreisBrutto / (1 + pos.MwstProzent / 100m), 2),
                    MwstSatzProzent = pos.MwstProzent,
                    MwstInklusive = true,
                    ZuzahlungBetrag = pos.ZuzahlungsBetrag,
                    EigenAnteilBetrag = pos.EigenAnteil,
                    HimiNummer = PelnelixValidator.IstPznNummer(nummer) ? "" : nummer,
                    Pzn = PelnelixValidator.IstPznNummer(nummer) ? nummer : "",
                    LeistungsKennzeichen = pos.Artikeldaten.HilfsmittelKennzeichen,
                    Beschreibung = pos.Artikeldaten.Bezeichnung,
                    ProduktBesonderheitenPosNo = pos.Artikeldaten.ProduktBesonderheiten,
                    VersorgungVon = pos.VersorgungVon ?? DateTime.MinValue,
                    VersorgungBis = pos.VersorgungBis ?? DateTime.MinValue,
                    DbArtikelId = pos.ArtikelId,
                    DbPositionId = pos.PositionId
                });
            }

            // Anhänge (Rezept-Scan usw.) für den Versand in temporäre Dateien schreiben
            var rezeptId = rezept.KopfId;
            // Attachments are the Rezept's documents marked MitEkvSenden whose DlDat is empty.
            // Each is written to a temporary file, and a null content gives an empty file.
            foreach (var dok in con.Dokumente.Where(d => d.BezugTable == "KOPF" && d.BezugId == rezeptId && d.MitEkvSenden && d.DlDat == null).ToList())
            {
                var datei = GlobaleEinstellungen.CreateTempFile(dok.Extension);
                File.WriteAllBytes(datei, dok.Inhalt ?? new byte[0]);
                kopf.FileNames.Add(datei);
            }
            return kva;
        }

        #endregion

        #region ImportEkv

        /// <summary>
        /// Legt ein neues (noch nicht gespeichertes) Rezept aus einem bei egeko vorhandenen eKV an
        /// </summary>
        /// <returns>das Rezept oder null, wenn der eKV nicht gelesen werden konnte</returns>
        public Kopf ImportEkv()
        {
            // InputBox returns an empty string when the user cancels, so cancelling and an empty
            // entry both return null.
            var egekoNo = Microsoft.VisualBasic.Interaction.InputBox("Geben Sie die egeko-Nummer des eKVs ein, aus dem ein Rezept erstellt werden soll:",
                                                                     Application.ProductName, "").Trim();
            if (egekoNo.Length == 0) return null;
            return ImportEkv(egekoNo);
        }

        public Kopf ImportEkv(string egekoNo)
        {
            KvAntrag kva;
            // Any exception while fetching, including a connection or login failure, is logged and
            // turns into null for the caller.
            try
            {
                var versand = new EgekoKvVersand(GetEigeneIk(), SoftwareId, GespeicherteEinstellungen.EgekoXmlServiceUri,
                                                 GespeicherteEinstellungen.EgekoUser, GespeicherteEinstellungen.EgekoPwd);
                kva = versand.GetSingleEgekoKv(egekoNo);
            }
            catch (Exception ex)
            {
                TordaLia.Logger.Error($"EkvWorker.ImportEkv: eKV {egekoNo} konnte nicht gelesen werden", ex);
                return null;
            }
            // Null is also returned when the service returns no eKV.
            if (kva == null) return null;

            var meldungen = new List<string>();
            var kopf = kva.KvKopf;
            Kopf rezept;
            using (var con = new Mini302Context(false))
                rezept = con.Koepfe.Create(); // wie die Rezeptkopie: die Maske lädt einen vorhandenen Kunden über PersonId nach
            KopfWorker.InitializeRezept(rezept, 0, GespeicherteEinstellungen.MwstStandardId);
            rezept.EkvImportEgekoNo = egekoNo;
            // DateTime.MinValue stands for no date and becomes null.
            rezept.Datum = kopf.RezeptDatum == DateTime.MinValue ? (DateTime?)null : kopf.RezeptDatum;
            rezept.Icd10 = kopf.Icd10;
            rezept.Diagnose = kva.DiagnoseText;
            rezept.Rezept.VertragsArztNummer = kopf.Arzt.VertragsArztNummer;
            rezept.Rezept.BetriebsStaetteNummer = kopf.Arzt.BetriebsNummer;
            rezept.Rezept.ZuzahlungsBefreit = kva.ZzBefreit;
            int ik;
            // If the IK cannot be parsed, IkKasse keeps the value set by InitializeRezept, and a
            // message is added instead.
            if (int.TryParse(kopf.Kasse.IkNummer, out ik))
                rezept.Rezept.IkKasse = ik;
            else
                meldungen.Add($"Die IK-Nummer der Kasse \"{kopf.Kasse.IkNummer}\" ist ungültig.");
            // A status other than approved or partly approved adds only a message; the Rezept is
            // still built and returned.
            if (kopf.Status == EgekoKvStatus.Genehmigt || kopf.Status == EgekoKvStatus.Teilgenehmigt)
            {
                rezept.KostenZusageKennzeichen = kopf.Kasse.GenehmigungsKennzeichen;
                rezept.KostenZusageDatum = kopf.Kasse.GenehimgungsDatum == DateTime.MinValue ? (DateTime?)null : kopf.Kasse.GenehimgungsDatum;
            }
            else
            {
                meldungen.Add($"Der eKV hat den Status \"{kopf.Status}\".");
            }

            using (var con = new Mini302Context(false))
            {
                var versNr = kopf.Kunde.VersNummer;
                var mandantId = GlobaleEinstellungen.CurrentMandantId;
                // The first Person of the current Mandant with the same insurance number and an
                // empty DlDat is used; without a number no match is tried.
                var person = string.IsNullOrEmpty(versNr) ? null
                    : con.Personen.AsNoTracking().FirstOrDefault(p => p.KkMitgliedNr == versNr && p.MandantId == mandantId && p.DlDat == null);
                if (person != null)
                {
                    rezept.PersonId = person.PersonId;
                    rezept.Person = null;
                    meldungen.Add($"Der Versicherte wurde dem Kunden {person} zugeordnet.");
                }
                else
                {
                    // Without a match, a new customer is built from the eKV data, flagged
                    // Automatisch and given the Rezept's IkKasse, so it inherits the default IK
                    // when the parse failed.
                    person = new Person();
                    PersonWorker.InitializeKunde(person);
                    person.Vorname = kopf.Kunde.VorName;
                    person.Nachname = kopf.Kunde.NachName;
                    person.GeburtsDatum = kopf.Kunde.GeburtsDatum == DateTime.MinValue ? (DateTime?)null : kopf.Kunde.GeburtsDatum;
                    person.KkMitgliedNr = versNr;
                    person.KkStatus = kopf.Kunde.VersStatus;
                    person.IkKasse = rezept.Rezept.IkKasse;
                    person.Automatisch = true;
                    person.Hausadresse.Strasse = kopf.Kunde.Strasse;
                    person.Hausadresse.Plz = kopf.Kunde.Plz;
                    person.Hausadresse.Ort = kopf.Kunde.Ort;
                    rezept.Person = person;
                }
            }

            foreach (var kvPos in kopf.Positionen)
            {
                var pos = KopfWorker.AddRezeptPos(rezept, GespeicherteEinstellungen.MwstStandardId);
                // The HimiNummer is preferred, and the Pzn is used only when it is empty, which
                // reverses the split made in CreateKvAntrag.
                pos.Artikeldaten.HilfsmittelNummer = string.IsNullOrEmpty(kvPos.HimiNummer) ? kvPos.Pzn : kvPos.HimiNummer;
                pos.Artikeldaten.Bezeichnung = kvPos.Beschreibung;
                // The code is overwritten only when one was sent, so the default from AddRezeptPos
                // stays otherwise.
                if (!string.IsNullOrEmpty(kvPos.LeistungsKennzeichen))
                    pos.Artikeldaten.HilfsmittelKennzeichen = kvPos.LeistungsKennzeichen;
                pos.Menge = kvPos.Menge;
                pos.MwstProzent = kvPos.MwstSatzProzent;
                pos.EinzelPreisBrutto = kvPos.EinzelPreisBrutto;
                // A gross price of 50.00 with an Eigenanteil of 10.00 gives a cash-register amount
                // of 40.00.
                pos.KassenBetragBrutto = kvPos.EinzelPreisBrutto - kvPos.EigenAnteilBetrag; // Eigenanteil je Stück, wie gesendet
                pos.EigenAnteil = kvPos.EigenAnteilBetrag;
                pos.ZuzahlungsBetrag = kvPos.ZuzahlungBetrag;
                // DateTime.MinValue means the period was not sent, so the defaults from
                // AddRezeptPos stay.
                if (kvPos.VersorgungVon != DateTime.MinValue) pos.VersorgungVon = kvPos.VersorgungVon;
                if (kvPos.VersorgungBis != DateTime.MinValue) pos.VersorgungBis = kvPos.VersorgungBis;
            }

            // The messages are joined one per line; with none the result is an empty string.
            rezept.EkvImportMeldungen = string.Join(Environment.NewLine, meldungen);
            return rezept;
        }

        #endregion
    }
}
