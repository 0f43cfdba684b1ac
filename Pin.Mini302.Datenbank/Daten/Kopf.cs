/*
 * Process header with person, recipient address, cost approval, discount and text blocks, holding
 * its Positionen in a BindingList. Selected fields notify through RecordAudit.SetValue so bound
 * forms refresh. Derived views skip deleted positions and build the invoice or delivery-slip
 * address either from manual text or from the address fields. Files to import are queued in memory
 * with AddImportFile and read back by path. The newest transfer file is queried through a passed
 * Mini302Context. Invoice lookups and the type text come from KopfWorker.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using Pin.Mini302.Datenbank.Worker;

namespace Pin.Mini302.Datenbank.Daten
{
    /// <summary>
    /// Vorgangskopf: Rezept, Auftrag, Rechnung, eKV ... (Typ = Enums.KopfTyp, SubTyp = Enums.KopfSubTyp)
    /// </summary>
    public class Kopf : RecordAudit
    {
        /// <summary>
        /// Pairs of file path and description in insertion order. Duplicates are kept, and
        /// GetImportFileDescription returns the first match.
        /// </summary>
        private readonly List<KeyValuePair<string, string>> _importFiles = new List<KeyValuePair<string, string>>();
        private DateTime? _datum;
        private int? _personId;
        private string _diagnose;
        private string _adrAnschrift;
        private string _adrStrasse;
        private string _adrPlz;
        private string _adrOrt;
        private string _adrLand;
        private bool _useManuelleRechnungsAdresse;
        private bool _useManuelleBegleitscheinAdresse;
        private string _icd10;

        public int KopfId { get; set; }
        public int MandantId { get; set; }
        /// <summary>
        /// Typ and SubTyp are plain ints; ToString passes Typ to KopfWorker.GetKopfTypText for its
        /// display text.
        /// </summary>
        public int Typ { get; set; }
        public int SubTyp { get; set; }

        [MaxLength(250)]
        public string ExtKopfNo { get; set; }

        public DateTime? Datum
        {
            get => _datum;
            set => SetValue(ref _datum, value);
        }

        /// <summary>
        /// Nullable, so a header can exist without a person; changing it notifies, while the Person
        /// navigation below is a separate plain property.
        /// </summary>
        public int? PersonId
        {
            get => _personId;
            set => SetValue(ref _personId, value);
        }
        public virtual Person Person { get; set; }

        /// <summary>
        /// Created by the constructor, so Position.ZuzahlungBerechnen can read
        /// Rezept.ZuzahlungsBefreit on a new header.
        /// </summary>
        public RezeptDaten Rezept { get; set; }

        /// <summary>
        /// Virtual for Entity Framework lazy loading. The constructor sets an empty list, so
        /// positions can be added before the first save.
        /// </summary>
        public virtual BindingList<Position> Positionen { get; set; }

        /// <summary>
        /// IK des Rechnungsempfängers (Kassenrechnung)
        /// </summary>
        public int IkEmpfaenger { get; set; }

        [MaxLength(250)]
        public string KostenZusageArt { get; set; }
        public DateTime? KostenZusageDatum { get; set; }
        [MaxLength(250)]
        public string KostenZusageKennzeichen { get; set; }

        [MaxLength(50)]
        public string Icd10
        {
            get => _icd10;
            set => SetValue(ref _icd10, value);
        }

        [MaxLength(4000)]
        public string Diagnose
        {
            get => _diagnose;
            set => SetValue(ref _diagnose, value);
        }

        [MaxLength(250)]
        public string AdrAnschrift
        {
            get => _adrAnschrift;
            set => SetValue(ref _adrAnschrift, value);
        }

        [MaxLength(250)]
        public string AdrStrasse
        {
            get => _adrStrasse;
            set => SetValue(ref _adrStrasse, value);
        }

        [MaxLength(250)]
        public string AdrPlz
        {
            get => _adrPlz;
            set => SetValue(ref _adrPlz, value);
        }

        [MaxLength(250)]
        public string AdrOrt
        {
            get => _adrOrt;
            set => SetValue(ref _adrOrt, value);
        }

        [MaxLength(250)]
        public string AdrLand
        {
            get => _adrLand;
            set => SetValue(ref _adrLand, value);
        }

        /// <summary>
        /// Used instead of the address fields only while UseManuelleRechnungsAdresse is true (see
        /// AdrPostAnschrift). Setting this text raises no notification, unlike the flag.
        /// </summary>
        [MaxLength(500)]
        public string RechnungsAdresseManuell { get; set; }
        [MaxLength(500)]
        public string BegleitscheinAdresseManuell { get; set; }

        public bool UseManuelleRechnungsAdresse
        {
            get => _useManuelleRechnungsAdresse;
            set => SetValue(ref _useManuelleRechnungsAdresse, value);
        }

        public bool UseManuelleBegleitscheinAdresse
        {
            get => _useManuelleBegleitscheinAdresse;
            set => SetValue(ref _useManuelleBegleitscheinAdresse, value);
        }

        public decimal? SkontoProzent { get; set; }
        public int? SkontoTage { get; set; }

        [MaxLength(4000)]
        public string Textbaustein1 { get; set; }
        [MaxLength(4000)]
        public string Textbaustein2 { get; set; }
        [MaxLength(4000)]
        public string Textbaustein3 { get; set; }
        [MaxLength(4000)]
        public string Textbaustein4 { get; set; }

        // Nur im Speicher: Zustand beim Anlegen/Kopieren/Importieren
        [NotMapped]
        public bool Initialized { get; set; }
        [NotMapped]
        public bool IsCopy { get; set; }
        [NotMapped]
        public string CopiedFromExtKopfNo { get; set; }
        [NotMapped]
        public string EkvImportEgekoNo { get; set; }
        [NotMapped]
        public string EkvImportMeldungen { get; set; }

        /// <summary>
        /// True once EkvImportEgekoNo is non-empty; a whitespace-only value still counts as an
        /// import.
        /// </summary>
        public bool IsEkvImport => !string.IsNullOrEmpty(EkvImportEgekoNo);

        /// <summary>
        /// Drops positions marked for deletion in memory and those already soft-deleted via DlDat.
        /// Each call returns a new list, so adding or removing entries does not touch Positionen.
        /// </summary>
        public List<Position> AktivePositionen => Positionen.Where(p => !p.MarkDeleted && p.DlDat == null).ToList();

        /// <summary>
        /// Aktive Rezeptpositionen mit einer Menge
        /// </summary>
        public List<Position> AktiveRezeptPositionen => AktivePositionen.Where(p => p.Menge > 0).ToList();

        /// <summary>
        /// Anschrift des Rechnungsempfängers: manuell erfasst oder aus den Adressfeldern
        /// </summary>
        public string AdrPostAnschrift => UseManuelleRechnungsAdresse ? RechnungsAdresseManuell : AdressZeilen();

        /// <summary>
        /// Same rule as AdrPostAnschrift, switched by UseManuelleBegleitscheinAdresse; the manual
        /// text may be null even when the switch is on.
        /// </summary>
        public string BegleitscheinAnschrift => UseManuelleBegleitscheinAdresse ? BegleitscheinAdresseManuell : AdressZeilen();

        /// <summary>
        /// Keeps Positionen and Rezept non-null for new headers, which AktivePositionen and
        /// Position.ZuzahlungBerechnen rely on.
        /// </summary>
        public Kopf()
        {
            Positionen = new BindingList<Position>();
            Rezept = new RezeptDaten();
        }

        /// <summary>
        /// Joins the non-blank address parts with line breaks, with postcode and town on one line.
        /// Example: Anschrift "A", Strasse empty, Plz "12345", Ort null gives "A", newline,
        /// "12345". If Plz and Ort are both empty, the trimmed middle line is dropped.
        /// </summary>
        private string AdressZeilen()
        {
            var zeilen = new[] { AdrAnschrift, AdrStrasse, $"{AdrPlz} {AdrOrt}".Trim(), AdrLand };
            return string.Join(Environment.NewLine, zeilen.Where(z => !string.IsNullOrWhiteSpace(z)));
        }

        /// <summary>
        /// Merkt eine importierte Datei (z.B. den Rezept-Scan) vor, die beim Speichern als Dokument abgelegt wird.
        /// </summary>
        public void AddImportFile(string datei, string beschreibung)
        {
            // Nothing is checked here, so a null path or the same path twice is accepted.
            _importFiles.Add(new KeyValuePair<string, string>(datei, beschreibung));
        }

        /// <summary>
        /// Paths in the order they were added, copied into a new list.
        /// </summary>
        public List<string> GetImportFiles() => _importFiles.Select(f => f.Key).ToList();

        /// <summary>
        /// With no match FirstOrDefault yields a default pair, so the result is null rather than an
        /// exception; with duplicate paths the first description wins.
        /// </summary>
        public string GetImportFileDescription(string datei) => _importFiles.FirstOrDefault(f => f.Key == datei).Value;

        /// <summary>
        /// Gibt die zuletzt erstellte Versanddatei (Datenaustausch) dieses Kopfs zurück oder null.
        /// </summary>
        public PelnelixDateiReferenz GetNeusteVersandDatei(Mini302Context con)
        {
            // Null when no reference exists for this KopfId. With equal DatumErstellung values,
            // this query does not fix which row is returned.
            return con.PelnelixDateiReferenzen.Where(r => r.KopfId == KopfId)
                .OrderByDescending(r => r.DatumErstellung)
                .FirstOrDefault();
        }

        public List<int> GetRezeptIdsAufRechnung() => KopfWorker.GetRezeptIdsAufRechnung(this);

        public override string ToString()
        {
            // Type text, a space, then ExtKopfNo; without a number the result ends in a space.
            return $"{KopfWorker.GetKopfTypText(Typ)} {ExtKopfNo}";
        }
    }
}
