using Pin.Pelnelix.Edifact.Abrechnung;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Enums;
using Pin.Mini302.Datenbank.Extensions;
using Pin.Mini302.Datenbank.Worker;
using Pin.Mini302.Datenbank.Einstellungen;
using SellaRen;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Windows.Forms;

namespace Pin.Mini302.Datenbank.Worker
{

    /// <summary>
    /// Helpers to create, copy, link and delete Koepfe and their positions. Methods that open their
    /// own Mini302Context only read, or save on their own, independently of the caller's context.
    /// </summary>
    public static class KopfWorker
    {

        #region Rezepte

        /// <summary>
        /// Initialisiert einen Vorgang als Rezept und legt anzahlPos neu erstellte leere Rezeptpositionen darin an
        /// </summary>
        /// <param name="rezept"></param>
        /// <param name="anzahlPos"></param>
        public static void InitializeRezept(Kopf rezept, int anzahlPos, int mwstStandardId)
        {
            // Must come first: it sets Datum, MandantId and Person, and the Typ set after it must
            // not be overwritten. SubTyp is left unchanged.
            InitializeKopf(rezept);
            rezept.Typ = (int)KopfTyp.Rezept;
            rezept.Rezept = new RezeptDaten();

            for (int a = 0; a < anzahlPos; a++)
            {
                // The new positions get PositionsNummer 1 to anzahlPos, assuming no active
                // positions existed before.
                AddRezeptPos(rezept, mwstStandardId);
            }

        }

        /// <summary>
        /// Gibt einen neuen, nicht gespeicherten Kopf (Rezept) zurück, der den kompletten Inhalt vom quellRezeptId-Rezept enthält.
        /// Falls das gewünschte Rezept nicht vorhanden ist, wird Null zurückgegeben.
        /// </summary>
        /// <param name="quellRezeptId"></param>
        /// <param name="anzahlPos"></param>
        /// <param name="mitKvDaten">Angeben, ob die krankenkassenbezogenen Rezeptdaten kopiert werden sollen</param>
        public static Kopf CreateRezeptFromCopy(int quellRezeptId, int anzahlPos, bool mitKvDaten)
        {
            using (var con = new Mini302Context(false))
            {
                // Positionen are loaded eagerly so they are still available after the context is
                // disposed.
                var rez = con.Koepfe.Include("Positionen").FirstOrDefault(k => k.KopfId == quellRezeptId);
                if (rez == null)
                    return null;
                // Audit-Daten aus dem Quell-Record entfernen.
                RemoveAuditData(rez);
                // KopfId 0 and an empty ExtKopfNo make the copy save as a new Kopf, and
                // PrepareForSave then gives it a new number. The old number stays in
                // CopiedFromExtKopfNo.
                rez.KopfId = 0;
                rez.CopiedFromExtKopfNo = rez.ExtKopfNo;
                rez.ExtKopfNo = "";
                // Only the navigation is cleared. PersonId keeps its value.
                rez.Person = null;
                rez.Rezept.AbrechnungsDatum = null;
                rez.Rezept.BelegNummer = "";
                // Without mitKvDaten the cost approval of the source is not carried over.
                if (!mitKvDaten)
                {
                    rez.KostenZusageArt = "";
                    rez.KostenZusageDatum = null;
                    rez.KostenZusageKennzeichen = "";
                }
                // Positions become new rows. Links to a predecessor and to a private invoice are
                // dropped, so the copy counts as not yet billed. ArtikelId is kept.
                foreach (var pos in rez.Positionen)
                {
                    pos.PositionId = 0;
                    pos.KopfId = 0;
                    pos.Artikel = null;
                    pos.VorgaengerPositionId = null;
                    pos.PrivatRechPositionId = null;
                }
                rez.Initialized = true;
                rez.IsCopy = true;
                return rez;
            }
        }

