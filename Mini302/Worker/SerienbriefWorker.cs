/*
 * Fills Word mail-merge templates with person data. ErstelleDokument loads a template, writes it
 * to disk and passes one person to ErstelleEinDokument, which writes a pipe-delimited text file as
 * the merge source and lets WordDocument merge it into a new temp file. Header and data rows are
 * built from the same Person.GetPlatzhalterNamen list, so the columns line up by position.
 * CreateDummyMailmerge writes a source with placeholder names only.
 */
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Einstellungen;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;


namespace Pin.Mini302.Worker
{  
    public static class SerienbriefWorker
    {
        #region (public) ErstelleDokument

        /// <summary>
        /// Erstellt aus einer im Mini302 verwalteten Vorlagedatei einen Text mit personenbezogenen Daten der übergebenen Person
        /// </summary>
        /// <returns>Die Datei mit den ausgefüllten Personendaten</returns>
        public static string ErstelleDokument(int vorlageId, Person person, FormDokFunktionen funktion, bool wordSchliessen)
        {
            Dokument vorlage = GetVorlageDokument(vorlageId);
            // The template file must exist on disk before WordDocument opens it.
            DokumentWorker.WriteDokToDisk(vorlage, true);

            return ErstelleEinDokument(vorlage, new List<Person> { person }, funktion, wordSchliessen);
        }
        #endregion

        #region (private) ErstelleEinDokument
        private static string ErstelleEinDokument(Dokument vorlage, List<Person> personen, FormDokFunktionen funktion, bool wordSchliessen)
        {
            string mz = SchreibeSerienbriefQuelle(personen);

            WordDocument doc = new WordDocument(vorlage)
            {
                MailMergePath = mz,
                Platzhalternamen = Person.GetPlatzhalterNamen(),
            };
            doc.OpenDocumentInWord();

           
            string extension;
            // PDF output gets ".pdf"; every other function keeps the template's own extension.
            if (funktion == FormDokFunktionen.WordPdf)
            {
                extension = ".pdf";
            }
            else
            {
                extension = vorlage.Extension;
            }
            string fnTemp = GlobaleEinstellungen.CreateTempFile(extension);

          
            doc.WriteSerienbriefToNewDok(fnTemp, wordSchliessen);

            return fnTemp;
        }
        #endregion

        #region (public) SchreibeSerienbriefQuelle
        /// <summary>
        /// Erstellt eine Serienbrief-Quelle aus der übergebenen Liste von Personen
        /// </summary>
        public static string SchreibeSerienbriefQuelle(List<Person> personen)
        {
            // An empty list writes no file and returns an empty string instead of a path.
            if (!personen.Any()) return string.Empty;

            string fnTemp = GlobaleEinstellungen.CreateTempFile(".txt"); // die zu erstellende Serienbriefquelle 
            string[] phNamen = Person.GetPlatzhalterNamen();  // die Spaltennamen in der Quelle
            List<string> personenDaten = new List<string>(personen.Count);
            // Every row is built with the placeholder order used for the header line, so the
            // values stay under their column names.
            personen.ForEach(p => personenDaten.Add(GetPhDaten(p)));


            // Schreiben
            using (TextWriter tw = TextWriter.Synchronized(new StreamWriter(fnTemp)))
            {
                tw.WriteLine(AddDelimitersToArray(phNamen));
                foreach (string daten in personenDaten)
                {
                    tw.WriteLine(daten);
                }
                tw.Close();
            }

            return fnTemp;
        }
        #endregion

        #region (private) GetPhDaten
        private static string GetPhDaten(Person person)
        {
            // Column order comes from GetPlatzhalterNamen, matching the header written in
            // SchreibeSerienbriefQuelle.
            string[] phNamen = Person.GetPlatzhalterNamen();
            string[] werte = new string[phNamen.Length];
            
            for (int idx = 0; idx < phNamen.Length; idx++)
            {
                string phName = phNamen[idx];
                werte[idx] = person.GetWertFromPlatzhalterName(phName);
            }

            return AddDelimitersToArray(werte);
        }
        #endregion

        #region (private) GetVorlageDokument
        private static Dokument GetVorlageDokument(int vorlageId)
        {
            using (Mini302Context con = new Mini302Context())
            {
                con.Configuration.AutoDetectChangesEnabled = false;
                // The entity is returned after its context is disposed; with tracking off it is a
                // detached copy.
                return con.Dokumente.Find(vorlageId);
            }
        }
        #endregion

        #region (private) AddDelimitersToArray
        static string AddDelimitersToArray(string[] felder)
        {
            StringBuilder sb = new StringBuilder();

            for (int idx = 0; idx < felder.Length; idx++)
            {
                // Each field is quoted and followed by a pipe, e.g. {"A","B"} becomes "A"|"B"|.
                sb.AppendFormat(@"""{0}""|", felder[idx]);
            }

            // Trim removes pipes only at the ends; since every field ends in a quote, only the
            // final separator goes, giving "A"|"B". An empty array yields an empty string.
            return sb.ToString().Trim(new char[] { '|' });
        }
        #endregion

        #region (public) CreateDummyMailmerge

        /// <summary>
        /// Für den Editor wird die Serienbrief-Quell-Datei noch benötigt.
        /// Es wird eine mit zweimal den Platzhalternamen erstellt.
        /// </summary>
        /// <returns>Pfad der erstellten Datei</returns>
        public static string CreateDummyMailmerge()
        {
            string mz = GlobaleEinstellungen.CreateTempFile(".txt");

            List<string> lines = new List<string>();
            // The header is written twice, so the file has one data row whose values are the
            // placeholder names themselves.
            lines.Add(AddDelimitersToArray(Person.GetPlatzhalterNamen()));
            lines.Add(AddDelimitersToArray(Person.GetPlatzhalterNamen()));

            File.WriteAllLines(mz, lines);
            return mz;
        }
        #endregion
    }
}
