/*
 * Persisted customer with addresses and contacts. Setting Vorname or Nachname notifies through
 * RecordAudit.SetValue and then recomputes the stored Bezeichnung, so the list and search name
 * follows each name change. The active address and contact lists skip entries marked for deletion
 * or soft-deleted. The home and billing addresses fall back along a chain. GetPlatzhalterNamen
 * lists the mail-merge placeholders, and GetWertFromPlatzhalterName resolves them one at a time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using Pin.Mini302.Datenbank.Enums;

namespace Pin.Mini302.Datenbank.Daten
{
    /// <summary>
    /// Kunde / Versicherter mit Adressen und Kontakten
    /// </summary>
    public class Person : RecordAudit
    {
        private string _vorname;
        private string _nachname;
        private int _ikKasse;
        private bool _zuzahlungsBefreit;
        private string _geschlecht;
        private DateTime? _geburtsDatum;
        private string _kkMitgliedNr;
        private string _kkStatus;

        public int PersonId { get; set; }
        public int MandantId { get; set; }

        [MaxLength(250)]
        public string ExtPersonNo { get; set; }

        [MaxLength(250)]
        public string Vorname
        {
            get => _vorname;
            // SetBezeichnung runs even when SetValue skipped an unchanged value; it then
            // recomputes the same text from the current names.
            set { SetValue(ref _vorname, value); SetBezeichnung(); }
        }

        [MaxLength(250)]
        public string Nachname
        {
            get => _nachname;
            set { SetValue(ref _nachname, value); SetBezeichnung(); }
        }

        /// <summary>
        /// "Nachname, Vorname" - wird für Listen und Suche gespeichert
        /// </summary>
        [MaxLength(500)]
        public string Bezeichnung { get; set; }

        [MaxLength(1)]
        public string Geschlecht
        {
            get => _geschlecht;
            set => SetValue(ref _geschlecht, value);
        }

        public DateTime? GeburtsDatum
        {
            get => _geburtsDatum;
            set => SetValue(ref _geburtsDatum, value);
        }

        public int IkKasse
        {
            get => _ikKasse;
            set => SetValue(ref _ikKasse, value);
        }

        [MaxLength(250)]
        public string KkMitgliedNr
        {
            get => _kkMitgliedNr;
            set => SetValue(ref _kkMitgliedNr, value);
        }
        [MaxLength(250)]
        public string KkStatus
        {
            get => _kkStatus;
            set => SetValue(ref _kkStatus, value);
        }
        public DateTime? AblaufKvKarte { get; set; }

        public bool ZuzahlungsBefreit
        {
            get => _zuzahlungsBefreit;
            set => SetValue(ref _zuzahlungsBefreit, value);
        }
        /// <summary>
        /// These dates and ZuzahlungsBefreitInfo are plain properties and, unlike
        /// ZuzahlungsBefreit, raise no change notification.
        /// </summary>
        public DateTime? ZuzahlungsBefreitVon { get; set; }
        public DateTime? ZuzahlungsBefreitBis { get; set; }
        [MaxLength(4000)]
        public string ZuzahlungsBefreitInfo { get; set; }

        [MaxLength]
        public string MemoText { get; set; }

        /// <summary>
        /// Virtual navigation collections. The constructor starts them empty, so AktiveAdressen and
        /// AktiveKontakte work on a new person.
        /// </summary>
        public virtual BindingList<Adresse> Adressen { get; set; }
        public virtual BindingList<Kontakt> Kontakte { get; set; }

        /// <summary>
        /// Each call builds a new filtered list; NotMapped keeps Entity Framework from mapping it
        /// as a column.
        /// </summary>
        [NotMapped]
        public List<Adresse> AktiveAdressen => Adressen.Where(a => !a.MarkDeleted && a.DlDat == null).ToList();
        [NotMapped]
        public List<Kontakt> AktiveKontakte => Kontakte.Where(k => !k.MarkDeleted && k.DlDat == null).ToList();

        /// <summary>
        /// Prefers the first active address of type Haus, otherwise the first active address of any
        /// type, or null when there is none.
        /// </summary>
        public Adresse Hausadresse => AktiveAdressen.FirstOrDefault(a => a.AdressTyp == (int)AdressTyp.Haus) ?? AktiveAdressen.FirstOrDefault();

        /// <summary>Name, Geburtsdatum und Versichertennummer, z.B. zum Vergleich ähnlicher Kunden</summary>
        public string VersichertenInfo => $"{Bezeichnung}, geb. {GeburtsDatum:d}, Vers.-Nr. {KkMitgliedNr}";

        /// <summary>
        /// Falls back to Hausadresse: with only a Haus address, that address is returned; with no
        /// active address, null.
        /// </summary>
        public Adresse RechnungsAdresse => AktiveAdressen.FirstOrDefault(a => a.AdressTyp == (int)AdressTyp.Rechnung) ?? Hausadresse;

        public Person()
        {
            Adressen = new BindingList<Adresse>();
            Kontakte = new BindingList<Kontakt>();
        }

        /// <summary>
        /// Example: Vorname "X" and Nachname "Y" give "Y, X"; a blank Vorname gives just Nachname,
        /// which may itself be null.
        /// </summary>
        private void SetBezeichnung()
        {
            Bezeichnung = string.IsNullOrWhiteSpace(Vorname) ? Nachname : $"{Nachname}, {Vorname}";
        }

        /// <summary>
        /// Namen der Platzhalter, die in Serienbriefen durch die Daten der Person ersetzt werden
        /// </summary>
        public static string[] GetPlatzhalterNamen()
        {
            // Must stay in step with the case labels in GetWertFromPlatzhalterName; a name listed
            // here but not handled there resolves to an empty string.
            return new[] { "KundeNr", "Anrede", "Vorname", "Nachname", "Anschrift", "Strasse", "Plz", "Ort", "Land", "GeburtsDatum", "KkMitgliedNr" };
        }

        /// <summary>
        /// Reads Hausadresse once, so all address placeholders come from the same address. Unknown
        /// names return an empty string; known ones can return null when the data or the address is
        /// missing.
        /// </summary>
        public string GetWertFromPlatzhalterName(string platzhalter)
        {
            var adr = Hausadresse;
            switch (platzhalter)
            {
                case "KundeNr": return ExtPersonNo;
                // Only the first active contact's salutation is used.
                case "Anrede": return AktiveKontakte.FirstOrDefault()?.BriefAnrede;
                case "Vorname": return Vorname;
                case "Nachname": return Nachname;
                case "Anschrift": return adr?.Anschrift;
                case "Strasse": return adr?.Strasse;
                case "Plz": return adr?.Plz;
                case "Ort": return adr?.Ort;
                case "Land": return adr?.Land;
                // Short date pattern of the current culture; null when no birth date is set.
                case "GeburtsDatum": return GeburtsDatum?.ToString("d");
                case "KkMitgliedNr": return KkMitgliedNr;
                default: return string.Empty;
            }
        }

        public override string ToString()
        {
            // Example: ExtPersonNo "17" and Bezeichnung "Y, X" give "17 - Y, X"; without a number
            // only Bezeichnung is shown.
            return string.IsNullOrEmpty(ExtPersonNo) ? Bezeichnung : $"{ExtPersonNo} - {Bezeichnung}";
        }
    }
}
