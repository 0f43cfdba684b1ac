// Stand-in for a Word document (Microsoft.Office.Interop.Word.Document, MS Word): the .docx content in memory,
// saved as .docx or exported as PDF (text of its paragraphs).
using System;
using System.IO;

namespace Microsoft.Office.Interop.Word
{
    public class Document
    {
        private readonly Application _application;

        internal Document(Application application, string name, byte[] inhalt)
        {
            _application = application;
            Name = name;
            Inhalt = inhalt;
            MailMerge = new MailMerge(this);
        }

        public string Name { get; }

        internal byte[] Inhalt { get; }

        internal Application Application => _application;

        public MailMerge MailMerge { get; }

        public void Activate()
        {
            _application.ActiveDocument = this;
        }

        public void SaveAs(ref object FileName)
        {
            File.WriteAllBytes((string)FileName, Inhalt);
        }

        public void ExportAsFixedFormat(string OutputFileName, WdExportFormat ExportFormat)
        {
            if (ExportFormat != WdExportFormat.wdExportFormatPDF)
                throw new NotSupportedException("Der Word-Stand-in exportiert nur PDF.");
            PdfDatei.Schreiben(OutputFileName, DocxInhalt.Absaetze(Inhalt));
        }

        /// <summary>
        /// SaveChanges is ignored and nothing is written on close, whereas Word saves or prompts
        /// according to it.
        /// </summary>
        public void Close(ref object SaveChanges)
        {
            _application.Documents.Entfernen(this);
        }
    }
}
