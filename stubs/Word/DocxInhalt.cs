// Part of the MS Word stand-in (Microsoft.Office.Interop.Word): reads and writes the main part (word/document.xml)
// of a .docx and fills its merge fields (w:fldSimple and w:fldChar/w:instrText "MERGEFIELD Name").
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.Office.Interop.Word
{
    internal static class DocxInhalt
    {
        private static readonly XNamespace W = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";
        private const string Hauptteil = "word/document.xml";

        /// <summary>
        /// Erzeugt ein Dokument mit einer Kopie des Inhalts je Datensatz, die Seriendruckfelder durch die Werte ersetzt
        /// </summary>
        public static byte[] Zusammenfuehren(byte[] docx, List<Dictionary<string, string>> datensaetze)
        {
            var xml = Lesen(docx);
            var body = xml.Root.Element(W + "body");
            var sectPr = body.Element(W + "sectPr");
            var vorlage = body.Elements().Where(e => e != sectPr).ToList();

            body.Elements().Where(e => e != sectPr).Remove();
            for (int i = 0; i < datensaetze.Count; i++)
            {
                if (i > 0)
                    Einfuegen(body, sectPr, new XElement(W + "p", new XElement(W + "r", new XElement(W + "br", new XAttribute(W + "type", "page")))));
                var kopie = new XElement("kopie", vorlage.Select(e => new XElement(e)));
                FelderErsetzen(kopie, datensaetze[i]);
                foreach (var e in kopie.Elements().ToList())
                    Einfuegen(body, sectPr, e);
            }
            return Schreiben(docx, xml);
        }

        /// <summary>
        /// Text der Absätze des Dokuments
        /// </summary>
        public static List<string> Absaetze(byte[] docx)
        {
            // Only w:t, w:tab and w:br give text, so the PDF export built from this keeps no
            // tables, images or formatting, unlike Word's export.
            return Lesen(docx).Descendants(W + "p").Select(p =>
                string.Concat(p.Descendants().Select(e => e.Name == W + "t" ? e.Value : e.Name == W + "tab" ? "\t" : e.Name == W + "br" ? "\n" : ""))).ToList();
        }

        /// <summary>
        /// Ein leeres Dokument: ein leerer Absatz
        /// </summary>
        public static byte[] Leer()
        {
            var ergebnis = new MemoryStream();
            using (var zip = new ZipArchive(ergebnis, ZipArchiveMode.Create, true))
            {
                void Teil(string name, XDocument xml)
                {
                    using (var stream = zip.CreateEntry(name).Open())
                        xml.Save(stream);
                }
                XNamespace ct = "http://schemas.openxmlformats.org/package/2006/content-types", rel = "http://schemas.openxmlformats.org/package/2006/relationships";
                Teil("[Content_Types].xml", new XDocument(new XElement(ct + "Types",
                    new XElement(ct + "Default", new XAttribute("Extension", "rels"), new XAttribute("ContentType", "application/vnd.openxmlformats-package.relationships+xml")),
                    new XElement(ct + "Default", new XAttribute("Extension", "xml"), new XAttribute("ContentType", "application/xml")),
                    new XElement(ct + "Override", new XAttribute("PartName", "/" + Hauptteil), new XAttribute("ContentType", "application/vnd.openxmlformats-officedocument.wordprocessingml.document.main+xml")))));
                Teil("_rels/.rels", new XDocument(new XElement(rel + "Relationships", new XElement(rel + "Relationship", new XAttribute("Id", "rId1"),
                    new XAttribute("Type", "http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument"), new XAttribute("Target", Hauptteil)))));
                Teil(Hauptteil, new XDocument(new XElement(W + "document", new XAttribute(XNamespace.Xmlns + "w", W.NamespaceName), new XElement(W + "body", new XElement(W + "p")))));
            }
            return ergebnis.ToArray();
        }

        private static void Einfuegen(XElement body, XElement sectPr, XElement element)
        {
            if (sectPr != null) sectPr.AddBeforeSelf(element);
            else body.Add(element);
        }

        private static void FelderErsetzen(XElement inhalt, Dictionary<string, string> werte)
        {
            // einfache Felder
            foreach (var feld in inhalt.Descendants(W + "fldSimple").ToList())
            {
                var name = FeldName((string)feld.Attribute(W + "instr"));
                if (name == null) continue;
                feld.ReplaceWith(WertLauf(feld.Descendants(W + "rPr").FirstOrDefault(), Wert(werte, name)));
            }

            // zusammengesetzte Felder: begin - instrText - separate - Ergebnis - end
            foreach (var absatz in inhalt.Descendants(W + "p").ToList())
            {
                var laeufe = absatz.Descendants(W + "r").ToList();
                for (int i = 0; i < laeufe.Count; i++)
                {
                    if ((string)laeufe[i].Element(W + "fldChar")?.Attribute(W + "fldCharType") != "begin") continue;
                    var ende = laeufe.FindIndex(i, r => (string)r.Element(W + "fldChar")?.Attribute(W + "fldCharType") == "end");
                    if (ende < 0) break;
                    var anweisung = string.Concat(laeufe.Skip(i).Take(ende - i + 1).SelectMany(r => r.Elements(W + "instrText")).Select(t => t.Value));
                    var name = FeldName(anweisung);
                    if (name != null)
                    {
                        laeufe[i].AddBeforeSelf(WertLauf(laeufe[i].Element(W + "rPr"), Wert(werte, name)));
                        laeufe.Skip(i).Take(ende - i + 1).ToList().ForEach(r => r.Remove());
                    }
                    i = ende;
                }
            }
        }

        private static string FeldName(string anweisung)
        {
            // Splitting on spaces keeps only the first word after MERGEFIELD and drops switches
            // such as \* MERGEFORMAT, which Word applies; a quoted name with spaces, which Word
            // accepts, is cut to its first word, e.g. MERGEFIELD "First Name" splits into
            // MERGEFIELD, "First and Name", and the trim gives First.
            var teile = (anweisung ?? "").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (teile.Length < 2 || !teile[0].Equals("MERGEFIELD", StringComparison.OrdinalIgnoreCase)) return null;
            return teile[1].Trim('"');
        }

        private static string Wert(Dictionary<string, string> werte, string name)
        {
            return werte.TryGetValue(name, out string wert) ? wert ?? "" : "";
        }

        private static XElement WertLauf(XElement rPr, string wert)
        {
            var lauf = new XElement(W + "r", rPr == null ? null : new XElement(rPr));
            var zeilen = wert.Replace("\r\n", "\n").Split('\n');
            for (int i = 0; i < zeilen.Length; i++)
            {
                if (i > 0) lauf.Add(new XElement(W + "br"));
                lauf.Add(new XElement(W + "t", new XAttribute(XNamespace.Xml + "space", "preserve"), zeilen[i]));
            }
            return lauf;
        }

        private static XDocument Lesen(byte[] docx)
        {
            using (var zip = new ZipArchive(new MemoryStream(docx), ZipArchiveMode.Read))
            {
                var eintrag = zip.GetEntry(Hauptteil) ?? throw new InvalidDataException("Die Datei ist kein Word-Dokument (.docx).");
                using (var stream = eintrag.Open())
                    return XDocument.Load(stream);
            }
        }

        private static byte[] Schreiben(byte[] docx, XDocument xml)
        {
            var ergebnis = new MemoryStream();
            ergebnis.Write(docx, 0, docx.Length);
            using (var zip = new ZipArchive(ergebnis, ZipArchiveMode.Update, true))
            {
                zip.GetEntry(Hauptteil).Delete();
                using (var stream = zip.CreateEntry(Hauptteil).Open())
                    xml.Save(stream);
            }
            return ergebnis.ToArray();
        }
    }
}
