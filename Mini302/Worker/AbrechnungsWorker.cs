using DevExpress.XtraSplashScreen;
using Pin.Pelnelix.Edifact.Kostentraeger;
using Pin.Pelnelix.Edifact.Utilities;
using Pin.Mini302.Connect.Licensing;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Validators;
using Pin.Mini302.Datenbank.Views;
using Pin.Mini302.Datenbank.Worker;
using Pin.Mini302.Einstellungen;
using Pin.Mini302.UI_SplashWait;
using Pin.Tools;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Data.Entity.Validation;
using System.Linq;
using System.Text;

namespace Pin.Mini302.Worker
{
    /// <summary>
    /// Diese Klasse bietet Hilfsmethoden zum Erstellen von Rechnungen
    /// </summary>
    public class AbrechnungsWorker
    {
        /// <summary>
        /// Prüft für eine übergebene Liste von Rezepten, ob sie abrechenbar sind
        /// </summary>
        /// <param name="rezepte"></param>
        public static void CheckAbrechenbarkeit(BindingList<RezeptView> rezepte)
        {
            using (Mini302Context db = new Mini302Context(false))
            {
                // SaveChanges werden im Validierungsprozess nicht mehr benötigt. Dadurch werden die
                // Änderungsverfolgungen deaktiviert und die Performance verbessert
                db.Configuration.AutoDetectChangesEnabled = false;

                // There is one Find and one validation per view. Results go only into the view
                // properties, and the context is disposed without saving.
                foreach (RezeptView rv in rezepte)
                {
                    Kopf rezept = db.Koepfe.Find(rv.KopfId);
                    DbEntityValidationResult vldResult = KopfValidator.RezeptWarnings(db, rezept,
                        GespeicherteEinstellungen.CheckVersichertenStatus,
                        ProductOptions.PznEingabe);

                    // This check applies only while NurGenehmigteAbrechnen is on. A blank or
                    // whitespace-only mark counts as missing and makes the recipe non-billable.
                    if (GespeicherteEinstellungen.NurGenehmigteAbrechnen && string.IsNullOrWhiteSpace(rezept.KostenZusageKennzeichen))
                        vldResult.ValidationErrors.Add(new DbValidationError
                            ("KostenZusageKennzeichen", "Genehmigungskennzeichen ist nicht gesetzt. Liegt eine Kostenübernahme vor?"));

                    // Validator warnings and the approval check share one error list, so either
                    // one blocks billing.
                    rv.KannAbgerechnetWerden = vldResult.IsValid;
                    if (!vldResult.IsValid)
                    {
                        // Each message gets its own line, so two errors give a two-line Fehler
                        // text.
                        StringBuilder errorResult = new StringBuilder();
                        foreach (DbValidationError vldError in vldResult.ValidationErrors)
                            errorResult.AppendLine(vldError.ErrorMessage);
                        rv.Fehler = errorResult.ToString();
                    }
                    else
                        rv.Fehler = "kann abgerechnet werden";
                }
            }
        }

        /// <summary>
        /// Erstellt Rechnungen in Abhängigkeit der Rezept-IKs
        /// </summary>
        /// <returns></returns>
        public static List<Kopf> CreateKassenRechnungen(List<RezeptView> rezepte)
        {
            // Alle Kostenträger-IKs heraus suchen
            List<int> ikNummern = rezepte.Select(r => r.IkKasse).Distinct().ToList();
            // There is one invoice per distinct cost-bearer IK. For example, recipes with IKs 5,
            // 7, 5 give two invoices, and the IK 5 invoice holds both IK 5 recipes.
            List<Kopf> kassenRechnungen = new List<Kopf>(ikNummern.Count);

            foreach (int ik in ikNummern)
            {
                // Liste mit den Rezepten aufbauen, die an den selben Kostenträgerzu versenden sind
                var rezeptIds = rezepte.Where(r => r.IkKasse == ik).Select(r => r.KopfId).ToList();
                kassenRechnungen.Add(CreateKassenRechnung(ik, rezeptIds));
            }

            return kassenRechnungen;
        }