        /// <summary>
        /// Erzeugt aus einem übergebenen Scanergebnis ein Rezept.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public static Kopf CreateRezeptFromScanResult(OcrResult result, int mwstStandardId)
        {
            if (result == null)
                return null;
            Kopf rezept = new Kopf();

            // Three empty Rezept positions are created for the scanned Rezept.
            KopfWorker.InitializeRezept(rezept, 3, mwstStandardId);
            rezept.Person = PersonWorker.ParseKundeFromOcrResult(result);
            rezept.Person.KkMitgliedNr = result.VersichertenNummer.RemoveBlanks();
            rezept.Person.KkStatus = result.StatusNummer.RemoveBlanks();

            // Only digits are kept, and "10" is put in front if missing: "1234567" becomes
            // "101234567". Rezept.IkKasse is set only when a Kostentraeger with that IK exists,
            // otherwise it stays 0. Values beyond int range fail TryParse and are skipped.
            string ikKasse = result.KassenNummer.GetNumbersOnly();
            if (!ikKasse.StartsWith("10"))
            {
                ikKasse = "10" + ikKasse;
            }
            if (int.TryParse(ikKasse, out int intIkKasse))
            {
                Kostentraeger kostentraeger = KostentraegerWorker.LoadFromIk(intIkKasse);
                if (kostentraeger != null)
                {
                    rezept.Rezept.IkKasse = kostentraeger.IkNummer;
                }
            }

            // Parsed with the current culture. If parsing fails, Datum keeps the time set by
            // InitializeKopf.
            if (DateTime.TryParse(result.Datum, out DateTime datum))
            {
                rezept.Datum = datum;
            }
            rezept.Rezept.VertragsArztNummer = result.ArztNummer.GetNumbersOnly();
            rezept.Rezept.BetriebsStaetteNummer = result.BetriebsstaetteNummer.GetNumbersOnly();

            return rezept;
        }

        /// <summary>
        /// Löscht die Audit-Spalten des übergebenen Records.
        /// </summary>
        /// <param name="record"></param>
        private static void RemoveAuditData(RecordAudit record)
        {
            // Clears creation, change and deletion data, so the record is saved as new and not
            // deleted.
            record.AlteIntNo = null;
            record.AnDat = null;
            record.AnUser = null;
            record.DlDat = null;
            record.DlUser = null;
            record.ChDat = null;
            record.ChUser = null;
        }

        #endregion

        #region KassenRechnungen

        /// <summary>
        /// Markiert den übergebenen Kopf als Kassenrechnung.
        /// </summary>
        /// <param name="rechnung"></param>
        public static void InitializeKassenRechnung(Kopf rechnung)
        {
            InitializeKopf(rechnung);
            rechnung.Typ = (int)KopfTyp.Rechnung;
            rechnung.SubTyp = (int)KopfSubTyp.Kasse;
        }

        #endregion

        #region PrivatRechnungen

        /// <summary>
        /// Markiert den übergebenen Kopf als Privatrechnung.
        /// </summary>
        /// <param name="rechnung"></param>
        public static void InitializePrivatRechnung(Kopf rechnung)
        {
            InitializeKopf(rechnung);
            rechnung.Typ = (int)KopfTyp.Rechnung;
            rechnung.SubTyp = (int)KopfSubTyp.PrivatRechnung;

        }

        #endregion

        #region Ekvs

        /// <summary>
        /// Initialisiert einen Vorgang als eKV
        /// </summary>
        /// <param name="ekv"></param>
        public static void InitializeEkv(Kopf ekv)
        {
            InitializeKopf(ekv);
            ekv.Typ = (int)KopfTyp.Ekv;

        }

        #endregion

        #region Aufträge

        /// <summary>
        /// Markiert den übergebenen Kopf als Auftrag
        /// </summary>
        /// <param name="auftrag"></param>
        public static void InitializeAuftrag(Kopf auftrag)
        {
            InitializeKopf(auftrag);
            auftrag.Typ = (int)KopfTyp.Auftrag;
            // Aufträge are always private. This SubTyp is what PrivatVorgangView and the private
            // position query filter on.
            auftrag.SubTyp = (int)KopfSubTyp.PrivatRechnung;
        }

        #endregion

        #region Kopf Allgemein

        /// <summary>
        /// Initialisiert einen Vorgang mit Datum und Person
        /// </summary>
        /// <param name="kopf"></param>
        private static void InitializeKopf(Kopf kopf)
        {
            // Datum includes the current time of day.
            kopf.Datum = DateTime.Now;
            kopf.MandantId = GlobaleEinstellungen.CurrentMandantId;

            // An existing Person is kept. Otherwise a new customer is created and flagged as
            // Automatisch.
            if (kopf.Person == null)
            {
                kopf.Person = new Person();
                PersonWorker.InitializeKunde(kopf.Person);
                kopf.Person.Automatisch = true;
            }
            kopf.Initialized = true;
        }

        #endregion

        #region Positionen Allgemein

        /// <summary>
        /// Fügt eine allgemeine Position in einen Kopf ein
        /// </summary>
        /// <param name="vorgang"></param>
        /// <returns></returns>
        public static Position AddPosition(Kopf vorgang, int mwstStandardId)
        {
            Position pos = new Position();
            // Only active positions are counted: with three active positions the new one gets 4.
            pos.PositionsNummer = vorgang.AktivePositionen.Count + 1;
            pos.Kopf = vorgang;
            // Looks up the VAT rate in its own context for every new position.
            pos.MwstProzent = GetMwstSatzFromMwstId(mwstStandardId);
            // For an unsaved Kopf, KopfId is left alone and filled in on save through pos.Kopf.
            if (vorgang.KopfId > 0)
                pos.KopfId = vorgang.KopfId;

            vorgang.Positionen.Add(pos);
            return pos;
        }

