/*
 * Helpers for customer (Person) records: setting up a new customer with a house address and a
 * contact, and building one from the OCR result of a scanned prescription. They also prepare a
 * customer for saving with a number from ExtNoWorker, keep the recipient line of addresses in step
 * with the name, form letter salutations, find possible duplicates and blank personal data on
 * deletion. ParseKundeFromOcrResult fills kunde.Hausadresse after InitializeKunde has added a
 * house address. PrepareForSave fills empty recipient lines through RefreshAnschrift and
 * GetAnschrift.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Einstellungen;
using Pin.Mini302.Datenbank.Enums;
using SellaRen;

namespace Pin.Mini302.Datenbank.Worker
{
    public static class PersonWorker
    {
        /// <summary>
        /// Nummernkreis der Kundennummern (Tabelle "PERSON", Typ 1) beginnt hier
        /// </summary>
        public static int GetStartExtNo()
        {
            // PrepareForSave passes this value to ExtNoWorker.NewExtNo as the start of the number
            // range.
            return 10000;
        }

        /// <summary>
        /// Initialisiert einen neuen Kunden mit Hausadresse und Kontakt
        /// </summary>
        public static void InitializeKunde(Person kunde)
        {
            // MandantId is always overwritten with the current mandant.
            kunde.MandantId = GlobaleEinstellungen.CurrentMandantId;
            // An address or contact is only added when no active one exists, so a second call adds
            // nothing.
            if (kunde.AktiveAdressen.Count == 0)
                kunde.Adressen.Add(new Adresse { Person = kunde, AdressTyp = (int)AdressTyp.Haus });
            if (kunde.AktiveKontakte.Count == 0)
                kunde.Kontakte.Add(new Kontakt { Person = kunde });
        }

        /// <summary>
        /// Legt einen Kunden aus dem Scan-Ergebnis eines Rezepts an (Name und Anschrift aus dem Adressfeld, Geburtsdatum)
        /// </summary>
        public static Person ParseKundeFromOcrResult(OcrResult result)
        {
            var kunde = new Person();
            InitializeKunde(kunde);
            // DateTime.TryParse uses the current culture. A null or unparsable date leaves
            // GeburtsDatum unset.
            if (DateTime.TryParse(result.GeburtsDatum, out DateTime geburtsDatum))
                kunde.GeburtsDatum = geburtsDatum;

            // The address text is split into trimmed lines, and empty lines are dropped. For
            // example, a CRLF yields an empty piece between CR and LF, which is removed.
            var zeilen = (result.Adresse ?? "").Split('\r', '\n').Select(z => z.Trim()).Where(z => z.Length > 0).ToList();
            var adr = kunde.Hausadresse;
            // The last line is read as postcode and city when it starts with five digits,
            // optionally preceded by "D" or "D-" with spaces. For example, "D-12345 Musterstadt"
            // gives Plz 12345 and Ort Musterstadt.
            var plzOrt = zeilen.Count > 0 ? Regex.Match(zeilen[zeilen.Count - 1], @"^(?:D\s*-?\s*)?(\d{5})\s+(.+)$") : Match.Empty;
            if (plzOrt.Success)
            {
                adr.Plz = plzOrt.Groups[1].Value;
                adr.Ort = plzOrt.Groups[2].Value;
                zeilen.RemoveAt(zeilen.Count - 1);
                // A street is only taken when at least two lines remain, so the first line stays
                // free for the name. For example, name, street and "12345 Ort" give the street
                // from the second line.
                if (zeilen.Count > 1)
                {
                    adr.Strasse = zeilen[zeilen.Count - 1];
                    zeilen.RemoveAt(zeilen.Count - 1);
                }
            }
            // A comma in the first line is read as "Nachname, Vorname". Otherwise the first line
            // becomes the last name and the second, if there is one, the first name.
            if (zeilen.Count > 0 && zeilen[0].Contains(","))
            {
                kunde.Nachname = zeilen[0].Substring(0, zeilen[0].IndexOf(',')).Trim();
                kunde.Vorname = zeilen[0].Substring(zeilen[0].IndexOf(',') + 1).Trim();
            }
            else
            {
                kunde.Nachname = zeilen.ElementAtOrDefault(0);
                kunde.Vorname = zeilen.ElementAtOrDefault(1);
            }
            adr.Anschrift = GetAnschrift(kunde);
            return kunde;
        }

        /// <summary>
        /// Bereitet den Kunden auf das Speichern vor: vergibt die Kundennummer, je Mandant oder für alle Mandanten gemeinsam.
        /// </summary>
        public static void PrepareForSave(Mini302Context con, Person kunde, bool mandantAbhaengig)
        {
            // A customer already bound to a mandant keeps it.
            if (kunde.MandantId == 0)
                kunde.MandantId = GlobaleEinstellungen.CurrentMandantId;
            // A number is only drawn for customers without one that are not marked deleted. With
            // mandantAbhaengig false, the number range of mandant 0 is used.
            if (string.IsNullOrWhiteSpace(kunde.ExtPersonNo) && !kunde.MarkDeleted)
                kunde.ExtPersonNo = ExtNoWorker.NewExtNo(mandantAbhaengig ? kunde.MandantId : 0, con, "PERSON", 1, "", GetStartExtNo());
            // Only empty recipient lines are filled here; existing ones stay as they are.
            foreach (var adr in kunde.AktiveAdressen)
                RefreshAnschrift(adr, false);
        }

        /// <summary>
        /// Setzt die Empfängerzeile der Adresse aus dem Namen der Person, wenn sie leer ist oder überschrieben werden soll.
        /// </summary>
        public static void RefreshAnschrift(Adresse adresse, bool ueberschreiben)
        {
            // An address without a person is left untouched.
            if (adresse?.Person == null)
                return;
            if (ueberschreiben || string.IsNullOrWhiteSpace(adresse.Anschrift))
                adresse.Anschrift = GetAnschrift(adresse.Person);
        }

        public static string GetAnschrift(Person person)
        {
            // Trim removes the leading space when the first name is empty, so a last name of
            // "Muster" alone gives "Muster".
            return $"{person.Vorname} {person.Nachname}".Trim();
        }

        public static string GetBriefAnrede(Person person)
        {
            // ToUpper makes the gender code case-insensitive. A null code or any code other than W
            // or M gives the neutral salutation.
            switch ((person.Geschlecht ?? "").ToUpper())
            {
                case "W":
                    return $"Sehr geehrte Frau {person.Nachname},";
                case "M":
                    return $"Sehr geehrter Herr {person.Nachname},";
                default:
                    return "Sehr geehrte Damen und Herren,";
            }
        }

        /// <summary>
        /// Sucht bereits gespeicherte Kunden mit gleichem Namen und Geburtsdatum (mögliche Dubletten)
        /// </summary>
        public static List<Person> GetSimilarPersons(Person person)
        {
            // The method opens its own context, and AsNoTracking keeps the results untracked, so
            // they are not attached to the caller's context.
            using (var con = new Mini302Context(false))
            {
                // A match needs the same mandant, last name, first name and birth date. Persons
                // with DlDat set and the person itself are excluded.
                return con.Personen.AsNoTracking()
                    .Where(p => p.DlDat == null && p.PersonId != person.PersonId && p.MandantId == person.MandantId &&
                                p.Nachname == person.Nachname && p.Vorname == person.Vorname && p.GeburtsDatum == person.GeburtsDatum)
                    .ToList();
            }
        }

        /// <summary>
        /// Entfernt beim Löschen die personenbezogenen Daten; der Datensatz selbst bleibt (mit DlDat) erhalten.
        /// </summary>
        public static void RemovePersonalData(Person person)
        {
            // The fields are only cleared in memory, and nothing is saved here.
            person.Vorname = string.Empty;
            person.Nachname = "(gelöscht)";
            person.GeburtsDatum = null;
            person.KkMitgliedNr = string.Empty;
            person.AblaufKvKarte = null;
            person.MemoText = null;
            // All addresses and contacts are cleared, including inactive ones, since Adressen and
            // Kontakte are used rather than the active lists.
            foreach (var adr in person.Adressen)
            {
                adr.Anschrift = adr.Strasse = adr.Plz = adr.Ort = adr.Land = string.Empty;
            }
            foreach (var kontakt in person.Kontakte)
            {
                kontakt.BriefAnrede = kontakt.Email = string.Empty;
            }
        }
    }
}
