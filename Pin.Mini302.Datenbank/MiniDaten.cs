/*
 * Static lookup lists and display texts for codes of the billing domain, kept in code rather than
 * in the database. The Kassenverband helpers work in pairs: KassenVerbandKurz turns an enum value
 * into its two-letter code, and KassenVerbandFromKtKurzzeichen maps such a code back.
 * GetKassenVerbandsKurzzeichen lists the same seven codes for iteration. The other methods turn
 * enum values into German labels, each with a fallback text for values they do not list.
 */
using System;
using System.Collections.Generic;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Enums;

namespace Pin.Mini302.Datenbank
{
    /// <summary>
    /// Holds only static members and keeps no state.
    /// </summary>
    public class MiniDaten
    {
        // Statische Objekte werden von EntityFramework nicht abgebildet

        /// <summary>
        /// Sortierte Liste der KostenträgerKurzzeichen (AO, BN, BK, EK, IK, LK, SE)
        /// Wird benutzt für Iteration durch die Kassenverbände.
        /// </summary>
        public static List<string> GetKassenVerbandsKurzzeichen()
        {
            // A new list on each call, so a caller may change it without affecting others.
            return new List<string>()
            {
                "AO", "BN", "BK", "EK", "IK", "LK", "SE"
            };
        }

        public static List<HimiKennzeichen> GetAlleHimiKennzeichen()
        {
            return new List<HimiKennzeichen>()
            {
                new HimiKennzeichen(0,"Neulieferung"),
                new HimiKennzeichen(1,"Reparatur"),
                new HimiKennzeichen(2,"Wiedereinsatz"),
                new HimiKennzeichen(3,"Miete"),
                new HimiKennzeichen(4,"Nachlieferung"),
                new HimiKennzeichen(5,"Zurichtung\u00a0(Anpassung)"),
                new HimiKennzeichen(6,"höherwertiges\u00a0Hilfsmittel\u00a0als\u00a0Verordnung"),
                new HimiKennzeichen(7,"unbesetzt"),
                new HimiKennzeichen(8,"Vergütungspauschale"),
                new HimiKennzeichen(9,"Folgevergütungspauschale"),
                new HimiKennzeichen(10,"Folgeversorgung"),
                new HimiKennzeichen(11,"Ersatzbeschaffung"),
                new HimiKennzeichen(12,"Zubehör"),
                new HimiKennzeichen(13,"Reparaturpauschale"),
                new HimiKennzeichen(14,"Wartung"),
                new HimiKennzeichen(15,"Wartungspauschale"),
                new HimiKennzeichen(16,"Auslieferung"),
                new HimiKennzeichen(17,"Aussonderung"),
                new HimiKennzeichen(18,"Rückholung"),
                new HimiKennzeichen(19,"Abbruch"),
                new HimiKennzeichen(20,"Erprobung")
            };
        }

        /// <summary>
        /// The method has the same name as the enum it takes, so the case labels must spell out
        /// Enums.HimiTyp; a plain HimiTyp here would refer to this method.
        /// </summary>
        public static string HimiTyp(HimiTyp typ)
        {

            switch (typ)
            {
                case Enums.HimiTyp.Hilfsmittel:
                    return "Hilfsmittel";
                case Enums.HimiTyp.HilfsmittelZumVerbrauch:
                    return "Hilfsmittel zum Verbrauch";
                case Enums.HimiTyp.Heilmittel:
                    return "Heilmittel";
                // Any other value, including one not defined in the enum, gets the placeholder
                // text.
                default:
                    return "(nicht angegeben)";
            }

        }

        /// <summary>
        /// Has the same name clash as HimiTyp, so its case labels are qualified too. Every value
        /// not listed returns keine Zuzahlung.
        /// </summary>
        public static string ZuzahlungsArt(ZuzahlungsArt art)
        {
            switch (art)
            {
                case Enums.ZuzahlungsArt.Prozentual:
                    return "Prozentuale Zuzahlung gemäß § 61 Satz 1 SGB V";
                case Enums.ZuzahlungsArt.Grenzbetrag:
                    return "Zuzahlungsgrenzbertrag";
                case Enums.ZuzahlungsArt.VerbrauchszeitraumProzentual:
                    return "Prozentuale Zuzahlung für den Verbrauchszeitraum";
                case Enums.ZuzahlungsArt.VerbrauchszeitraumGrenzbetrag:
                    return "Maximaler Zuzahlungsbetrag für den Verbrauchszeitraum";
                default:
                    return "keine Zuzahlung";
            }
        }

        /// <summary>
        /// Ausgeschriebener Name des Kassenverbands
        /// </summary>
        public static string KassenVerbandLang(KassenVerband kv)
        {
            switch (kv)
            {
                case KassenVerband.Aok:
                    return "AOK";
                    
                case KassenVerband.Bk :
                    return "Betriebskrankenkassen";

                case KassenVerband.Ek :
                    return "Ersatzkassen";
                case KassenVerband.Ik:
                    return "Innungskassen";
                    
                case KassenVerband.Bn:
                    return "Knappschaft";

                case KassenVerband.Lk :
                    return "Landwirtschaftliche Kassen";

                case KassenVerband.Se:
                    return "Seekasse";
                    
                // ubk. covers Unbekannt and any undefined value, the same text KassenVerbandKurz
                // returns.
                default:
                    return "ubk.";
            }
        }

        /// <summary>
        /// Returns the two-letter code that KassenVerbandFromKtKurzzeichen accepts, so the two
        /// methods round-trip.
        /// </summary>
        public static string KassenVerbandKurz(KassenVerband kv)
        {
            switch (kv)
            {
                // Aok needs its own case, since upper-casing the enum name would give the three
                // letters AOK.
                case Enums.KassenVerband.Aok:
                    return "AO";

                case Enums.KassenVerband.Bk:
                case Enums.KassenVerband.Ek:
                case Enums.KassenVerband.Ik:
                case Enums.KassenVerband.Bn:
                case Enums.KassenVerband.Lk:
                case Enums.KassenVerband.Se:
                    // The other codes are the enum names upper-cased, for example Bk gives BK.
                    return kv.ToString().ToUpper();
                default:
                    return "ubk.";
            }
        }

        public static KassenVerband KassenVerbandFromKtKurzzeichen(string ktKurz)
        {
            // Upper-casing makes the match case-insensitive, so "ek" yields Ek, while a null
            // argument throws here. Any other code, including "ubk." from the methods above,
            // returns Unbekannt.
            ktKurz = ktKurz.ToUpper();
            switch (ktKurz)
            {
                case "AO":
                    return KassenVerband.Aok;
                case "BK":
                    return KassenVerband.Bk;
                case "EK":
                    return KassenVerband.Ek;
                case "IK":
                    return KassenVerband.Ik;
                case "BN":
                    return KassenVerband.Bn;
                case "LK":
                    return KassenVerband.Lk;
                case "SE":
                    return KassenVerband.Se;
                default:
                    return KassenVerband.Unbekannt;
            }
        }

        /// <summary>
        /// Returns abbreviated labels; any type not checked here gets Sonstige.
        /// </summary>
        public static string GetAdresseTypText(AdressTyp typ)
        {
            if (typ == Enums.AdressTyp.Abteilung) return "Abteilung";
            if (typ == Enums.AdressTyp.Haus) return "Hausadr.";
            if (typ == Enums.AdressTyp.Liefer) return "Lieferadr.";
            if (typ == Enums.AdressTyp.Rechnung) return "Rechnungsadr.";
            return "Sonstige";
        }
    }
}