        /// <summary>
        /// Fügt einen Artikel in einen Vorgang ein
        /// </summary>
        /// <param name="vorgang"></param>
        /// <param name="artikel"></param>
        public static void AddPositionUndArtikel(Kopf vorgang, Artikel artikel, int mwstStandardId)
        {

            Position pos;
            // Reuses the first completely blank active position (no quantity, article, price or
            // text), such as those from InitializeRezept, before appending a new one.
            if (vorgang.AktivePositionen.Any(p => !p.MarkDeleted & p.Menge == 0 & p.ArtikelId.GetValueOrDefault() == 0 & p.EinzelPreisBrutto == 0 & string.IsNullOrWhiteSpace(p.Text)))
                pos = vorgang.AktivePositionen.First(p => !p.MarkDeleted & p.Menge == 0 & p.ArtikelId.GetValueOrDefault() == 0 & p.EinzelPreisBrutto == 0 & string.IsNullOrWhiteSpace(p.Text));
            else
                pos = AddPosition(vorgang, mwstStandardId);
            SetArtikelToPosition(pos, artikel);
        }

        /// <summary>
        /// Stellt eine Verknüpfung zwischen der Rechnung und den abgerechnete Rezepten her
        /// </summary>
        /// <param name="rechnung"></param>
        public static void AddAbrechnungsInformation(Mini302Context con, Kopf rechnung)
        {
            // Needs the invoice positions to have their PositionId, so call this after the invoice
            // has been saved.
            foreach (Position pos in rechnung.Positionen)
            {
                Position rezeptPosition = con.Positionen.Find(pos.VorgaengerPositionId);
                if (rezeptPosition == null)
                    continue;
                // The Rezept position points back to the invoice position.
                // GetAlleAbrechenbarenPositionen uses this to leave it out.
                rezeptPosition.PrivatRechPositionId = pos.PositionId;
            }
        }

        #endregion

        #region Rezepte

        /// <summary>
        /// Fügt eine Rezeptposition in einen Kopf ein
        /// </summary>
        /// <param name="rezept"></param>
        /// <returns></returns>
        public static Position AddRezeptPos(Kopf rezept, int mwstStandardId)
        {
            Position pos = AddPosition(rezept, mwstStandardId);
            
            pos.Artikeldaten.HilfsmittelTyp = (int)HimiTyp.Hilfsmittel; // KV-Hilfsmittel als Standard
            pos.Artikeldaten.HilfsmittelKennzeichen = "00"; // -- Gleiche Versorgung sagen wir mal als Standard.

            // With this setting Zuzahlung starts at 0 and is marked as entered by hand.
            if (GlobaleEinstellungen.ZuzahlungManuellVorgeben)
            {
                pos.ZuzahlungManuell = true;
                pos.ZuzahlungsBetrag = 0;
            }
            return pos;
        }

        /// <summary>
        /// Erzeugt ein eKV zum übergebenen Rezept
        /// </summary>
        /// <param name="rezept"></param>
        public static int CreateEkvForRezept(Kopf rezept)
        {
            // The eKV refers to the Rezept by KopfId, so the Rezept must already be saved.
            if (rezept.KopfId == 0)
                throw new InvalidOperationException("Ein Rezept muss bereits eine ID haben, bevor ein eKV erstellt werden kann.");

            using (var con = new Mini302Context(false))
            {
                Pin.Mini302.Datenbank.Daten.Ekv newEkv = new Pin.Mini302.Datenbank.Daten.Ekv();
                newEkv.RezeptId = rezept.KopfId;
                newEkv.DatumErstellung = DateTime.Now;
                newEkv.NaechsteAktion = Pin.EKV.EgekoKvOps.SENDEN;
                newEkv.LetzteAktion = -1;
                newEkv.Versenden = true;
                con.Ekvs.Add(newEkv);
                // Saves at once in its own context and returns the generated EkvId.
                con.SaveChanges();
                return newEkv.EkvId;
            }

        }

