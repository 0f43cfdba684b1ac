/*
 * Creates a Word template through the template form, then replaces its stored content with a
 * minimal .docx whose body holds a Nachname merge field. It adds a customer and lets the document
 * grid build a letter for that customer from the template. DokumentXml reads the main XML part out
 * of stored .docx bytes, so both the blank template and the finished letter are checked by their
 * text. Each step uses its own Mini302Context, so every check reads what was actually saved.
 */
using System;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using System.Linq;
using System.Windows.Forms;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Worker;
using Pin.Mini302.UI_Elements;
using Pin.Mini302.UI_Forms;
using Xunit;

namespace Mini302.Tests.Stammdaten
{
    // Job 61: Word-Vorlagen (Menü 500) und Word-Dokument aus einer Vorlage für einen Kunden (Serienbrief über den Word-Ersatz)
    [Collection("Datenbank")]
    public class WordVorlagenTests : MitDatenbank
    {
        /// <summary>
        /// Opens the bytes as a ZIP archive and returns the text of its word/document.xml part,
        /// which is where a .docx keeps the body.
        /// </summary>
        private static string DokumentXml(byte[] docx)
        {
            using (var zip = new ZipFile(new MemoryStream(docx)))
            using (var r = new StreamReader(zip.GetInputStream(zip.GetEntry("word/document.xml"))))
                return r.ReadToEnd();
        }

        [Fact]
        public void VorlageAnlegenUndKundenbriefDarausErstellen()
        {
            // Runs the form's create action and its save action by name, as a user would from menu
            // 500; this should store one template document.
            using (var form = new WordVorlagenEdit(500))
            {
                Maske.Aufruf(form, "CreateVorlagendDok", null, EventArgs.Empty);
                Maske.Klick(form, "Speichern");
            }
            Dokument vorlage;
            using (var con = new Mini302Context(false))
            {
                // Single fails if the save left no undeleted template with this BezugTable, or
                // more than one, so the test needs a database without other person templates.
                vorlage = con.Dokumente.Single(d => d.BezugTable == "VORLAGEPERSON" && d.DlDat == null);
                Assert.Contains("<w:body", DokumentXml(vorlage.Inhalt));
                // in Word bearbeitet: Brieftext mit Seriendruckfeld
                var xml = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><w:document xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\"><w:body><w:p><w:r><w:t xml:space=\"preserve\">Liebe Frau </w:t></w:r>"
                          + "<w:fldSimple w:instr=\" MERGEFIELD Nachname \"><w:r><w:t>«Nachname»</w:t></w:r></w:fldSimple></w:p></w:body></w:document>";
                // Builds the three parts a .docx needs here: the content types, the package
                // relationship to the main part, and the main part that holds the merge field.
                var ms = new MemoryStream();
                // IsStreamOwner is false, so disposing the ZIP stream finishes the archive but
                // leaves the MemoryStream open for ToArray below.
                using (var zip = new ZipOutputStream(ms) { IsStreamOwner = false })
                {
                    foreach (var teil in new[] {
                        ("[Content_Types].xml", "<?xml version=\"1.0\"?><Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/word/document.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.wordprocessingml.document.main+xml\"/></Types>"),
                        ("_rels/.rels", "<?xml version=\"1.0\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"word/document.xml\"/></Relationships>"),
                        ("word/document.xml", xml) })
                    {
                        zip.PutNextEntry(new ZipEntry(teil.Item1));
                        var bytes = System.Text.Encoding.UTF8.GetBytes(teil.Item2);
                        zip.Write(bytes, 0, bytes.Length);
                    }
                }
                // Read only after the using block, when the archive is complete, and stored as if
                // the template had been edited in Word.
                vorlage.Inhalt = ms.ToArray();
                con.SaveChanges();
            }

            var kunde = new Person { Vorname = "Erika", Nachname = "Briefempfaengerin" };
            PersonWorker.InitializeKunde(kunde);
            using (var con = new Mini302Context(false))
            {
                con.Personen.Add(kunde);
                // SaveChanges fills in PersonId, which the grid calls and the final query use.
                con.SaveChanges();
            }
            using (var doks = new DokumentGridEdit())
            {
                doks.LoadDoks("PERSON", kunde.PersonId);
                doks.AddSerienbriefButton(kunde);
                // Calls the handler behind the Serienbrief entry; the template reaches the handler
                // through the menu item's Tag.
                Maske.Aufruf(doks, "DokAusVorlageErstellenClick", new ToolStripMenuItem { Tag = vorlage }, EventArgs.Empty);
                // Writes the grid's documents for this customer to the database, where the next
                // context reads them.
                doks.SaveDoks("PERSON", kunde.PersonId);
            }
            using (var con = new Mini302Context(false))
            {
                var brief = con.Dokumente.Single(d => d.BezugTable == "PERSON" && d.BezugId == kunde.PersonId);
                // The customer's surname in the letter shows that the MERGEFIELD was replaced by
                // the Nachname value.
                Assert.Contains("Briefempfaengerin", DokumentXml(brief.Inhalt));
            }
        }
    }
}
