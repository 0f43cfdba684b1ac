// Stand-in for Microsoft.Office.Interop.Word.Documents (MS Word): the documents open in the application.
using System.Collections.Generic;
using System.IO;

namespace Microsoft.Office.Interop.Word
{
    public class Documents
    {
        private readonly Application _application;
        internal readonly List<Document> Offene = new List<Document>();

        internal Documents(Application application)
        {
            _application = application;
        }

        public int Count => Offene.Count;

        /// <summary>
        /// Öffnet ein Word-Dokument (.docx)
        /// </summary>
        public Document Open(ref object FileName)
        {
            var datei = (string)FileName;
            return Hinzufuegen(new Document(_application, Path.GetFileName(datei), File.ReadAllBytes(datei)));
        }

        /// <summary>
        /// Legt ein neues, leeres Dokument an
        /// </summary>
        public Document Add()
        {
            // The number in the name comes from the count of open documents, so it can repeat
            // after a close, whereas Word keeps counting up.
            return Hinzufuegen(new Document(_application, "Dokument" + (Offene.Count + 1), DocxInhalt.Leer()));
        }

        internal Document Hinzufuegen(Document doc)
        {
            Offene.Add(doc);
            _application.ActiveDocument = doc;
            return doc;
        }

        internal void Entfernen(Document doc)
        {
            Offene.Remove(doc);
            if (_application.ActiveDocument == doc)
                _application.ActiveDocument = Offene.Count > 0 ? Offene[Offene.Count - 1] : null;
        }
    }
}