        /// <summary>
        /// Gibt die Rezept-ID des Vorgangs zu der angegebenen eKV-ID zurück.
        /// </summary>
        /// <param name="ekvId"></param>
        /// <returns></returns>
        public static int GetRezeptIdFromEkvId(int ekvId)
        {
            using (var con = new Mini302Context(false))
            {
                con.Configuration.AutoDetectChangesEnabled = false;
                var ekv = con.Ekvs.FirstOrDefault(e => e.EkvId == ekvId);
                // 0 means no eKV with this ID exists.
                if (ekv == null)
                    return 0;
                return ekv.RezeptId;
            }
        }

        /// <summary>
        /// Gibt den Kassenpreis für den angegebenen Artikel und die angegebene Kasse zurück.
        /// </summary>
        /// <param name="artikel">Artikel, für den der Preis zurückgegeben wird</param>
        /// <param name="ikNummer">Ik-Nummer der Kasse, für den der Preis zurückgegeben wird</param>
        /// <returns></returns>
        public static KassenPreis GetKassenpreis(Artikel artikel, int ikNummer)
        {

            using (var con = new Mini302Context(false))
            {
                var kostentraeger = KostentraegerWorker.LoadFromIk(con, ikNummer, "");
                // Prefers a price entry for the fund's IK or its Kostentraeger IK, then one for
                // the Verband derived from the Kassenart. Returns null if neither exists.
                KassenPreis preisEintrag = artikel.KassenPreise.FirstOrDefault(k => k.IkNummer == kostentraeger.IkKostentraeger | k.IkNummer == kostentraeger.IkNummer);
                if (preisEintrag == null)
                    preisEintrag = artikel.KassenPreise.FirstOrDefault(k => k.Verband == (int)(MiniDaten.KassenVerbandFromKtKurzzeichen(kostentraeger.Kassenart)));
                return preisEintrag;
            }
        }

        /// <summary>
        /// Gibt für die angegebenen Kopf-Typ (Kopf.Typ) die Start-ExtNo zurück, mit der die ExtNo-Nummer des Vorgangs zu Beginn gestartet werden soll.
        /// </summary>
        /// <param name="kopfTyp"></param>
        /// <returns></returns>
        public static int GetStartExtNoForKopfTyp(int kopfTyp)
        {
            // Each type gets its own range, so early numbers do not overlap: Rechnungen start at
            // 30000000, Rezepte at 40000000. Undefined types, and defined types without a case,
            // start at 1.
            if (!Enum.IsDefined(typeof(KopfTyp), kopfTyp))
                return 1;
            switch ((KopfTyp)kopfTyp)
            {
                case KopfTyp.Angebot:
                    return 100000;
                case KopfTyp.Auftrag:
                    return 10000000;
                case KopfTyp.Lieferschein:
                    return 20000000;
                case KopfTyp.Rechnung:
                    return 30000000;
                case KopfTyp.Rezept:
                    return 40000000;
                case KopfTyp.Gutschrift:
                    return 50000000;
                case KopfTyp.Ekv:
                    return 60000000;
            }
            return 1;

        }

        /// <summary>
        /// Gibt eine Textdarstellung des übergebenen Kopf-Typs (Kopf.Typ) zurück.
        /// </summary>
        /// <param name="kopfTyp"></param>
        /// <returns></returns>
        public static string GetKopfTypText(int kopfTyp)
        {
            if (typeof(KopfTyp).IsEnumDefined(kopfTyp))
                return ((KopfTyp)kopfTyp).ToString();
            
            // Undefined values are shown with their raw number.
            return $"ubk. Vorgang ({kopfTyp})";
        }

        /// <summary>
        /// Gibt die Anzahl der Rezepte zurück, die auf dem übergebenen Rechnungs-Kopf eingetragen sind.
        /// </summary>
        /// <param name="rechnung"></param>
        /// <returns></returns>
        public static int GetAnzahlRezepteAufRechnung(Kopf rechnung)
        {
            using (var con = new Mini302Context(false))
            {
                con.Configuration.AutoDetectChangesEnabled = false;
                List<Position> rezPos = new List<Position>(rechnung.AktivePositionen.Count);
                // Only active positions with a predecessor count. Rezepte are counted by distinct
                // KopfId: five positions from two Rezepte give 2.
                rezPos.AddRange(rechnung.AktivePositionen.Where(p => p.VorgaengerPositionId.HasValue).Select(position => con.Positionen.Find(position.VorgaengerPositionId)));
                return rezPos.Select(p => p.KopfId).Distinct().Count();
            }
        }

