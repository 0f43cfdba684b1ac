using System.IO;

using Pin.Mini302.Datenbank.Daten;
using Word = Microsoft.Office.Interop.Word;

namespace Pin.Mini302.Worker
{
    /// <summary>
    /// Serienbrief aus einer Word-Vorlage: öffnet die Vorlage in Word, verbindet sie mit der Serienbrief-Quelle
    /// und schreibt das Ergebnis in ein neues Dokument
    /// </summary>
    public class WordDocument
    {
        private readonly Dokument _vorlage;
        private Word.Application _word;
        private Word.Document _dokument;

        public WordDocument(Dokument vorlage)
        {
            _vorlage = vorlage;
        }

        /// <summary>
        /// Serienbrief-Quelle (erste Zeile: Platzhalternamen)
        /// </summary>
        public string MailMergePath { get; set; }

        /// <summary>
        /// Namen der Seriendruckfelder, die in der Quelle stehen
        /// </summary>
        public string[] Platzhalternamen { get; set; }

        /// <summary>
        /// Must run before WriteSerienbriefToNewDok. Word starts hidden, and the data source is
        /// attached only when a path is set.
        /// </summary>
        public void OpenDocumentInWord()
        {
            _word = new Word.Application { Visible = false };
            object datei = _vorlage.LocalPath;
            _dokument = _word.Documents.Open(ref datei);
            if (!string.IsNullOrEmpty(MailMergePath))
                _dokument.MailMerge.OpenDataSource(MailMergePath);
        }

        /// <summary>
        /// Führt den Seriendruck in ein neues Dokument aus und speichert es (als PDF, wenn die Datei auf .pdf endet)
        /// </summary>
        public void WriteSerienbriefToNewDok(string datei, bool wordSchliessen)
        {
            object nein = false;
            _dokument.MailMerge.Destination = Word.WdMailMergeDestination.wdSendToNewDocument;
            _dokument.MailMerge.Execute(ref nein);
            // The merge result becomes the active document, so it has to be taken before the
            // template is closed.
            var ergebnis = _word.ActiveDocument;
            // The template is closed without saving the changes.
            _dokument.Close(ref nein);

            // The extension check ignores case. Any other extension is saved by Word's SaveAs.
            if (Path.GetExtension(datei).ToLower() == ".pdf")
            {
                ergebnis.ExportAsFixedFormat(datei, Word.WdExportFormat.wdExportFormatPDF);
            }
            else
            {
                object ziel = datei;
                ergebnis.SaveAs(ref ziel);
            }

            if (wordSchliessen)
            {
                // Word quits without saving. Otherwise Word is shown with the result in front.
                _word.Quit(ref nein);
                return;
            }
            _word.Visible = true;
            ergebnis.Activate();
        }
    }
}
