/*
 * Reads delimited text files into new customer (Person) or article (Artikel) objects and saves
 * them through the Mini302 database context, with three duplicate modes. Callers get the target
 * field list, let the user pick source columns from GetImportFieldNames, then call Import. Import
 * stores the mappings and options in fields that the private Get*Field helpers and the later
 * SaveKunden or SaveArtikel call read. Import must therefore run first on the same instance;
 * otherwise _dublettenMode stays 0 and every record is added with its external number cleared.
 */
using Microsoft.VisualBasic.FileIO;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Worker;
using Pin.Mini302.Einstellungen;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace Pin.Mini302.CsvImport
{
    public class CsvImportWorker
    {
        /// <summary>
        /// Builds one mapping per target customer field, in the fixed order of GetKundeFelder.
        /// CsvFeldName stays null and Importieren stays false until the caller fills them.
        /// </summary>
        public List<FeldMapping> GetKundeFeldMappingListe()
        {
            string[] felder = GetKundeFelder();
            List<FeldMapping> mappings = new List<FeldMapping>(felder.Length);
            mappings.AddRange(felder.Select(f => new FeldMapping() { Mini302FeldName = f }));
            return mappings;
        }

        /// <summary>
        /// Same as the customer list but for article fields. These names must match the literals
        /// MapArtikel asks for, or GetMappingIndex finds no mapping and the field imports empty.
        /// </summary>
        public List<FeldMapping> GetArtikelFeldMappingListe()
        {
            string[] felder = GetArtikelFelder();
            List<FeldMapping> mappings = new List<FeldMapping>(felder.Length);
            mappings.AddRange(felder.Select(f => new FeldMapping() { Mini302FeldName = f }));
            return mappings;
        }

        /// <summary>
        /// These strings are the keys GetMappingIndex searches for, and MapKunde requests each by
        /// the same literal. Renaming one here without renaming it there leaves that field
        /// unmapped.
        /// </summary>
        private string[] GetKundeFelder()
        {
            return new string[] {
                "KundeNr", "Vorname", "Nachname", "Geburtsdatum", "Strasse", "Plz", "Ort", "Land", "IK Kasse", "VersichertenNr", "Versichertenstatus",
                "Telefon", "Mobil", "Telefax", "Mail"
            };
        }

        private string[] GetArtikelFelder()
        {
            return new string[] {
                "ArtikelNr", "Bezeichnung", "Beschreibung", "Hilfsmittelnr", "Bruttopreis", "MwstSatz"
            };
        }

        /// <summary>
        /// Set by Import and read by the mapping helpers and the save methods, so an instance
        /// carries one import's settings at a time.
        /// </summary>
        private List<FeldMapping> _mappings;
        private bool _firstRowHasFieldNames;
        private string _fieldDelimiter;
        private string _dezDelimiter;
        private string _dateFormat;
        /// <summary>
        /// 0 clears the external number and always inserts, 1 skips records whose number already
        /// exists, and any other value updates the existing record.
        /// </summary>
        private int _dublettenMode;

        /// <summary>
        /// Ids of the reduced and full VAT rate rows, loaded once per Import and copied into
        /// articles by MapArtikel.
        /// </summary>
        private int? _mwstHalbId;
        private int? _mwstVollId;

        /// <summary>
        /// Returns the column names that FeldMapping.CsvFeldName is matched against. With
        /// firstRowHasFieldNames set these are the header cells; otherwise names are generated from
        /// the first row's cell count, so a 3-column file yields Feld_0, Feld_1, Feld_2. A missing
        /// file or an empty first record gives an empty list.
        /// </summary>
        public List<string> GetImportFieldNames(string importFilePath, bool firstRowHasFieldNames, string fieldDelimiter, Encoding encoding)
        {
            if (!File.Exists(importFilePath))
                return new List<string>();

            // These defaults mirror Import, so both read the file with the same semicolon
            // delimiter and UTF-8 encoding.
            if (string.IsNullOrEmpty(fieldDelimiter))
                fieldDelimiter = ";";

            if (encoding == null)
                encoding = Encoding.UTF8;

            using (TextFieldParser parser = new TextFieldParser(importFilePath, encoding))
            {
                parser.SetDelimiters(fieldDelimiter);
                // Only the first record is read. ReadFields returns null at end of file, which is
                // treated the same as a row with no columns.
                string[] importFields = parser.ReadFields();

                if (importFields == null || importFields.Length == 0)
                    return new List<string>();

                if (firstRowHasFieldNames)
                {
                    return new List<string>(importFields.ToList());
                }
                else
                {
                    List<string> names = new List<string>(importFields.Length);
                    for (int i = 0; i < importFields.Length; i++) names.Add("Feld_" + i.ToString());
                    return names;
                }
            }
        }

        /// <summary>
        /// Parses every data row into T, which must be Person or Artikel; any other T returns an
        /// empty list because no row matches either branch. Any exception while reading or mapping,
        /// such as a mapped index beyond a short row, discards all rows and also returns an empty
        /// list.
        /// </summary>
        public List<T> Import<T>(List<FeldMapping> mappings, string importFilePath, bool firstRowHasFieldNames, string fieldDelimiter, string dezDelimiter, string dateFormat, int dublettenMode, Encoding encoding)
        {
            // The options are kept in fields because the Get*Field helpers and the later Save
            // calls read them instead of taking parameters.
            _dublettenMode = dublettenMode;
            _dateFormat = dateFormat;
            _dezDelimiter = dezDelimiter;
            _fieldDelimiter = fieldDelimiter;
            _firstRowHasFieldNames = firstRowHasFieldNames;
            _mappings = mappings;

            if (!File.Exists(importFilePath))
                return new List<T>();

            if (string.IsNullOrEmpty(fieldDelimiter))
                fieldDelimiter = ";";

            if (string.IsNullOrEmpty(dezDelimiter))
                dezDelimiter = ",";

            // Stored again after defaulting, so GetDecimalField sees a comma when no decimal
            // separator was given.
            _dezDelimiter = dezDelimiter;

            if (encoding == null)
                encoding = Encoding.UTF8;

            // Must run before the row loop, because MapArtikel copies these ids into each article.
            LoadMwstSettings();

            List<string> importNames = GetImportFieldNames(importFilePath, firstRowHasFieldNames, fieldDelimiter, encoding);

            List<T> importedData = new List<T>();

            // Resolves each mapping to a column position once, before any row is read, since
            // GetMappingIndex only returns the stored CsvFieldIndex. IndexOf is exact and
            // case-sensitive and gives -1 for an unknown name, as does a blank CsvFeldName, so
            // such fields import empty.
            foreach (FeldMapping mapping in mappings)
            {
                if (!string.IsNullOrWhiteSpace(mapping.CsvFeldName))
                {
                    mapping.CsvFieldIndex = importNames.IndexOf(mapping.CsvFeldName);
                }
                else
                {
                    mapping.CsvFieldIndex = -1;
                }
            }

            try
            {
                using (TextFieldParser parser = new TextFieldParser(importFilePath, encoding))
                {
                    parser.SetDelimiters(fieldDelimiter);

                    // Skips the header so it is not imported as data; GetImportFieldNames read the
                    // header through its own parser.
                    if (firstRowHasFieldNames)
                        parser.ReadFields();

                    string[] importFields;
                    while ((importFields = parser.ReadFields()) != null)
                    {
                        // The mapper returns object, which is then cast to T. The typeof checks
                        // ensure only the matching mapper runs.
                        if (typeof(T) == typeof(Person))
                            importedData.Add((T)MapKunde(importFields));

                        if (typeof(T) == typeof(Artikel))
                            importedData.Add((T)MapArtikel(importFields));
                    }
                }
            }
            catch
            {
                return new List<T>();
            }

            return importedData;
        }

        /// <summary>
        /// Among rates with no DlDat, takes the first at or below 7 percent as the reduced rate and
        /// the first at or above 16 percent as the full rate. When several rates qualify, which one
        /// comes first is left to the database.
        /// </summary>
        private void LoadMwstSettings()
        {
            using (Mini302Context context = new Mini302Context(false))
            {
                _mwstHalbId = context.MwstSaetze.Where(m => m.DlDat == null && m.MwstProzent <= 7).Select(m => m.MwstSatzId).FirstOrDefault();
                _mwstVollId = context.MwstSaetze.Where(m => m.DlDat == null && m.MwstProzent >= 16).Select(m => m.MwstSatzId).FirstOrDefault();
            }
        }

        /// <summary>
        /// Starts from PersonWorker.InitializeKunde's defaults, then overwrites each mapped field.
        /// Unmapped fields become empty strings, a null birth date or 0.
        /// </summary>
        private object MapKunde(string[] importFields)
        {
            Person newKunde = new Person();
            PersonWorker.InitializeKunde(newKunde);

            newKunde.ExtPersonNo = GetStringField("KundeNr", importFields);
            newKunde.Vorname = GetStringField("Vorname", importFields);
            newKunde.Nachname = GetStringField("Nachname", importFields);
            newKunde.Hausadresse.Strasse = GetStringField("Strasse", importFields);
            newKunde.Hausadresse.Plz = GetStringField("Plz", importFields);
            newKunde.Hausadresse.Ort = GetStringField("Ort", importFields);
            newKunde.Hausadresse.Land = GetStringField("Land", importFields);
            // The contact is written only when the initialized customer already has one; this
            // method creates none.
            if (newKunde.AktiveKontakte.Count > 0)
            {
                newKunde.AktiveKontakte[0].Email = GetStringField("Telefon", importFields);
                newKunde.AktiveKontakte[0].Email = GetStringField("Mobil", importFields);
                newKunde.AktiveKontakte[0].Email = GetStringField("Telefax", importFields);
                newKunde.AktiveKontakte[0].Email = GetStringField("Mail", importFields);
            }
            newKunde.GeburtsDatum = GetDateField("Geburtsdatum", importFields);
            // Read as a decimal and then rounded to int, so a numeric value such as 101234567
            // parses, while non-numeric text gives 0.
            newKunde.IkKasse = GetIntField("IK Kasse", importFields);
            newKunde.KkMitgliedNr = GetStringField("VersichertenNr", importFields);
            newKunde.KkStatus = GetStringField("Versichertenstatus", importFields);

            return newKunde;
        }

        private object MapArtikel(string[] importFields)
        {
            Artikel newArtikel = new Artikel();
            newArtikel.Artikeldaten.ExtArtikelNo = GetStringField("ArtikelNr", importFields);
            newArtikel.Artikeldaten.Bezeichnung = GetStringField("Bezeichnung", importFields);
            newArtikel.Artikeldaten.Beschreibung = GetStringField("Beschreibung", importFields);
            newArtikel.Artikeldaten.HilfsmittelNummer = GetStringField("Hilfsmittelnr", importFields);
            newArtikel.Artikeldaten.StandardPreisBrutto = GetDecimalField("Bruttopreis", importFields);

            // The column holds a percentage, which is matched to a rate id. For example, 5 or 7
            // selects the reduced rate id and 19 the full one, while 0, an empty cell or 10 leaves
            // MwstSatzId unset.
            decimal mwstProzent = GetDecimalField("MwstSatz", importFields);
            if (mwstProzent > 0 && mwstProzent <= 7)
            {
                newArtikel.MwstSatzId = _mwstHalbId;
            }
            else if (mwstProzent >= 16)
            {
                newArtikel.MwstSatzId = _mwstVollId;
            }

            return newArtikel;
        }

        /// <summary>
        /// Saves each customer with its own context and its own SaveChanges call, so records saved
        /// before a failure stay saved.
        /// </summary>
        public void SaveKunden(List<Person> kunden)
        {
            for (int i = 0; i < kunden.Count; i++)
            {
                Person kunde = kunden[i];
                bool wasDeleted = false;

                using (Mini302Context context = new Mini302Context(false))
                {
                    // Mode 0 clears the external number and goes straight to insert, with no
                    // duplicate lookup.
                    if (_dublettenMode == 0)
                    {
                        kunde.ExtPersonNo = string.Empty;
                    }
                    else if (!string.IsNullOrWhiteSpace(kunde.ExtPersonNo) && KundeExists(kunde.ExtPersonNo))
                    {
                        // An existing number in mode 1 drops the import row. The continue still
                        // disposes the context, because it leaves the using block.
                        if (_dublettenMode == 1)
                        {
                            continue;
                        }
                        else
                        {
                            // In update mode, the stored record is loaded through this context, so
                            // it is tracked, and takes the imported values field by field.
                            // ExtPersonNo and any fields not listed here keep their stored values.
                            Person importKunde = kunde;
                            kunde = context.Personen.Where(k => k.DlDat == null & k.ExtPersonNo.Equals(kunde.ExtPersonNo, StringComparison.CurrentCultureIgnoreCase)).FirstOrDefault();
                            kunde.Vorname = importKunde.Vorname;
                            kunde.Nachname = importKunde.Nachname;
                            kunde.Hausadresse.Strasse = importKunde.Hausadresse.Strasse;
                            kunde.Hausadresse.Plz = importKunde.Hausadresse.Plz;
                            kunde.Hausadresse.Ort = importKunde.Hausadresse.Ort;
                            kunde.Hausadresse.Land = importKunde.Hausadresse.Land;
                            if (kunde.AktiveKontakte.Count > 0 && importKunde.AktiveKontakte.Count > 0)
                                kunde.AktiveKontakte[0].Email = importKunde.AktiveKontakte[0].Email;
                            kunde.GeburtsDatum = importKunde.GeburtsDatum;
                            kunde.IkKasse = importKunde.IkKasse;
                            kunde.KkMitgliedNr = importKunde.KkMitgliedNr;
                            kunde.KkStatus = importKunde.KkStatus;
                            // Marks that kunde is now the tracked stored record, so it must not be
                            // added again as new.
                            wasDeleted = true;
                        }
                    }

                    // Called for both new and updated customers before saving, using the
                    // KundenMandantAbhaengig setting.
                    PersonWorker.PrepareForSave(context, kunde, GespeicherteEinstellungen.KundenMandantAbhaengig);
                    if (!wasDeleted)
                    {
                        context.Personen.Add(kunde);
                    }

                    context.SaveChanges();
                }
            }
        }

        /// <summary>
        /// Handles duplicates for articles the same way SaveKunden does for customers, matching on
        /// Artikeldaten.ExtArtikelNo.
        /// </summary>
        public void SaveArtikel(List<Artikel> artikels)
        {
            for (int i = 0; i < artikels.Count; i++)
            {
                Artikel artikel = artikels[i];
                bool wasDeleted = false;

                using (Mini302Context context = new Mini302Context(false))
                {
                    if (_dublettenMode == 0)
                    {
                        artikel.Artikeldaten.ExtArtikelNo = string.Empty;
                    }
                    else if (!string.IsNullOrWhiteSpace(artikel.Artikeldaten.ExtArtikelNo) && ArtikelExists(artikel.Artikeldaten.ExtArtikelNo))
                    {
                        if (_dublettenMode == 1)
                        {
                            continue;
                        }
                        else
                        {
                            Artikel importArtikel = artikel;
                            artikel = context.Artikel.Where(k => k.DlDat == null & k.Artikeldaten.ExtArtikelNo.Equals(artikel.Artikeldaten.ExtArtikelNo, StringComparison.CurrentCultureIgnoreCase)).FirstOrDefault();
                            artikel.Artikeldaten.Bezeichnung = importArtikel.Artikeldaten.Bezeichnung;
                            artikel.Artikeldaten.Beschreibung = importArtikel.Artikeldaten.Beschreibung;
                            artikel.Artikeldaten.HilfsmittelNummer = importArtikel.Artikeldaten.HilfsmittelNummer;
                            artikel.Artikeldaten.StandardPreisBrutto = importArtikel.Artikeldaten.StandardPreisBrutto;
                            // When an import row's percentage matched no rate, the stored VAT rate
                            // is kept instead of being cleared.
                            if (importArtikel.MwstSatzId.HasValue)
                                artikel.MwstSatzId = importArtikel.MwstSatzId;
                            wasDeleted = true;
                        }
                    }

                    if (!wasDeleted)
                    {
                        context.Artikel.Add(artikel);
                    }

                    context.SaveChanges();
                }
            }
        }

        /// <summary>
        /// Checks in a separate short-lived context, ignoring case under the current culture and
        /// skipping rows that have a DlDat. The caller then reloads the record in its own context.
        /// </summary>
        private bool KundeExists(string extPersonNo)
        {
            using (Mini302Context context = new Mini302Context(false))
            {
                return context.Personen.Any(k => k.DlDat == null & k.ExtPersonNo.Equals(extPersonNo, StringComparison.CurrentCultureIgnoreCase));
            }
        }

        private bool ArtikelExists(string extArtikelNo)
        {
            using (Mini302Context context = new Mini302Context(false))
            {
                return context.Artikel.Any(k => k.DlDat == null & k.Artikeldaten.ExtArtikelNo.Equals(extArtikelNo, StringComparison.CurrentCultureIgnoreCase));
            }
        }

        /// <summary>
        /// -1 means the field is unmapped or its column was not found in the file, and gives an
        /// empty string without indexing the row.
        /// </summary>
        private string GetStringField(string miniName, string[] importFields)
        {
            int importIndex = GetMappingIndex(miniName);
            if (importIndex == -1)
                return string.Empty;

            return importFields[importIndex];
        }

        private DateTime? GetDateField(string miniName, string[] importFields)
        {
            string datum = GetStringField(miniName, importFields);
            if (string.IsNullOrWhiteSpace(datum))
                return null;

            try
            {
                // The whole value must match _dateFormat exactly. For example, with dd.MM.yyyy the
                // text 03.04.1960 parses, but 3.4.1960 does not and yields null, as does any other
                // parse error.
                return DateTime.ParseExact(datum, _dateFormat, CultureInfo.CurrentCulture);
            }
            catch (Exception)
            {
                return null;
            }
        }

        private decimal GetDecimalField(string miniName, string[] importFields)
        {
            string wert = GetStringField(miniName, importFields);
            if (string.IsNullOrWhiteSpace(wert))
                return 0;

            // Replaces the configured separator with a comma before parsing under the current
            // culture. For example, with '.' the text 12.50 becomes 12,50, which reads as 12.5
            // only where the culture uses a comma as its decimal separator.
            if (_dezDelimiter != "," && wert.Contains(_dezDelimiter))
                wert = wert.Replace(_dezDelimiter, ",");

            decimal resultat;
            // Unparseable text gives 0, the same result as an empty or unmapped field.
            if (decimal.TryParse(wert, out resultat))
                return resultat;

            return 0;
        }

        private int GetIntField(string miniName, string[] importFields)
        {
            // Convert.ToInt32 rounds .5 to the nearest even integer, so 2.5 becomes 2. Values
            // beyond int range throw, which inside Import discards the whole import.
            return Convert.ToInt32(GetDecimalField(miniName, importFields));
        }
        
        private int GetMappingIndex(string miniName)
        {
            // Casting to int? lets FirstOrDefault return null when no mapping has this name, which
            // keeps that case apart from a stored index of 0. With duplicate names, the first
            // mapping wins.
            int? importIndex = _mappings.Where(m => m.Mini302FeldName == miniName).Select(m => (int?)m.CsvFieldIndex).FirstOrDefault();
            if (!importIndex.HasValue)
                return -1;

            return importIndex.Value;
        }
    }
}