        /// <summary>
        /// Gibt eine Liste der Rezept-IDS zurück, die auf dem übergebenen Rechnungs-Kopf eingetragen sind
        /// </summary>
        /// <param name="rechnung"></param>
        /// <returns></returns>
        public static List<int> GetRezeptIdsAufRechnung(Kopf rechnung)
        {
            using (var con = new Mini302Context(false))
            {
                con.Configuration.AutoDetectChangesEnabled = false;
                List<Position> rezPos = new List<Position>(rechnung.AktivePositionen.Count);
                // Distinct IDs in the order of first appearance.
                rezPos.AddRange(rechnung.AktivePositionen.Where(p => p.VorgaengerPositionId.HasValue).Select(position => con.Positionen.Find(position.VorgaengerPositionId)));
                return rezPos.Select(p => p.KopfId).Distinct().ToList();
            }
        }

        /// <summary>
        /// Gibt eine Textdarstellung der aktiven Rezepte zurück, die auf dem übergebenen Rechnungskopf eingetragen sind.
        /// </summary>
        /// <param name="rech"></param>
        /// <returns></returns>
        public static string GetRezeptlisteText(Kopf rech)
        {
            // One line per Rezept, read in a second context after the IDs have been collected.
            List<int> rezIds = KopfWorker.GetRezeptIdsAufRechnung(rech);
            StringBuilder result = new StringBuilder();
            using (var con = new Mini302Context(false))
            {
                con.Configuration.AutoDetectChangesEnabled = false;
                foreach (int id in rezIds)
                {
                    Kopf rez = con.Koepfe.Find(id);
                    result.AppendLine($"Rezept {rez.ExtKopfNo}, Gen.Kennz. {rez.KostenZusageKennzeichen}");
                }
            }
            return result.ToString();
        }

        public static int GetRezeptIdFromRechPosId(int rechPosId)
        {
            // Über die Vorgänger-Position-ID der Rechnungsposition die Rezeptposition finden, dann deren Kopf zurückgeben
            return GetVorgaengerKopfIdFromPosId(rechPosId);
        }

        /// <summary>
        /// Follows exactly one link: position, then predecessor position, then its KopfId. Returns
        /// 0 when the position is missing or has no predecessor.
        /// </summary>
        public static int GetVorgaengerKopfIdFromPosId(int posId)
        {
            using (var con = new Mini302Context(false))
            {
                con.Configuration.AutoDetectChangesEnabled = false;
                // Position  zurückholen
                Position pos = con.Positionen.Find(posId);
                if (pos == null || pos.VorgaengerPositionId.GetValueOrDefault() == 0)
                    return 0;
                // Position des Vorgängers holen
                Position rezPos = con.Positionen.Find(pos.VorgaengerPositionId);
                return rezPos.KopfId;
            }
        }

        public static int GetRechnungIdFromRezeptId(int rezeptId)
        {
            using (var con = new Mini302Context(false))
            {
                con.Configuration.AutoDetectChangesEnabled = false;
                // Rezeptpositionen holen
                Position rezPos = con.Positionen.FirstOrDefault(p => p.DlDat == null & p.KopfId == rezeptId);
                if (rezPos == null)
                    return 0;


                var posRes = con.Positionen.FirstOrDefault(p => p.DlDat == null & p.VorgaengerPositionId == rezPos.PositionId);
                if (posRes == null)
                    return 0;
                return posRes.KopfId;
            }
        }

        /// <summary>
        /// Mappt die Datenfelder des übergebenen Versicherten auf die Datenfelder des Kunden und des Rezepts
        /// </summary>
        /// <param name="rezept"></param>
        /// <param name="versicherter"></param>
        public static void MapVersicherterToRezept(Kopf rezept, Versicherter versicherter)
        {
            // Overwrites the first address of the Person. IkKasse is set on both Person and
            // Rezept.
            Adresse adr = rezept.Person.Adressen[0];
            adr.Strasse = versicherter.Strasse;
            adr.Plz = versicherter.Plz;
            adr.Ort = versicherter.Ort;

            rezept.Person.Vorname = versicherter.Vorname;
            rezept.Person.Nachname = versicherter.Nachname;
            rezept.Person.IkKasse = versicherter.IkNummerKarte;
            rezept.Person.KkMitgliedNr = versicherter.Nummer;
            rezept.Person.KkStatus = versicherter.Status;
            rezept.Person.GeburtsDatum = versicherter.GeburtsDatum;
            rezept.Rezept.IkKasse = versicherter.IkNummerKarte;
        }

