// Stand-in for Microsoft.Office.Interop.Word.MailMerge (MS Word): merges a data source ("Feld"|"Feld" lines, first line
// the field names) into the MERGEFIELDs of the document; one copy of the document per record, separated by page breaks.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Microsoft.Office.Interop.Word
{
    public class MailMerge
    {
        private readonly Document _document;
        private List<Dictionary<string, string>> _datensaetze;

        internal MailMerge(Document document)
        {
            _document = document;
        }

        public WdMailMergeDestination Destination { get; set; }

        public void OpenDataSource(string Name)
        {
            var zeilen = LeseDatensaetze(File.ReadAllText(Name, Encoding.UTF8));
            if (zeilen.Count == 0)
                throw new InvalidDataException($"Die Datenquelle \"{Name}\" enthält keine Feldnamen.");
            var namen = zeilen[0];
            _datensaetze = zeilen.Skip(1).Select(werte => namen.Select((n, i) => new { n, w = i < werte.Count ? werte[i] : "" })
                                                              .ToDictionary(f => f.n, f => f.w, StringComparer.OrdinalIgnoreCase)).ToList();
        }

        /// <summary>
        /// Pause is ignored in this stub, whereas in Word true makes the merge stop and show a
        /// troubleshooting dialog when it finds a merge error.
        /// </summary>
        public void Execute(ref object Pause)
        {
            if (_datensaetze == null)
                throw new InvalidOperationException("Für den Seriendruck ist keine Datenquelle geöffnet.");
            // Any destination other than a new document throws here, unlike Word, which can also
            // send the merge to a printer, e-mail or fax.
            if (Destination != WdMailMergeDestination.wdSendToNewDocument)
                throw new NotSupportedException("Der Word-Stand-in führt den Seriendruck nur in ein neues Dokument aus.");
            var ergebnis = DocxInhalt.Zusammenfuehren(_document.Inhalt, _datensaetze);
            _document.Application.Documents.Hinzufuegen(new Document(_document.Application, "Serienbrief1", ergebnis));
        }

        /// <summary>
        /// Zerlegt die Datenquelle: Felder in Anführungszeichen, getrennt durch |, Datensätze durch Zeilenumbrüche außerhalb der Anführungszeichen
        /// </summary>
        private static List<List<string>> LeseDatensaetze(string text)
        {
            var saetze = new List<List<string>>();
            var satz = new List<string>();
            var feld = new StringBuilder();
            bool inAnfuehrung = false, feldBegonnen = false;
            foreach (var c in text)
            {
                if (c == '"') { inAnfuehrung = !inAnfuehrung; feldBegonnen = true; }
                else if (inAnfuehrung) feld.Append(c);
                else if (c == '|') { satz.Add(feld.ToString()); feld.Clear(); feldBegonnen = false; }
                else if (c == '\n')
                {
                    if (feldBegonnen || satz.Count > 0) satz.Add(feld.ToString());
                    if (satz.Count > 0) saetze.Add(satz);
                    satz = new List<string>(); feld.Clear(); feldBegonnen = false;
                }
                else if (c != '\r') { feld.Append(c); feldBegonnen = true; }
            }
            if (feldBegonnen || satz.Count > 0) { satz.Add(feld.ToString()); saetze.Add(satz); }
            return saetze;
        }
    }
}
