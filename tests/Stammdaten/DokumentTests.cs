/*
 * Checks a customer's documents: a scan that is turned into a PDF and saved, and the compression
 * of documents that turns an image into a PDF and removes a document marked deleted. Actions run
 * through the non-public handlers of the controls, and Dialoge.Antwort answers the questions the
 * code asks along the way.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.UI_Elements;
using Pin.Mini302.UI_Forms;
using Xunit;

namespace Mini302.Tests.Stammdaten
{
    // Jobs 62 und 63: Dokumente eines Kunden (Scan, Umwandlung in PDF) und Komprimieren der Dokumente und der Datenbank
    [Collection("Datenbank")]
    public class DokumentTests : MitDatenbank
    {
        /// <summary>
        /// Compares the first five bytes with the PDF header "%PDF-"; content shorter than five
        /// bytes makes GetString throw.
        /// </summary>
        private static bool IstPdf(byte[] inhalt) => Encoding.ASCII.GetString(inhalt, 0, 5) == "%PDF-";

        [Fact]
        public void ScanWirdDokumentDesKundenUndAlsPdfGespeichert()
        {
            Dialoge.Antwort = DialogResult.Yes;                          // "in eine PDF-Datei umwandeln?"
            using (var doks = new DokumentGridEdit())
            {
                doks.LoadDoks("PERSON", 4711);
                Maske.Aufruf(doks, "DokToolClick", new ToolStripButton { Name = "SCAN" }, EventArgs.Empty);
                var scan = Assert.Single(doks.GetDokumentListe());
                // The scan is not a PDF yet, so the later PDF check shows the conversion took
                // place.
                Assert.False(IstPdf(scan.Inhalt));
                Maske.Aufruf(doks, "DokToolClick", new ToolStripButton { Name = "TOPDF" }, EventArgs.Empty);
                doks.SaveDoks("person", 4711);
            }
            using (var con = new Mini302Context(false))
            {
                var d = con.Dokumente.Single(x => x.BezugTable == "PERSON" && x.BezugId == 4711);
                Assert.Equal("Scan", d.Name);
                Assert.True(IstPdf(d.Inhalt));
            }
        }

        [Fact]
        public void KomprimierenWandeltBilderUndEntferntGeloeschte()
        {
            byte[] png;
            // A 400 by 300 image filled with one colour, saved as PNG into memory, gives real
            // image content.
            using (var bild = new Bitmap(400, 300))
            using (var ms = new MemoryStream())
            {
                using (var g = Graphics.FromImage(bild)) g.Clear(Color.LightBlue);
                bild.Save(ms, ImageFormat.Png);
                png = ms.ToArray();
            }
            int bildId;
            using (var con = new Mini302Context(false))
            {
                var bild = new Dokument { Name = "Foto", Extension = ".png", Inhalt = png, BezugTable = "PERSON", BezugId = 1 };
                // Same content but MarkDeleted, so after compression it must be gone.
                var weg = new Dokument { Name = "Alt", Extension = ".png", Inhalt = png, BezugTable = "PERSON", BezugId = 1, MarkDeleted = true };
                con.Dokumente.Add(bild);
                con.Dokumente.Add(weg);
                con.SaveChanges();
                bildId = bild.DokumentId;
            }
            Dialoge.Antwort = DialogResult.Yes;
            using (var form = Maske.Oeffnen(new DokumenteKomprimieren(410)))
            {
                // Documents are marked first and then compressed, the order a user would follow.
                Maske.Aufruf(form, "MarkDoks", null, EventArgs.Empty);
                Maske.Aufruf(form, "KomprimiereDoks", null, EventArgs.Empty);
            }
            Assert.Contains(Dialoge.Texte, t => t.Contains("Komprimierung abgeschlossen"));
            using (var con = new Mini302Context(false))
            {
                // Exactly one document id remains, so the marked document was deleted and no other
                // documents may be in the table.
                Assert.Equal(new[] { bildId }, con.Dokumente.Select(d => d.DokumentId).ToArray());
                Assert.True(IstPdf(con.Dokumente.Find(bildId).Inhalt));
            }
        }
    }
}