        /// <summary>
        /// Mappt die Datenfelder des übergebenen Datensatzes vom Typ Adressen auf den passenden Datenfelder eines Kopfes
        /// </summary>
        /// <param name="adr">Die zu kopierende Adresse</param>
        /// <param name="kopf">Der Kopf, für den die Adresse übernommen werden soll.</param>
        public static void MapAdresseToKopf(Adresse adr, Kopf kopf)
        {
            if (adr != null)
            {
                kopf.AdrAnschrift = adr.Anschrift;
                kopf.AdrLand = adr.Land;
                kopf.AdrOrt = adr.Ort;
                kopf.AdrPlz = adr.Plz;
                kopf.AdrStrasse = adr.Strasse;
            }
            else
            {
                // Without an address the fields are emptied rather than keeping the old values.
                kopf.AdrAnschrift = string.Empty;
                kopf.AdrLand = string.Empty;
                kopf.AdrOrt = string.Empty;
                kopf.AdrPlz = string.Empty;
                kopf.AdrStrasse = string.Empty;
            }
        }

        /// <summary>
        /// Bereitet den angegebenen Kopf auf das Speichern in der Datenbank vor.
        /// </summary>
        /// <param name="kopf"></param>
        public static void PrepareForSave(Mini302Context con, Kopf kopf)
        {
            // A number is assigned only to non-deleted Koepfe that have none. The "KOPF" counter
            // per Typ and current Mandant is raised through con and stored when the caller saves.
            if (string.IsNullOrEmpty(kopf.ExtKopfNo) & !kopf.MarkDeleted)
            {
                kopf.ExtKopfNo = ExtNoWorker.NewExtNo(GlobaleEinstellungen.CurrentMandantId, con, "KOPF", kopf.Typ, "", KopfWorker.GetStartExtNoForKopfTyp(kopf.Typ));
            }
            if (kopf.MarkDeleted)
                PrepareForDelete(con, kopf);
        }

        /// <summary>
        /// Führt vor dem Löschen in der Datenbank bestimmte Vorbereitungen, wie das Markieren von 
        /// Child-Records zum Löschen, aus.
        /// </summary>
        /// <param name="kopf"></param>
        public static void PrepareForDelete(Mini302Context con, Kopf kopf)
        {
            // Alle abhängigen Positionen löschen
            kopf.Positionen.ToList().ForEach(p => p.MarkDeleted = true);

            // Wenn eine Rechnung gelöscht wird, müssen die PrivatRechnungPositionIds in den Rezeptpositionen entfernt werden
            if (kopf.Typ == (int)KopfTyp.Rechnung)
                KopfWorker.RemoveAbrechnungsInformation(con, kopf);
        }

        /// <summary>
        /// Löscht die Positionen aus dem angegeben Kopf mit einer Menge kleiner/gleich 0.
        /// </summary>
        /// <param name="vorgang"></param>
        public static void RemoveEmptyPositions(Kopf vorgang)
        {
            // Looks at all positions, not only active ones. Menge 0 and negative amounts are both
            // marked.
            vorgang.Positionen.Where(p => p.Menge <= 0).ToList().ForEach(p => p.MarkDeleted = true);
        }

        /// <summary>
        /// Entfernt die Abrechnungsinformationen auf den Rezepten für jede Position auf der angegebenen Rechnung.
        /// </summary>
        /// <param name="rechnung"></param>
        public static void RemoveAbrechnungsInformation(Mini302Context con, Kopf rechnung)
        {
            // erstmal checken, ob es sich hier um einen neuen oder einen alten Kopf handelt.
            if (rechnung.KopfId == 0)
                return;
            // Each affected Rezept is collected only once.
            List<int> changedKopfIds = new List<int>();
            for (int a = 0; a < rechnung.Positionen.Count; a++)
            {
                Position rechPos = rechnung.Positionen[a];
                Position rezPos = con.Positionen.Find(rechPos.VorgaengerPositionId);
                if (rezPos == null)
                    continue;
                // The invoice position loses its predecessor link for every SubTyp.
                rechPos.VorgaengerPositionId = null;
                // evtl. war die Rechnung mehrfach enthalten, deshalb hier nur den Eintrag entfernen, wenn es die betreffende Abrechnung war.
                if (rechnung.SubTyp == (int)KopfSubTyp.PrivatRechnung && rezPos.PrivatRechPositionId == rechPos.PositionId)
                    rezPos.PrivatRechPositionId = null;
                if (!changedKopfIds.Contains(rezPos.KopfId))
                    changedKopfIds.Add(rezPos.KopfId);
            } // for

            // Abrechnungsdatum
            if (rechnung.SubTyp == (int)KopfSubTyp.Kasse)
            {
                // For Kasse invoices the affected Rezepte lose their AbrechnungsDatum, so they can
                // be billed again.
                foreach (int kopfId in changedKopfIds)
                {
                    Kopf rez = con.Koepfe.Find(kopfId);
                    if (rez == null)
                        continue;
                    rez.Rezept.AbrechnungsDatum = null;
                }
            }
        }