        /// <summary>
        /// Erstellt zu einem Kostenträger-IK die Rechnung
        /// </summary>
        /// <param name="ikNummer">Die IK des Kostenträgers, an den gesendet wird</param>
        /// <param name="rezeptIds">Liste der Rezepte, die zu diesem Kostenträger gehören</param>
        public static Kopf CreateKassenRechnung(int ikNummer, List<int> rezeptIds)
        {
            // The invoice is built in memory and never added to the context below. Callers such as
            // RecreateKassenRechnung and SaveRechnung attach and save it.
            Kopf rechnung = new Kopf();
            KopfWorker.InitializeKassenRechnung(rechnung);
            rechnung.IkEmpfaenger = ikNummer;

            // Adressfelder befüllen
            Kostentraeger kt = KostentraegerWorker.LoadFromIk(ikNummer);
            // The Mandant is read from the invoice after InitializeKassenRechnung has run, so
            // moving this before the initialization changes what it receives.
            Mandant mand = MandantWorker.GetMandant(rechnung);
            KostentraegerWorker.CopyAdressFieldsFromKostentraegerToKopf(
                KostentraegerWorker.GetPapierRechnungsEmpfaengerAbrCode(mand.EigeneIk, ikNummer, mand.AbrechnungsCode, mand.BundesLand, kt.Kassenart), rechnung);

            using (Mini302Context db = new Mini302Context(false))
            {
                // Die aktiven Positionen der einzelnen Rezepte werden als Rechnungspositionen der Rechnung hinzugefügt.
                int posCntr = 1;
                // posCntr runs across all recipes, so numbering is continuous over the invoice.
                // For example, recipes with 2 and 3 active positions give numbers 1 to 5.
                foreach (var rezeptId in rezeptIds)
                {
                    Kopf rezept = db.Koepfe.Find(rezeptId);
                    foreach (Position rezeptPosition in rezept.AktiveRezeptPositionen)
                    {
                        // ToObject yields an untracked copy of the current values, so the recipe's
                        // own position stays unchanged.
                        Position rechnungsPosition = (Position)db.Entry(rezeptPosition).CurrentValues.ToObject();

                        // Rechnungspositionen dem Rechnungs-Objekt hinzufügen
                        rechnungsPosition.Kopf = rechnung;
                        // The copy still carried the recipe's KopfId, so both the reference and
                        // the key are switched to the invoice.
                        rechnungsPosition.KopfId = rechnung.KopfId;
                        rechnung.Positionen.Add(rechnungsPosition);
                        // Vorgaenger-Positionen der Rechnungspositionen setzen. Jede Verordnungsposition führt zur Erzeugung einer Rechnungsposition.
                        // Auf der Rechnung kann also die Vorgaengerposition gesetzt werden.
                        rechnungsPosition.VorgaengerPositionId = rezeptPosition.PositionId;
                        // Fortlaufende Positionsnummer
                        rechnungsPosition.PositionsNummer = posCntr++;
                        // Positionstext sammeln für die Ausgabe
                        rechnungsPosition.Text = string.Format("Verordnung Nr. {0}, Pos. {1}", rezept.ExtKopfNo, rezeptPosition.PositionsNummer);
                    }
                }
            }

            TordaLia.Logger.Info(string.Format("CreateKassenRechnung: Rechnung {0} an IK {1} erstellt.", rechnung.ExtKopfNo, ikNummer));

            return rechnung;
        }

