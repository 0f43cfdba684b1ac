/*
 * Looks up cost-carrier (Kostentraeger) master records by IK number and fund type (Kassenart), and
 * from them works out where data files and paper invoices must be sent. The base lookup is
 * LoadFromIk. It prefers a record valid today, then any record, and finally a placeholder flagged
 * IstLeererKostentraeger, so callers always get an object back. GetMailEmpfaenger and
 * GetPapierRechnungsEmpfaenger first look for a mandant-specific manual override. If there is
 * none, they search link records (KostentraegerVerknuepfungen) through VerweisSuchen with widening
 * sets of Abrechnungscode and Bundesland values, and GetDatenAnnahmeStellenFromIk merges both
 * results into one labelled list. Further helpers fill prescription addresses, maintain the
 * Normalbetrieb table per mandant and upsert the Bremen billing office; most methods open their
 * own short-lived Mini302Context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pin.Pelnelix.Edifact.Dakota;
using Pin.Pelnelix.Edifact.Kostentraeger;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Views;
using Pin.Pelnelix.Edifact.Utilities;

namespace Pin.Mini302.Datenbank.Worker
{
    public class KostentraegerWorker
    {
        #region Konstanten
        /// <summary>
        /// The VKGKEY values are compared with KostentraegerVerknuepfung.ArtVerknuepfung. DatenMit
        /// yields the logical data receiver, DatenOhne the physical one and Papier the paper
        /// invoice receiver; DatenMit and DatenOhne together also define what counts as a data
        /// receiver in IstDatenAnnahmestelle and GetAngeschlosseneKostentraeger.
        /// </summary>
        private const int VKGKEY_Kostenträger = 1;
        private const int VKGKEY_DatenOhne = 2;
        private const int VKGKEY_DatenMit = 3;
        private const int VKGKEY_Papier = 9;

        /// <summary>
        /// The VKGART values are compared with KostentraegerVerknuepfung.ArtDatenlieferung.
        /// Data-link searches pass only VKGART_SLGASLLA, while the paper search passes PapierKv,
        /// PapierRechnung and GruppeRechVerordKv together in one set.
        /// </summary>
        private const int VKGART_SLGASLLA = 7;
        private const int VKGART_PapierRechnung = 21;
        private const int VKGART_PapierVerordnung = 26;
        private const int VKGART_ImageDigital = 6;
        private const int VKGART_Alle = 7;
        private const int VKGART_PapierKv = 27;
        private const int VKGART_GruppeRechVerordKv = 28;
        #endregion   



        #region Laden aus der Datenbank
        /// <summary>
        /// Runs up to three stages. First it looks for a record valid now, where a null GueltigBis
        /// counts as open-ended and otherwise GueltigAb &lt;= now &lt;= GueltigBis is required. If
        /// none is found, it takes any record for the IK, ignoring validity. If there is still
        /// none, it returns a placeholder whose Kassenart is "ubk.". An empty kassenart means any
        /// Kassenart matches. In both query stages the record with the latest GueltigBis wins.
        /// </summary>
        public static Kostentraeger LoadFromIk(Mini302Context con, int ikNummer, string kassenart = "")
        {
            Kostentraeger result;
            if (string.IsNullOrEmpty(kassenart))
            {
                result = con.Kostentraeger
                    .Where(k => k.IkNummer == ikNummer && (k.GueltigBis == null || (k.GueltigBis >= DateTime.Now && k.GueltigAb <= DateTime.Now)))
                    .OrderByDescending(k => k.GueltigBis)
                    .FirstOrDefault();
            }
            else
            {
                result = con.Kostentraeger
                    .Where(k => k.Kassenart == kassenart && k.IkNummer == ikNummer && (k.GueltigBis == null || (k.GueltigBis >= DateTime.Now && k.GueltigAb <= DateTime.Now)))
                    .OrderByDescending(k => k.GueltigBis)
                    .FirstOrDefault();
            }
            if (result == null)
            {
                if (string.IsNullOrEmpty(kassenart))
                {
                    result = con.Kostentraeger
                        .Where(k => k.IkNummer == ikNummer)
                        .OrderByDescending(k => k.GueltigBis)
                        .FirstOrDefault();
                }
                else
                {
                    result = con.Kostentraeger
                        .Where(k => k.Kassenart == kassenart && k.IkNummer == ikNummer)
                        .OrderByDescending(k => k.GueltigBis)
                        .FirstOrDefault();
                }
            }
            if (result == null)
            {
                return LeererKostentraeger(ikNummer, "ubk.");
            }
            return result;
        }

        /// <summary>
        /// Primary-key lookup with Find, so the result is null when no row has that id. Change
        /// detection is switched off because the context is only read and is disposed before the
        /// caller uses the entity.
        /// </summary>
        public static Kostentraeger LoadFromKostentraegerId(int id)
        {
            using (var con = new Mini302Context())
            {
                con.Configuration.AutoDetectChangesEnabled = false;
                return con.Kostentraeger.Find(id);
            }
        }

        /// <summary>
        /// Convenience overload that opens its own read-only context and matches any Kassenart. It
        /// never returns null, because of the placeholder fallback.
        /// </summary>
        public static Kostentraeger LoadFromIk(int ikNummer)
        {
            using (Mini302Context con = new Mini302Context())
            {
                con.Configuration.AutoDetectChangesEnabled = false;
                return LoadFromIk(con, ikNummer);
            }
        }

        /// <summary>
        /// Same as the overload above, but restricted to one Kassenart; an empty string again
        /// matches any Kassenart.
        /// </summary>
        public static Kostentraeger LoadFromIk(int ikNummer, string kassenart)
        {
            using (Mini302Context con = new Mini302Context())
            {
                con.Configuration.AutoDetectChangesEnabled = false;
                return LoadFromIk(con, ikNummer, kassenart);
            }
        }

        /// <summary>
        /// Bestimmt die logische und die physische Datenannahmestelle (Mailempfänger) zum Kostenträger.
        /// Manuell erfasste Annahmestellen-Überschreibungen haben Vorrang vor den Verweisen.
        /// </summary>
        public static void GetMailEmpfaenger(
            int ikMandant,
            int ikEmpfaenger,
            int leSchluessel,
            int bundesLand,
            bool checkDakota,
            string kassenArt,
            out Kostentraeger annahmePhysisch,
            out Kostentraeger annahmeLogisch)
        {
            // Stays 0 when no Kostentraeger row has exactly this IK and Kassenart. The link
            // searches below then start from VonIkNummer 0.
            int ikAnnahmestelle = 0;
            var dakotaAnnahmestellen = new List<DakotaAnnahmestelle>();
            // The dakota master list is only needed when checkDakota is set. Load failures are
            // swallowed and leave the list empty. In that case VerweisSuchen skips its dakota
            // filter, but the override checks below find no match for any override IK and throw.
            if (checkDakota)
            {
                try
                {
                    dakotaAnnahmestellen = Dakota.GetAnnahmestellen();
                }
                catch
                {
                }
            }
            using (var con = new Mini302Context())
            {
                // Takes the first row without a validity filter. Its IkKostentraeger is the
                // carrier IK whose links are searched below.
                var k = con.Kostentraeger.FirstOrDefault(x => x.IkNummer == ikEmpfaenger && x.Kassenart == kassenArt);
                if (k != null)
                {
                    ikAnnahmestelle = k.IkKostentraeger;
                }
            }
            //Für den Mandanten und den aktuellen Kostenträger sind Annahmestellenüberschreibungen zulässig. Erst mal 
            //schauen, ob es Überschreibungen für den Kostenträger gibt
            var annahmeErsatz = GetUeberschreibung(ikEmpfaenger, ikMandant);
            // An override with IkDaMit > 0 decides the logical receiver outright. LoadFromIk never
            // returns null, so the three link searches below are skipped even when the override IK
            // is unknown, in which case the placeholder is used.
            if (annahmeErsatz != null && annahmeErsatz.IkDaMit > 0)
            {
                annahmeLogisch = LoadFromIk(annahmeErsatz.IkDaMit, kassenArt);

                if (checkDakota)
                {
                    // With checkDakota set, an override target must appear in the dakota list.
                    // Otherwise the whole lookup aborts with a message telling the user where to
                    // change the override.
                    if (dakotaAnnahmestellen.All(a => a.IkNummer != annahmeErsatz.IkDaMit))
                    {
                        throw new PelnelixGeneralException(string.Format("Für die IK {0} ist eine manuell erfasste Datenannahmestelle mit der IK {1} eingegeben. ", ikEmpfaenger, annahmeErsatz.IkDaMit) +
                                                      "Für diese liegt jedoch kein dakota-Stammdatensatz vor. Deshalb kann diese Annahmestelle nicht verwendet werden. Löschen oder ändern Sie die Annahmestellen-Überschreibung unter Daten/Datenannahmestellen ändern.");
                    }
                }
            }
            else
            {
                annahmeLogisch = null;
            }
            // Worked example: leSchluessel 23 gives group 20. Each search below then accepts codes
            // 0, 20 and 23, and VerweisSuchen prefers the latest GueltigBis and, on ties, the
            // highest code.
            int gruppenSchluessel = GruppenSchluessel(leSchluessel);
            if (annahmeLogisch == null) //Einen Wert aus den Kvonda-Verweisen des Kostenträgers nehmen
            {
                //E/D mit diesen Kriterien suchen:
                //Verweistyp=3 (E/D)
                //VonIkNummer=IK des Kostenträgers
                //Kassenart=Kassenart
                //DatenlieferTyp=7 (digital)
                //LeSchl=Wert oder Gruppenschlüssel oder 0
                //Zielland=Wert des in der RZL eingetragenen Bundeslandes

                annahmeLogisch = VerweisSuchen(VKGKEY_DatenMit, ikAnnahmestelle, new int?[] { VKGART_SLGASLLA }, new int?[] { 0, gruppenSchluessel, leSchluessel }, new int?[] { bundesLand }, kassenArt, checkDakota, dakotaAnnahmestellen);
            }
            // The first search already tried the exact Bundesland, so this one only adds the
            // generic country values 0 and 99.
            if (annahmeLogisch == null) //Zusätzlich mit Zielland 0,99
            {
                annahmeLogisch = VerweisSuchen(VKGKEY_DatenMit, ikAnnahmestelle, new int?[] { VKGART_SLGASLLA }, new int?[] { 0, gruppenSchluessel, leSchluessel }, new int?[] { 0, 99 }, kassenArt, checkDakota, dakotaAnnahmestellen);
            }
            // Last resort for the logical receiver: code 99 combined with every country value
            // tried so far.
            if (annahmeLogisch == null) //Wenn nichts gefunden wurde, dann Leschlüssel 99 auswählen.
            {
                annahmeLogisch = VerweisSuchen(VKGKEY_DatenMit, ikAnnahmestelle, new int?[] { VKGART_SLGASLLA }, new int?[] { 99 }, new int?[] { 0, 99, bundesLand }, kassenArt, checkDakota, dakotaAnnahmestellen);
            }
            // The physical override is loaded without Kassenart, unlike the logical one, so a
            // record of any Kassenart can be chosen.
            if (annahmeErsatz != null && annahmeErsatz.IkDaOhne > 0)
            {
                annahmePhysisch = LoadFromIk(annahmeErsatz.IkDaOhne);
                if (checkDakota)
                {
                    if (dakotaAnnahmestellen.All(a => a.IkNummer != annahmeErsatz.IkDaOhne))
                    {
                        throw new PelnelixGeneralException(string.Format("Für die IK {0} ist eine manuell erfasste Datenannahmestelle mit der IK {1} eingegeben. ", ikEmpfaenger, annahmeErsatz.IkDaOhne) +
                                                      "Für diese liegt jedoch kein dakota-Stammdatensatz vor. Deshalb kann diese Annahmestelle nicht verwendet werden. Löschen oder ändern Sie die Annahmestellen-Überschreibung unter Daten/Datenannahmestellen ändern.");
                    }
                }
            }
            else
            {
                annahmePhysisch = null;
            }
            // Looks for a physical receiver linked from the carrier itself, trying the exact state
            // and the generic values in one query.
            if (annahmePhysisch == null)
            {
                annahmePhysisch = VerweisSuchen(VKGKEY_DatenOhne, ikAnnahmestelle, new int?[] { VKGART_SLGASLLA }, new int?[] { 0, gruppenSchluessel, leSchluessel }, new int?[] { bundesLand, 0, 99 }, kassenArt, checkDakota, dakotaAnnahmestellen);
            }
            // Then looks for a physical receiver linked from the logical receiver's IK, in case
            // the logical receiver forwards to another office.
            if (annahmePhysisch == null && annahmeLogisch != null)
            {
                annahmePhysisch = VerweisSuchen(VKGKEY_DatenOhne, annahmeLogisch.IkNummer, new int?[] { VKGART_SLGASLLA }, new int?[] { 0, gruppenSchluessel, leSchluessel }, new int?[] { bundesLand, 0, 99 }, kassenArt, checkDakota, dakotaAnnahmestellen);
            }
            // Falling back to the same object is what later makes ReferenceEquals true in
            // GetDatenAnnahmeStellenFromIk, so only one mail receiver is listed.
            if (annahmePhysisch == null)
            {
                annahmePhysisch = annahmeLogisch;
            }
            //Damit auch für ASst, die als AnnahmeStelle erfasst wurden, eine Physische+Logische gefunden wird
            if (annahmeLogisch == null)
            {
                // Placeholders keep both out values non-null, which lets callers read
                // IstLeererKostentraeger without null checks.
                annahmeLogisch = LeererKostentraeger(ikEmpfaenger, kassenArt);
            }
            if (annahmePhysisch == null)
            {
                annahmePhysisch = LeererKostentraeger(ikEmpfaenger, kassenArt);
            }
            // Two different objects with the same IK, for example two placeholders for
            // ikEmpfaenger, are merged into one instance so that callers treat them as a single
            // receiver.
            if (annahmePhysisch.IkNummer == annahmeLogisch.IkNummer)
            {
                annahmePhysisch = annahmeLogisch;
            }
        }

        public static Kostentraeger GetPapierRechnungsEmpfaenger(int ikMandant, int ikEmpfaenger, string kassenArt, int leSchluessel, int bundesLand)
        {
            // Maps the given IK to its carrier IK first, because overrides and paper links are
            // keyed by the carrier. If the lookup fails, the placeholder is used and its
            // IkKostentraeger is whatever the new object holds.
            Kostentraeger ktAnnahme = LoadFromIk(ikEmpfaenger);
            ikEmpfaenger = ktAnnahme.IkKostentraeger;
            if (string.IsNullOrEmpty(kassenArt))
            {
                kassenArt = ktAnnahme.Kassenart;
            }

            // A manual paper-invoice override with IkDaRechnung > 0 wins over all links and is
            // loaded without Kassenart.
            var annahmeErsatz = GetUeberschreibung(ikEmpfaenger, ikMandant);
            if (annahmeErsatz != null && annahmeErsatz.IkDaRechnung > 0)
            {
                return LoadFromIk(annahmeErsatz.IkDaRechnung);
            }
            else
            {
                Kostentraeger ktErsatz = null;
                // Three searches with widening code sets: first the exact code and its group (for
                // 23: 23 and 20), then 0, then 99. Each search accepts the state, 0 and 99. The
                // dakota check is off for paper links.
                ktErsatz = VerweisSuchen(
                    VKGKEY_Papier,
                    ikEmpfaenger,
                    new int?[] { VKGART_PapierKv, VKGART_PapierRechnung, VKGART_GruppeRechVerordKv },
                    new int?[] { leSchluessel, GruppenSchluessel(leSchluessel) },
                    new int?[] { bundesLand, 0, 99 },
                    kassenArt, false, null);
                if (ktErsatz == null)
                {
                    ktErsatz = VerweisSuchen(
                        VKGKEY_Papier,
                        ikEmpfaenger,
                        new int?[] { VKGART_PapierKv, VKGART_PapierRechnung, VKGART_GruppeRechVerordKv },
                        new int?[] { 0 },
                        new int?[] { bundesLand, 0, 99 },
                        kassenArt, false, null);
                }
                if (ktErsatz == null)
                {
                    ktErsatz = VerweisSuchen(
                        VKGKEY_Papier,
                        ikEmpfaenger,
                        new int?[] { VKGART_PapierKv, VKGART_PapierRechnung, VKGART_GruppeRechVerordKv },
                        new int?[] { 99 },
                        new int?[] { bundesLand, 0, 99 },
                        kassenArt, false, null);
                }
                // With no link found, the carrier record itself, possibly a placeholder, is the
                // paper receiver.
                return ktErsatz ?? ktAnnahme;
            }
        }

        public static Kostentraeger GetPapierRechnungsEmpfaengerAbrCode(int ikMandant, int ikEmpfaenger, string abrechnungsCode, int bundesLand, string kassenArt)
        {
            int leSchluessel;
            // Any code that does not parse as an integer, including empty or null, is treated as
            // 19 before the paper lookup.
            if (!Int32.TryParse(abrechnungsCode, out leSchluessel))
            {
                leSchluessel = 19; //19=Krankenhaus
            }
            return GetPapierRechnungsEmpfaenger(ikMandant, ikEmpfaenger, kassenArt, leSchluessel, bundesLand);
        }
        #endregion

        #region Manuell erfasste Papierrechnungs- oder Datenannahmestellen
        ///<summary>
        /// Liefert den in den Kostentraegerüberschreibungen erfassten Datensatz für den IK, wenn vorhanden.
        ///</summary>
        public static AnnahmestellenUeberschreibung GetUeberschreibung(int ikEmpfaenger, int ikMandant)
        {
            using (var con = new Mini302Context())
            {
                con.Configuration.AutoDetectChangesEnabled = false;
                // Keyed by carrier IK and mandant. If several rows match, the first one the
                // database returns is used; null means no override exists.
                return con.AnnahmestellenUeberschreibungen.FirstOrDefault(
                    a => a.IkKostentraeger == ikEmpfaenger & a.IkMandant == ikMandant);
            }
        }
        #endregion

        /// <summary>
        /// Liefert alle Kostenträger zu einem IK
        /// </summary>
        /// <param name="ikNummer">Ik Nummer</param>
        public static List<Kostentraeger> GetAlleAnnahmeStellenFromIk(int ikNummer, string kassenArt)
        {
            using (var con = new Mini302Context())
            {
                // Resolves the IK to its carrier record first, so the links searched below belong
                // to the carrier and not to a branch office IK.
                Kostentraeger ktFromIk = LoadFromIk(con, ikNummer, kassenArt);
                ikNummer = ktFromIk.IkKostentraeger;
                // Collects the distinct target IKs of every link type leaving the carrier,
                // restricted to the carrier's Kassenart.
                var annahmeStellenIks =
                    con.KostentraegerVerknuepfungen.AsNoTracking().Where(
                        v => v.VonIkNummer == ikNummer && v.Kassenart==ktFromIk.Kassenart).Select(v => v.ZuIkNummer).Distinct().ToList();
                
                var annahmeStellen = new List<Kostentraeger>(annahmeStellenIks.Count);
                annahmeStellenIks.ForEach(i =>
                {
                    // Each target is loaded through LoadFromIk, so unknown targets appear as
                    // placeholders rather than being dropped.
                    annahmeStellen.Add(LoadFromIk(i, ktFromIk.Kassenart));
                });
                // The carrier itself is appended unless a target already has its IK, so the list
                // is never empty.
                if (annahmeStellen.All(a => a.IkNummer != ktFromIk.IkNummer))
                {
                    annahmeStellen.Add(ktFromIk);
                }
                return annahmeStellen;

            }
        }

        /// <summary>
        /// Liefert alle Kostenträger für die Datenübermittlung bzw. E/D-Mail-Versand
        /// </summary>
        /// <param name="ikEmpfaenger">Die Original IK Nummer 'Sendet An'</param>
        public static List<Kostentraeger> GetDatenAnnahmeStellenFromIk(int ikMandant, int ikEmpfaenger, string abrechnungsCode, int bundesLand, bool checkDakota, string kassenArt)
        {
            int leSchluessel;
            // Same parse fallback as in GetPapierRechnungsEmpfaengerAbrCode: a non-numeric
            // abrechnungsCode becomes 19.
            if (!Int32.TryParse(abrechnungsCode, out leSchluessel))
            {
                leSchluessel = 19; //19=Krankenhaus
            }
            using (var con = new Mini302Context())
            {
                var ktAnnahme = LoadFromIk(con, ikEmpfaenger, kassenArt);
                // From here on, ikEmpfaenger is the carrier IK, and both receiver lookups below
                // use the carrier's own Kassenart.
                ikEmpfaenger = ktAnnahme.IkKostentraeger;
                var ktPapierring = GetPapierRechnungsEmpfaenger(ikMandant, ikEmpfaenger, ktAnnahme.Kassenart, leSchluessel, bundesLand);
                ktPapierring.Funktion = "Papierrechnung\nUrbelege";
                Kostentraeger ktvon;
                Kostentraeger ktEmp;
                // The out parameters come back physical first, then logical. So ktvon is the
                // physical receiver and ktEmp the logical receiver.
                GetMailEmpfaenger(ikMandant, ikEmpfaenger, leSchluessel, bundesLand, checkDakota, ktAnnahme.Kassenart, out ktvon, out ktEmp);
                // When neither data receiver was found, only the paper receiver is returned.
                if (ktvon.IstLeererKostentraeger && ktEmp.IstLeererKostentraeger)
                {
                    return new List<Daten.Kostentraeger>() { ktPapierring };
                }
                // The same instance means GetMailEmpfaenger found a single office that both
                // receives and processes the data.
                if (ReferenceEquals(ktvon, ktEmp))
                {
                    ktvon.Funktion = "Mailempfänger\n(Clearing/Verarbeitung)";
                    return new List<Kostentraeger>() { ktPapierring, ktvon };
                }
                else
                {
                    ktvon.Funktion = "Mailempfänger\n(Clearing/Weiterleitung)";
                    ktEmp.Funktion = "Mailempfänger\n(Verarbeitung)";
                    // The order is paper receiver, logical receiver, physical receiver, and each
                    // entry carries its role text in Funktion.
                    return new List<Kostentraeger>() { ktPapierring, ktEmp, ktvon };
                }
            }
        }


        #region Initialisieren der Adresse im Rezept
        /// <summary>
        /// Fills an address in this order of precedence: a manual entry is kept, then a reference
        /// IK, then a reference prescription, then a general override for the carrier IK, then a
        /// general override for the given IK, and finally the carrier record itself. Every branch
        /// sets Herkunft so the user can see which source was applied.
        /// </summary>
        public static void InitKvAdresse(int ikNummer, KvAdresse adresse)
        {
            if (adresse.ManuellErfasst)
            {
                adresse.Herkunft = "Manuell erfasst";
                //Werte bleiben so
                return;
            }
            // IK 0 stops here, leaving the address fields unchanged and only setting an error text
            // in Herkunft.
            if (ikNummer == 0)
            {
                adresse.Herkunft = "** Fehler: Kostenträger nicht vorhanden **";
                return;
            }
            using (var con = new Mini302Context())
            {
                con.Configuration.AutoDetectChangesEnabled = false;
                //Angabe mit Referenz-IK - Referenz-IK aus dem Kostentraeger holen (nicht allgemein überschreibbar)
                if (adresse.ReferenzIkNummer > 0)
                {
                    var refKt = LoadFromIk(con, (int)adresse.ReferenzIkNummer);
                    if (refKt != null)
                    {
                        CopyAdressFieldsFromKostentraegerToKv(refKt, adresse);
                        adresse.Herkunft = "Manuell ausgewählt aus Kostenträgern";
                        return;
                    }
                }
                //Angabe mit Referenz-Rezept - Adresse aus Rezept holen (nicht allgemein überschreibbar)
                if (adresse.ReferenzRezeptId > 0 && adresse.RezeptId != adresse.ReferenzRezeptId)
                {
                    var refKv = con.KvAdressen.FirstOrDefault(k => k.RezeptId == adresse.ReferenzRezeptId);
                    if (refKv != null)
                    {
                        CopyAdressFieldsFromKvAdresse(refKv, adresse);
                        adresse.Herkunft = string.Format("Manuell ausgewählt von Rezept {0}", refKv.Rezept.ExtKopfNo);
                        return;
                    }
                }

                //Angabe in der IK-Nummer - Adresse bestimmen
                var kt = LoadFromIk(con, ikNummer);

                //1. Allgemeine Überschreibung für die Kostenträger-IK
                if (kt != null && kt.IkKostentraeger > 0)
                {
                    // Overrides are KvAdresse rows with OverrideIkNummer set. When several exist
                    // for the same IK, the one with the newest ChDat wins.
                    var refAdr = con.KvAdressen.Where(k => k.OverrideIkNummer == kt.IkKostentraeger)
                                       .OrderByDescending(k => k.ChDat).FirstOrDefault();
                    if (refAdr != null)
                    {
                        CopyAdressFieldsFromKvAdresse(refAdr, adresse);
                        adresse.Herkunft = "Allgemeine Überschreibung für Kostenträger";
                        return;
                    }
                }

                //2. Allgemeine Überschreibung für die Geschäftsstellennummer
                var gst = con.KvAdressen.Where(k => k.OverrideIkNummer == ikNummer)
                    .OrderByDescending(k => k.ChDat).FirstOrDefault();
                if (gst != null)
                {
                    CopyAdressFieldsFromKvAdresse(gst, adresse);
                    adresse.Herkunft = "Allgemeine Überschreibung für Geschäftsstelle";
                    return;
                }

                //3. Den Kostentraeger selbst nehmen
                var autoKt = LoadFromIk(con, ikNummer);
                CopyAdressFieldsFromKostentraegerToKv(autoKt, adresse);
                adresse.Herkunft = "Automatisch ausgewählt aus Kostenträgern";

            }
        }

        /// <summary>
        /// Für verwaltungsbelege wird nur aus dem Kostentraeger eine Adresse aufgebaut.
        /// </summary>
        public static void CopyAdressFieldsFromKostentraegerToKopf(Kostentraeger kt, Kopf kopf)
        {
            // Goes through a temporary KvAdresse so that the same Postfach and Großkunde rules
            // apply to the header. IkEmpfaenger is not carried over to the Kopf.
            var tempAdresse = new KvAdresse();
            CopyAdressFieldsFromKostentraegerToKv(kt, tempAdresse);
            kopf.AdrAnschrift = tempAdresse.Adresse;
            kopf.AdrStrasse = tempAdresse.Strasse;
            kopf.AdrPlz = tempAdresse.Plz;
            kopf.AdrOrt = tempAdresse.Ort;
        }

        /// <summary>
        /// Picks one postal line. A Großkunden PLZ gives an empty street with that PLZ; otherwise a
        /// Postfach PLZ gives the Postfach with its PLZ; otherwise the house address is used.
        /// Example: PlzGrossKunde empty, PlzPostfach "12345" and Postfach "1234" yield Strasse
        /// "Postfach 1234" and Plz "12345".
        /// </summary>
        private static void CopyAdressFieldsFromKostentraegerToKv(PelnelixKostentraeger von, KvAdresse zu)
        {
            zu.Strasse = string.IsNullOrEmpty(von.PlzGrossKunde)
                ? (string.IsNullOrEmpty(von.PlzPostfach) ? von.StrasseHaus : von.Postfach)
                : "";
            zu.Plz = string.IsNullOrEmpty(von.PlzGrossKunde)
                ? (string.IsNullOrEmpty(von.PlzPostfach) ? von.PlzHaus : von.PlzPostfach)
                : von.PlzGrossKunde;
            if (zu.Plz == von.PlzPostfach && !string.IsNullOrEmpty(von.PlzPostfach) && string.IsNullOrEmpty(von.PlzGrossKunde) && !string.IsNullOrEmpty(zu.Strasse))
            {
                // A Postfach value that already starts with "P" or "p", such as "Postfach 1234" or
                // "PF 1234", is left as it is so that no prefix is doubled.
                if (!zu.Strasse.StartsWith("P", StringComparison.CurrentCultureIgnoreCase))
                {
                    zu.Strasse = "Postfach " + zu.Strasse;
                }
            }
            zu.Adresse = von.Adresse;
            zu.Ort = von.Ort;
            zu.IkEmpfaenger = von.IkNummer;
        }

        private static void CopyAdressFieldsFromKvAdresse(KvAdresse von, KvAdresse zu)
        {
            zu.Strasse = von.Strasse;
            zu.Adresse = von.Adresse;
            zu.Plz = von.Plz;
            zu.Ort = von.Ort;
            zu.IkEmpfaenger = von.IkEmpfaenger;
        }
        #endregion


        #region Hilfsmethoden

        /// <summary>
        /// Finds the first link matching type, source IK, Kassenart and any of the given delivery
        /// types, codes and countries, then loads the target's record with the same Kassenart. The
        /// order of values within each array sets no priority: the latest GueltigBis wins, and ties
        /// go to the highest AbrechnungsCode. It returns null when nothing matches, when the dakota
        /// filter removes every match, or when the target has no record with that Kassenart.
        /// </summary>
        private static Kostentraeger VerweisSuchen(int verweisTyp, int vonIk, int?[] datenLieferTypen, int?[] leSchluessel, int?[] laender, string kassenArt, bool checkDakota, IEnumerable<DakotaAnnahmestelle> dakotaAnnahmestellen)
        {
            var dlTypenList = datenLieferTypen.ToList();
            var leSchluesselList = leSchluessel.ToList();
            var laenderList = laender.ToList();
            // Paper searches pass null here, which is treated like an empty list and so disables
            // the dakota filter.
            var dakotaIks = dakotaAnnahmestellen == null 
                ? new List<int>() 
                : dakotaAnnahmestellen.Select(d => d.IkNummer).ToList(); 
            IOrderedQueryable<KostentraegerVerknuepfung> verweise;
            List<KostentraegerVerknuepfung> verweiseList;
            using (var con = new Mini302Context())
            {
                verweise = con.KostentraegerVerknuepfungen.Where(v =>
                    v.ArtVerknuepfung == verweisTyp
                    && v.VonIkNummer == vonIk
                    && v.Kassenart == kassenArt
                    && dlTypenList.Contains(v.ArtDatenlieferung)
                    && leSchluesselList.Contains(v.AbrechnungsCode)
                    && laenderList.Contains(v.Bundesland)).OrderByDescending(v => v.GueltigBis).ThenByDescending(v => v.AbrechnungsCode);
                verweiseList = verweise.ToList();
                if (verweiseList.Count > 0)
                {
                    if (checkDakota && dakotaIks.Count > 0)
                    {
                        // Re-runs the same ordered query with an extra filter on the target IK, so
                        // the order of the remaining links is preserved.
                        var dakotaVerweise = verweise.Where(v => dakotaIks.Contains(v.ZuIkNummer));
                        verweiseList = dakotaVerweise.ToList();
                        if (verweiseList.Count == 0)
                        {
                            // Returning null instead of falling back to the unfiltered links lets
                            // the caller go on to its next, wider search.
                            return null; //Ungültige Daten vorhanden. Der Verweis gibt zwar eine gültige IK, zu der gibt es aber keinen Stammdatensatz.
                        }
                    }
                    int ersteIk = verweiseList.First().ZuIkNummer;
                    return con.Kostentraeger.FirstOrDefault(x => x.IkNummer == ersteIk && x.Kassenart == kassenArt);
                }
            }
            return null;
        }

        /// <summary>
        /// Codes strictly between 10 and 50 are rounded down to the tens: 23 becomes 20, 19 becomes
        /// 10 and 40 stays 40. Codes 10, 50, 0 and 99 are returned unchanged.
        /// </summary>
        private static int GruppenSchluessel(int abrechCode)
        {
            if (abrechCode > 10 & abrechCode < 50)
            {
                return abrechCode - (abrechCode % 10);
            }
            else
            {
                return abrechCode;
            }
        }

        /// <summary>
        /// The placeholder sets only IK, texts, Kassenart and the IstLeererKostentraeger flag.
        /// Callers check that flag to tell a missing record from a real one.
        /// </summary>
        private static Kostentraeger LeererKostentraeger(int ikNummer, string kasssenart)
        {
            return new Kostentraeger()
            {
                IstLeererKostentraeger = true,
                IkNummer = ikNummer,
                Bezeichnung = string.Format("** Kostenträger mit IK {0}, Kassenart {1} nicht gefunden! **", ikNummer, kasssenart),
                Adresse = string.Format("** Kostenträger mit IK {0}, Kassenart {1} nicht gefunden! **", ikNummer, kasssenart),
                Kassenart = kasssenart
            };
        }

        #endregion
        #region Normalbetrieb


        /// <summary>
        /// Result of AddToNormalbetrieb. KtsToAdd is initialised in the constructor so callers can
        /// read Count even on failure.
        /// </summary>
        public class KtWorkerInfo
        {
            public KtWorkerInfo()
            {
                KtsToAdd = new List<Kostentraeger>();
            }

            public int AddedIk { get; set; }
            public bool Success { get; set; }
            public string Message { get; set; }
            public List<Kostentraeger> KtsToAdd { get; set; }
        }

        /// <summary>
        /// Releases carriers for Normalbetrieb for one mandant. A data receiver releases every
        /// carrier connected to it; any other IK releases its own carrier record found through
        /// IkKostentraeger. On a lookup failure it returns Success false without writing anything;
        /// otherwise it saves once and reports Success true, even if no new row was needed.
        /// </summary>
        public static KtWorkerInfo AddToNormalbetrieb(int ikNummer, int ikMandant)
        {
            var result = new KtWorkerInfo() { AddedIk = ikNummer };
            using (var con = new Mini302Context())
            {
                // Takes the first record with this IK of any Kassenart and without a validity
                // filter. Its Kassenart then limits the data-receiver check.
                var ktAdded = con.Kostentraeger.AsNoTracking().FirstOrDefault(k => k.IkNummer == ikNummer);
                if (ktAdded == null)
                {
                    result.Success = false;
                    result.Message = string.Format("Die IK-Nummer {0} bzw. der zugehörige Kostenträger wurde in der Kostenträgerdatei nicht gefunden.", ikNummer);
                    return result;
                }
                if (IstDatenAnnahmestelle(ikNummer, ktAdded.Kassenart))
                {
                    result.KtsToAdd = GetAngeschlosseneKostentraeger(ikNummer);
                    result.Message = string.Format("Die an die Datenannahmestelle {0} angeschlossenen Kostenträger wurden für den Normalbetrieb freigeschaltet ({1} Stück).", ktAdded, result.KtsToAdd.Count);
                }
                else
                {
                    var annahme = con.Kostentraeger.AsNoTracking().FirstOrDefault(k => k.IkNummer == ktAdded.IkKostentraeger);
                    if (annahme == null)
                    {
                        result.Success = false;
                        result.Message = string.Format("Der zur IK-Nummer {0} gehörende Kostenträger wurde in der Kostenträgerdatei nicht gefunden.", ikNummer);
                        return result;
                    }
                    result.KtsToAdd.Add(annahme);
                    if (annahme.IkNummer == ikNummer)
                    {
                        result.Message = string.Format("Der Kostenträger {0} wurde für den Normalbetrieb freigeschaltet.", annahme);
                    }
                    else
                    {
                        result.Message = string.Format("Der zur IK-Nummer {0} gehörende Kostenträger {1} wurde für den Normalbetrieb freigeschaltet.", ikNummer, annahme);
                    }
                }
                foreach (var ktToAdd in result.KtsToAdd)
                {
                    // The database query does not see rows added earlier in this loop, so Local is
                    // checked as well. This matters because KtsToAdd can hold several records with
                    // the same IK, for example one per Kassenart.
                    if (!con.KostentraegerNormalbetriebe.Any(n => n.IkNummer == ktToAdd.IkNummer && n.IkMandant == ikMandant)
                        && !con.KostentraegerNormalbetriebe.Local.Any(n => n.IkNummer == ktToAdd.IkNummer && n.IkMandant == ikMandant))
                    {
                        con.KostentraegerNormalbetriebe.Add(new KostentraegerNormalbetrieb() { IkNummer = ktToAdd.IkNummer, IkMandant = ikMandant, Seit = DateTime.Now });
                    }
                }
                con.SaveChanges();
                result.Success = true;
                return result;
            }
        }

        public static List<Kostentraeger> GetAngeschlosseneKostentraeger(int ikDaNummer)
        {
            using (var con = new Mini302Context())
            {
                var ergebnis = new List<Kostentraeger>();
                // Step 1: every source IK with a DatenMit or DatenOhne link to this receiver,
                // across all Kassenarten.
                var iks = con.KostentraegerVerknuepfungen.AsNoTracking().Where(v => v.ZuIkNummer == ikDaNummer && (v.ArtVerknuepfung == VKGKEY_DatenMit || v.ArtVerknuepfung == VKGKEY_DatenOhne)).Select(v => v.VonIkNummer).Distinct().ToList();
                // Step 2: maps those IKs, which may be branch offices, to their carrier IKs.
                var ikKts = con.Kostentraeger.AsNoTracking().Where(k => iks.Contains(k.IkNummer)).Select(k => k.IkKostentraeger).Distinct().ToList();
                // Step 3: loads every record of those carriers, including all Kassenarten and
                // validity periods, so one IK can appear more than once.
                ergebnis.AddRange(con.Kostentraeger.AsNoTracking().Where(t => ikKts.Contains(t.IkNummer)).ToList());
                return ergebnis;
            }
        }
        ///<summary>
        /// Prüft ob das IK in der Spalte IKAnnahmestelle des Kostenträgerstammsatzes enthalten ist.
        /// Dann ist der Kostenträger eine Datenannahmestelle
        /// 20.10.15: Wenn die Kassenart noch nicht initialisiert ist (z.B. bei OP), dann diese nicht betrachten!
        ///</summary>
        public static bool IstDatenAnnahmestelle(int iknummer, string kassenArt = "")
        {
            // Checks the link table for any DatenMit or DatenOhne link whose target is this IK.
            using (var con = new Mini302Context())
            {
                if (string.IsNullOrEmpty(kassenArt))
                {
                    return con.KostentraegerVerknuepfungen.Any(v => v.ZuIkNummer == iknummer && (v.ArtVerknuepfung == VKGKEY_DatenMit || v.ArtVerknuepfung == VKGKEY_DatenOhne));
                }
                else
                {
                    return con.KostentraegerVerknuepfungen.Any(v => v.Kassenart == kassenArt && v.ZuIkNummer == iknummer && (v.ArtVerknuepfung == VKGKEY_DatenMit || v.ArtVerknuepfung == VKGKEY_DatenOhne));
                }
            }
        }


        public static void RemoveFromNormalbetrieb(KostentraegerNormalBetriebView knb)
        {
            using (var con = new Mini302Context())
            {
                // Looks the row up by its id; if it is already gone, nothing is saved.
                var deleteEntity = con.KostentraegerNormalbetriebe.Find(knb.NormalBetriebId);
                if (deleteEntity != null)
                {
                    con.KostentraegerNormalbetriebe.Remove(deleteEntity);
                    con.SaveChanges();
                }
            }
        }

        #endregion


        /// <summary>
        /// Upserts the Bremen billing office as a Kostentraeger keyed only by IK. The first
        /// existing row of any Kassenart is overwritten; otherwise a new row is added.
        /// </summary>
        public static void CheckOrAddAsBremen()
        {
            using (var con = new Mini302Context())
            {
                var asBremen = AbrechnungsStelle.GetAsBremen();
                var k = con.Kostentraeger.FirstOrDefault(k1 => k1.IkNummer == asBremen.IkNummer);
                if (k == null)
                {
                    k = new Kostentraeger();
                    con.Kostentraeger.Add(k);
                }
                k.IkNummer = asBremen.IkNummer;
                // Setting IkKostentraeger to its own IK makes the office its own carrier, so
                // lookups that resolve IkKostentraeger stay on this record.
                k.IkKostentraeger = asBremen.IkNummer;
                k.Bezeichnung = asBremen.Name;
                k.Adresse = asBremen.AnschriftZeile1 + Environment.NewLine + asBremen.AnschriftZeile2;
                k.StrasseHaus = asBremen.Strasse;
                k.PlzHaus = asBremen.Plz;
                k.Ort = asBremen.Ort;
                con.SaveChanges();
            }
        }
    }
}