        /// <summary>
        /// Überprüft den übergebene Rezeptkopf, ob die Artikelpreise stimmen und frägt den User nach fehlerhaften Preisen.
        /// </summary>
        /// <param name="rezept"></param>
        public static void RezeptCheckArtikelPreis(Kopf rezept)
        {
            // Can show up to three Yes/No dialogs per position, for price, Hilfsmittelnummer and
            // LEGS. Positions without an article or without a matching price entry are skipped.
            foreach (Position pos in rezept.AktiveRezeptPositionen)
            {
                if (pos.ArtikelId.GetValueOrDefault() == 0)
                    continue;
                KassenPreis preis = KopfWorker.GetKassenpreis(pos.Artikel, rezept.Rezept.IkKasse);
                if (preis == null)
                {
                    continue;
                }

                var preisVorgabe = preis.PreisVorgabeBrutto;
                // Blank contract values fall back to the position's own value, so no dialog is
                // shown for them.
                var nummerVorgabe = string.IsNullOrWhiteSpace(preis.HimiNummerVorgabe) ? pos.Artikeldaten.HilfsmittelNummer : preis.HimiNummerVorgabe;
                var legsVorgabe = string.IsNullOrWhiteSpace(preis.Legs) ? pos.LeSchluessel : preis.Legs;

                // A contract price of 0 also differs from a set Kassenbetrag and leads to the
                // question.
                if(preisVorgabe != pos.KassenBetragBrutto)
                {

                    StringBuilder msg = new StringBuilder();
                    msg.AppendFormat("Durch die Änderung der Kasse hat sich der Kassenanteil für die Position {0} geändert:", pos.PositionsNummer);
                    msg.AppendLine();
                    // C0 shows whole currency units only, so prices that differ only in cents look
                    // the same in the message.
                    msg.AppendFormat("Bisheriger Preis: {0:C0}", pos.KassenBetragBrutto);
                    msg.AppendLine();
                    msg.AppendFormat("Preis aus Kassenvertrag: {0:C0}", preisVorgabe);
                    msg.AppendLine();
                    msg.Append("Wollen Sie den neuen Preis aus dem Vertrag in die Position übernehmen?");
                    
                    if (MessageBox.Show(msg.ToString(), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        pos.KassenBetragBrutto = preisVorgabe;

                }

                if (nummerVorgabe != pos.Artikeldaten.HilfsmittelNummer)
                {
                    StringBuilder msg = new StringBuilder();
                    msg.AppendFormat("Für den Artikel in Position {0} ist im Kassenvertrag die Hilfsmittelnummer {1} angegeben.", pos.PositionsNummer, nummerVorgabe);
                    msg.AppendLine();
                    msg.Append("Wollen Sie die Hilfsmittelnummer aus dem Vertrag in die Position übernehmen?");
                    
                    if (MessageBox.Show(msg.ToString(), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        pos.Artikeldaten.HilfsmittelNummer = nummerVorgabe;
                }

                if (legsVorgabe != pos.LeSchluessel)
                {
                    StringBuilder msg = new StringBuilder();
                    msg.AppendFormat("Für den Artikel in Position {0} ist im Kassenvertrag der LEGS {1} angegeben.", pos.PositionsNummer, legsVorgabe);
                    msg.AppendLine();
                    msg.Append("Wollen Sie den LEGS aus dem Vertrag in die Position übernehmen?");
                    
                    if (MessageBox.Show(msg.ToString(), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        pos.LeSchluessel = legsVorgabe;
                }
            }

        }

        #endregion
        /// <summary>
        /// Setzt die den angegebenen Artikel in die angegebene Position
        /// </summary>
        /// <param name="pos"></param>
        /// <param name="artikel"></param>
        private static void SetArtikelToPosition(Position pos, Artikel artikel)
        {
            // The article data is copied field by field into the position's own Artikeldaten, so
            // later catalogue changes do not alter the position.
            var artDaten = artikel.Artikeldaten;
            pos.Artikel = artikel;
            pos.ArtikelId = artikel?.ArtikelId;
            pos.Artikeldaten.HilfsmittelNummer = artDaten.HilfsmittelNummer;
            pos.Artikeldaten.HilfsmittelTyp = artDaten.HilfsmittelTyp;
            // A blank Kennzeichen becomes "00", as in AddRezeptPos.
            pos.Artikeldaten.HilfsmittelKennzeichen = string.IsNullOrWhiteSpace(artDaten.HilfsmittelKennzeichen) ? "00" : artDaten.HilfsmittelKennzeichen; // -- Gleiche Versorgung sagen wir mal als Standard.
            pos.Artikeldaten.ProduktBesonderheiten = artDaten.ProduktBesonderheiten;
            pos.Artikeldaten.Beschreibung = artDaten.Beschreibung;
            pos.Artikeldaten.Bezeichnung = artDaten.Bezeichnung;
            pos.Artikeldaten.ExtArtikelNo = artDaten.ExtArtikelNo;
            decimal mwstProzent = GetMwstSatzFromArtikel(artikel);
            pos.Artikeldaten.StandardMwstProzent = mwstProzent;

            pos.Artikeldaten.StandardPreisBrutto = artDaten.StandardPreisBrutto;
            pos.MwstProzent = mwstProzent;

            // An existing quantity is kept. The price is always replaced with the catalogue price.
            if (pos.Menge == 0)
                pos.Menge = 1;

            pos.EinzelPreisBrutto = artDaten.StandardPreisBrutto;
        }

        /// <summary>
        /// Gibt den Mehrwertsteuersatz zurück, der dem angegebenen Artikel zugeordnet ist. 
        /// Falls der Artikel keinen verknüpften Mehrwertsteuersatz enthält, wird 0 zurückgegeben.
        /// </summary>
        /// <param name="artikel"></param>
        /// <returns></returns>
        private static decimal GetMwstSatzFromArtikel(Artikel artikel)
        {
            if (artikel == null)
            {
                return 0;
            }
            return GetMwstSatzFromMwstId(artikel.MwstSatzId);
        }

        /// <summary>
        /// Gibt den Mehrwertsteuersatz zur angegebenen ID zurück. 
        /// Falls kein Mehrwertsteuersatz mit der ID gefunden wird, wird 0 zurückgegeben.
        /// </summary>
        /// <param name="mwstId">ID des Mehrwertsteuersatzes</param>
        /// <returns></returns>
        public static decimal GetMwstSatzFromMwstId(int? mwstId)
        {
            // Null or 0 returns 0 without a database lookup. An unknown ID also returns 0.
            if (mwstId == null || mwstId == 0)
            {
                return 0;
            }
            using (var con = new Mini302Context(false))
            {
                var mwst = con.MwstSaetze.Find(mwstId);
                if (mwst != null)
                {
                    return mwst.MwstProzent;
                }
            }
            return 0;
        }

        /// <summary>
        /// Legt den angegebenen Artikel in der Rezeptposition mit angegebener Nummer (PositionNr) im angegebenen Rezept ab.
        /// </summary>
        /// <param name="rezept"></param>
        /// <param name="artikel"></param>
        /// <param name="positionNr"></param>
        public static void SetArtikelToRezeptPos(Kopf rezept, Artikel artikel, int positionNr)
        {
            // positionNr is a zero-based index into all Positionen, deleted ones included, not the
            // PositionsNummer that starts at 1.
            Position pos = rezept.Positionen[positionNr];
            SetArtikelToPosition(pos, artikel);

            // Without a fund or any price entries the catalogue values stay. Contract values
            // replace them only when set: a price above 0, and numbers that are not blank.
            if (rezept.Rezept.IkKasse == 0)
                return;
            if (artikel.KassenPreise.Count == 0)
                return;
            KassenPreis prs = KopfWorker.GetKassenpreis(artikel, rezept.Rezept.IkKasse);
            if (prs != null)
            {
                // Preis
                if (prs.PreisVorgabeBrutto > 0)
                {
                    pos.EinzelPreisBrutto = prs.PreisVorgabeBrutto;
                }

                // Hilfsmittelnummer
                if (!string.IsNullOrWhiteSpace(prs.HimiNummerVorgabe))
                {
                    pos.Artikeldaten.HilfsmittelNummer = prs.HimiNummerVorgabe;
                }

                // LE-GS
                if (!string.IsNullOrWhiteSpace(prs.Legs))
                {
                    pos.LeSchluessel = prs.Legs;
                }
            }
        }

        public static int AnzahlVorgaengeFuerPerson(int personId)
        {
            // 0 is an unsaved person, so there is no query. Counts non-deleted Koepfe of every
            // type. The overload limits the count to one KopfTyp.
            if (personId == 0)
            {
                return 0;
            }
            using (var con = new Mini302Context(false))
            {
                return con.Koepfe.Count(k => k.DlDat == null & k.PersonId == personId);
            }
        }

        public static int AnzahlVorgaengeFuerPerson(int personId, KopfTyp kopfTyp)
        {
            if (personId == 0)
            {
                return 0;
            }
            using (var con = new Mini302Context(false))
            {
                return con.Koepfe.Count(k => k.DlDat == null & k.PersonId == personId & k.Typ == (int)kopfTyp);
            }
        }

    }

}