        /// <summary>
        /// Erstellt zu einer bestehenden Rechnung eine neue Rechnung mit derselben Rechnungsnummer
        /// </summary>
        /// <param name="rechnungId">Die Id der ursprünglichen Rechnung</param>
        /// <returns>Die Id der neu angelegten Rechnung</returns>
        public static int RecreateKassenRechnung(int rechnungId)
        {
            using (Mini302Context db = new Mini302Context(false))
            {
                // Die ursprüngliche, alte Rechnung holen
                var alteRechnung = db.Koepfe.Find(rechnungId);
                if (alteRechnung is null)
                    throw new ArgumentNullException("rechnungId", string.Format("Die Rechnung zur rechnungId {0} wurde nicht gefunden.", rechnungId));

                // Rezept-Ids aus den Positionen der alten Rechnung holen
                var rezeptIds = new List<int>();
                // The new invoice is rebuilt from the recipes' current active positions, not
                // copied from the old invoice's positions.
                foreach (var rPos in alteRechnung.AktivePositionen)
                {
                    int rezId = KopfWorker.GetRezeptIdFromRechPosId(rPos.PositionId);
                    // Several invoice positions can come from one recipe. Each recipe id is kept
                    // once, in the order first seen.
                    if (!rezeptIds.Contains(rezId))
                        rezeptIds.Add(rezId);
                }

                // Eine Rechnung mit neuen Positionen anhand der Rezept-Ids generieren.
                var neueRechnung = CreateKassenRechnung(alteRechnung.IkEmpfaenger, rezeptIds);

                // Der neuen Rechnung die Rechnungsnummer der ursprünglichen Rechnung vergeben und das Datum setzen
                db.Koepfe.Add(neueRechnung);
                // Number and date are copied after creation and overwrite what initialization
                // assigned, so the replacement keeps the old invoice's number and date.
                neueRechnung.ExtKopfNo = alteRechnung.ExtKopfNo;
                neueRechnung.Datum = alteRechnung.Datum;

                // Die ALTE Rechnung löschen markieren
                alteRechnung.MarkDeleted = true;

                // Beide Rechnungen für das Speichern vorbereiten
                KopfWorker.PrepareForSave(db, alteRechnung);
                KopfWorker.PrepareForSave(db, neueRechnung);
                // A single SaveChanges stores the deletion mark and the new invoice together. If
                // it fails, neither change is written.
                db.SaveChanges();

                return neueRechnung.KopfId;
            }
        }

        /// <summary>
        /// Erstellt Rechnungen in Abhängigkeit der Privatpersonen
        /// </summary>
        /// <returns></returns>
        public static List<Kopf> CreatePrivatRechnungen(List<PrivatPositionView> positionen, bool zzAlsPosition)
        {
            // Alle Personen-Ids heraus suchen
            List<int> personenIds = positionen.Select(p => p.PersonId).Distinct().ToList();
            List<Kopf> rechnungen = new List<Kopf>(personenIds.Count);

            // CreatePrivatRechnung shows and closes its own wait form, so this happens once per
            // person.
            personenIds.ForEach((persId) =>
            {
                // Liste mit den Positionen aufbauen, die an dieselbe Person zu berechnen sind
                rechnungen.Add(CreatePrivatRechnung(persId, positionen.Where(x => x.PersonId == persId).ToList(), zzAlsPosition));
            });

            return rechnungen;
        }

