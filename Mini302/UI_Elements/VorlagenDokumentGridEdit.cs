using Pin.Mini302.Datenbank.Einstellungen;
using Pin.Mini302.Worker;
using Word = Microsoft.Office.Interop.Word;

namespace Pin.Mini302.UI_Elements
{
    /// <summary>
    /// Liste der Word-Vorlagen für Serienbriefe an Kunden. Neue Vorlagen werden als leeres Word-Dokument angelegt,
    /// das mit den Platzhalternamen der Kunden als Seriendruckquelle verbunden ist, und in Word zur Bearbeitung geöffnet.
    /// </summary>
    public class VorlagenDokumentGridEdit : DokumentGridEdit
    {
        private bool _vorlageAngelegt;

        /// <summary>
        /// Es gibt ungespeicherte Änderungen (neue Vorlage oder geänderte Einträge).
        /// </summary>
        public bool Dirty => _vorlageAngelegt || HasChanges;

        /// <summary>
        /// Creates an empty Word document bound to the customer placeholder names, saves it to a
        /// temp file, and leaves Word open for editing.
        /// </summary>
        public void CreateVorlage()
        {
            var datei = GlobaleEinstellungen.CreateTempFile(".docx");

            // Word stays hidden until the file is saved, then shows with the new document.
            var word = new Word.Application { Visible = false };
            var dokument = word.Documents.Add();
            dokument.MailMerge.OpenDataSource(SerienbriefWorker.CreateDummyMailmerge());
            object ziel = datei;
            dokument.SaveAs(ref ziel);
            word.Visible = true;
            dokument.Activate();

            var vorlage = AddDokument("Neue Vorlage", datei);
            vorlage.LocalPath = datei; // beim Speichern wird der in Word bearbeitete Stand übernommen
            // Marks the control dirty even when the grid itself reports no changes.
            _vorlageAngelegt = true;
        }
    }
}