        /// <summary>
        /// Erstellt zu einer Privatperson die Rechnung
        /// </summary>
        /// <param name="personId">Die PersonId, an die gesendet wird</param>
        /// <param name="positionen">Die Privatpositionen, die zu dieser PersonId gehören</param>
        /// <param name="zzAlsPosition">Gibt an, ob die Zuzahlung als Position aufgelistet wird, oder ob sie nur in die Textbausteine einfließt</param>
        public static Kopf CreatePrivatRechnung(int personId, List<PrivatPositionView> positionen, bool zzAlsPosition)
        {
            // XtraWaitForm öffnen
            SplashScreenManager.ShowForm(TordaLia.MainWindow, typeof(WaitRezeptCheck), false, false, false);
            // SplashScreenManager.Default refers to the form opened by ShowForm, so ShowForm must
            // run first.
            SplashScreenManager.Default.SetWaitFormDescription("Erstelle Rechnung...");
            Kopf rechnung = new Kopf();
            KopfWorker.InitializePrivatRechnung(rechnung);
            rechnung.Person = null; // kein neuer Kunde: Rechnungsempfänger ist die vorhandene Person
            rechnung.PersonId = personId;
            try
            {
                using (Mini302Context db = new Mini302Context(false))
                {
                    // Der Rechnungsempfänger ist die Person
                    var person = db.Personen.Find(personId);

                    // Adressfelder befüllen
                    KopfWorker.MapAdresseToKopf(person.RechnungsAdresse, rechnung);
                    // Automatischer Kunde (Auftrag, Rezept ohne Kundenstamm): Empfängerzeile wie im Kundenstamm aus dem Namen
                    if (string.IsNullOrWhiteSpace(rechnung.AdrAnschrift))
                        rechnung.AdrAnschrift = PersonWorker.GetAnschrift(person);

                    // Textbausteine aus den Einstellungen holen
                    rechnung.Textbaustein1 = GespeicherteEinstellungen.RechnungsTb1;
                    // The texts are copied at creation, so later changes to the settings do not
                    // alter this invoice.
                    rechnung.Textbaustein2 = GespeicherteEinstellungen.RechnungsTb2;
                    rechnung.Textbaustein3 = GespeicherteEinstellungen.RechnungsTb3;
                    rechnung.Textbaustein4 = GespeicherteEinstellungen.RechnungsTb4;

                    // Die einzelnen Positionen werden der Rechnung hinzugefügt.
                    int posCntr = 1;
                    foreach (var p in positionen)
                    {
                        var item = db.Positionen.Find(p.PositionId);

                        // Rechnungsposition als Kopie der Position erstellen
                        Position rechnungsPosition = (Position)db.Entry(item).CurrentValues.ToObject();

                        // For Hilfsmittel, quantity and amounts come from the view. Other types
                        // keep the copied stored values.
                        if (p.VorgangsTyp == (int)Position.VorgangsTypen.Hilfsmittel)
                        {
                            // Bei HM-Rechnungen werden Menge und Beträge aus der Privatposition übernommen.
                            rechnungsPosition.Menge = p.Menge;
                            rechnungsPosition.EinzelPreisBrutto = p.EinzelPreisBrutto; // Bruttobetrag pro Artikel
                            rechnungsPosition.EigenAnteil = 0.0m;
                            rechnungsPosition.KassenBetragBrutto = p.KassenBetragBrutto; // Bruttobetrag pro Artikel
                        }

                        // Rechnungsposition dem Rechnungs-Objekt hinzufügen
                        rechnungsPosition.Kopf = rechnung;
                        rechnungsPosition.KopfId = rechnung.KopfId;
                        // A Hilfsmittel line with unit price 0 is left out, but the position can
                        // still produce a Zuzahlung line below. For example, price 0 with
                        // Zuzahlung 5.00 yields only the Zuzahlung line.
                        if (!(p.VorgangsTyp == (int)Position.VorgangsTypen.Hilfsmittel && rechnungsPosition.EinzelPreisBrutto == 0.0m /* Bei HM-Rechnungen wird eventuell keine Position benötigt*/))
                        {
                            // posCntr counts only added lines, so skipped positions leave no gap.
                            // A Zuzahlung line takes the next number right after its item: item 1,
                            // its Zuzahlung 2, next item 3.
                            rechnung.Positionen.Add(rechnungsPosition);
                            // Vorgaenger-Positionen der Rechnungspositionen setzen. Jede Verordnungsposition führt zur Erzeugung einer Rechnungsposition.
                            // Auf der Rechnung kann also die Vorgaengerposition gesetzt werden.
                            rechnungsPosition.VorgaengerPositionId = p.PositionId;
                            // Positionsnummer
                            rechnungsPosition.PositionsNummer = posCntr++;
                        }

                        // Bei HM-Rechnungen wird eine Zuzahlungsposition erstellt, falls eine Zuzahlung vorliegt und die Zuzahlung als Position gewünscht ist.
                        if (p.VorgangsTyp == (int)Position.VorgangsTypen.Hilfsmittel && zzAlsPosition && p.ZuzahlungBetragBrutto > 0.0m)
                        {
                            // This is a second copy of the same stored position, so the Zuzahlung
                            // line starts from its values before the overrides below.
                            Position zzPos = (Position)db.Entry(item).CurrentValues.ToObject();

                            // Werte für die neue Position setzen
                            zzPos.Menge = 1m;
                            // The line is quantity 1 at the full Zuzahlung with no cost-bearer
                            // share. For example, a Zuzahlung of 10.00 gives 1 x 10.00.
                            zzPos.EinzelPreisBrutto = p.ZuzahlungBetragBrutto;
                            zzPos.EigenAnteil = 0.0m;
                            zzPos.KassenBetragBrutto = 0.0m;
                            // Die Produktbeschreibung anpassen, je nachdem ob eine PZN oder Hilfsmittelnummer vorliegt
                            string hmNumText = "Hilfsmittel Nr.";
                            if (PelnelixValidator.IstPznNummer(zzPos.Artikeldaten.HilfsmittelNummer)) hmNumText = "PZN";
                            zzPos.Artikeldaten.Bezeichnung = "ges. Zuzahlung zu " + hmNumText + " " + zzPos.Artikeldaten.HilfsmittelNummer;

                            zzPos.Text = "Zuzahlung zu " + p.VorgangsText + " " + p.VorgangNr;

                            // POSITION dem KOPF-Objekt hinzufügen
                            zzPos.Kopf = rechnung;
                            zzPos.KopfId = rechnung.KopfId;
                            // The Zuzahlung line points to the same predecessor as its item line.
                            zzPos.VorgaengerPositionId = p.PositionId;
                            zzPos.PositionsNummer = posCntr++;
                            rechnung.Positionen.Add(zzPos);
                        }
                    }
                }
                // The invoice is returned unsaved, because the context only supplied the source
                // values.
                return rechnung;
            }
            finally
            {
                // Warten Fenster schließen
                SplashScreenManager.CloseForm(false);
            }
        }

        /// <summary>
        /// Speichert eine neue Rechnung in der Datenbank
        /// </summary>
        /// <param name="neueRechnung">Die Rechnung, die gespeichert werden soll</param>
        public static void SaveRechnung(Kopf neueRechnung)
        {
            // XtraWaitForm öffnen
            SplashScreenManager.ShowForm(TordaLia.MainWindow, typeof(WaitRezeptCheck), false, false, false);
            SplashScreenManager.Default.SetWaitFormDescription("Erstelle Rechnung...");
            try
            {
                using (Mini302Context db = new Mini302Context(false))
                {
                    KopfWorker.PrepareForSave(db, neueRechnung);
                    db.Koepfe.Add(neueRechnung);

                    // Die Rezepte, zu denen die Rechnungspositionen gehören, sammeln
                    var rezeptIds = GetRezeptIdsFromRechPos(neueRechnung.Positionen);

                    // Rezepte holen und das Abrechnungsdatum setzen
                    foreach (int rezeptId in rezeptIds)
                    {
                        // Every recipe behind an invoice position gets the current time as billing
                        // date.
                        db.Koepfe.Find(rezeptId).Rezept.AbrechnungsDatum = DateTime.Now;
                    }

                    // One SaveChanges writes the invoice and all billing dates together, so a
                    // failure marks no recipe as billed.
                    db.SaveChanges();
                }
            }
            finally
            {
                // Warten Fenster schließen
                SplashScreenManager.CloseForm(false);
            }
        }

        /// <summary>
        /// Erstellt zu einer Liste von Rechnungspositionen die Ids der Rezepte aus den VorgaengerPositionen.
        /// </summary>
        private static List<int> GetRezeptIdsFromRechPos(IEnumerable<Position> rechnungsPositionen)
        {
            var rezeptIds = new List<int>();

            // Rechnungspositionen mit VorgängerId verweisen auf eine Rezeptposition
            var vorgaengerIds = rechnungsPositionen.Where(p => p.VorgaengerPositionId != null).Select(p => (int)p.VorgaengerPositionId).Distinct().ToList();
            // A separate context only reads the source positions' KopfIds. Positions without a
            // predecessor are ignored.
            using (Mini302Context db = new Mini302Context(false))
            {
                // Contains on the list becomes an IN query, and an empty list yields no ids.
                // Duplicates collapse at both steps, so two positions from one recipe give one id.
                rezeptIds.AddRange(db.Positionen.Where(p => vorgaengerIds.Contains(p.PositionId)).Select(p => p.KopfId).Distinct().ToList());
            }

            return rezeptIds;
        }
    }
}
