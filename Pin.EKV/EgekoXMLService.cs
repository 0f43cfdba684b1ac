/*
 * Builds eKV request elements and maps response documents back onto objects by reflection. Each
 * public request method goes through Anfrage, which wraps the operation content in an egekoRequest
 * element carrying the own IK and the software ID. Send and resend add a templateSan built by
 * Schreiben from the KvAntrag plus its attached files. Reading runs the other way: ResponseType
 * takes the result type from the root element name, and Lesen copies child elements into the
 * public read-write properties of the same name, recursing into sub-objects and lists. Properties
 * named in _nichtUebertragen are skipped in both directions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using Pin.EKV.BasisKlassen;

namespace Pin.EKV
{
    /// <summary>
    /// baut die XML-Anfragen an den eKV-Webservice der optadata und liest dessen Antworten.
    /// Anfrage: &lt;egekoRequest operation="..." ik="..." softwareId="..."&gt; mit den Daten der Operation,
    /// Antwort: Wurzelelement mit dem Namen des Ergebnistyps (fault, mail, media, templateSan, documentResult, searchResult),
    /// die Datenelemente tragen die Namen der Eigenschaften der KV-Klassen.
    /// </summary>
    internal class EgekoXMLService
    {
        /// <summary>
        /// eigene IK-Nummer
        /// </summary>
        private readonly string _eigeneIk;
        /// <summary>
        /// ID der verwendeten Software
        /// </summary>
        private readonly string _softwareId;
        /// <summary>
        /// Eigenschaften, die nur den Versand beschreiben und nicht zum KV gehören
        /// </summary>
        private static readonly string[] _nichtUebertragen = { "EgekoFault", "VersandStatus", "XmlText", "AntwortSchreiben", "FileNames" };

        /// <summary>
        /// bestimmt, ob TIF-Anhänge unverändert (ohne Konvertierung in PDF) übertragen werden
        /// </summary>
        public bool NoDocumentConvert { get; set; }

        /// <summary>
        /// Anfrage writes a null IK or software ID as an empty attribute value.
        /// </summary>
        public EgekoXMLService(string eigeneIk, string softwareId)
        {
            _eigeneIk = eigeneIk;
            _softwareId = softwareId;
        }

        #region Anfragen

        public XElement GetVersion() => Anfrage("getVersion");

        public XElement SendDocumentTemplate(KvAntrag kva) => Anfrage("sendDocumentTemplate", Vorlage(kva));

        /// <summary>
        /// The EgekoNo element comes before templateSan inside the request.
        /// </summary>
        public XElement ResendDocumentTemplate(KvAntrag kva) => Anfrage("resendDocumentTemplate", new XElement("EgekoNo", kva.EgekoNo), Vorlage(kva));

        public XElement AbandonDocumentTemplate(KvAntrag kva) => Anfrage("abandonDocumentTemplate", new XElement("EgekoNo", kva.EgekoNo));

        public XElement GetDocumentTemplateSan(KvAntrag kva) => GetDocumentTemplateSan(kva.EgekoNo);

        public XElement GetDocumentTemplateSan(string egekoNo) => Anfrage("getDocumentTemplateSan", new XElement("EgekoNo", egekoNo));

        public XElement GetMessageByKey(string key) => Anfrage("getMessageByKey", new XElement("Key", key));

        public XElement GetInboxMessages() => Anfrage("getInboxMessages");

        public XElement GetInboxUnreadMessages() => Anfrage("getInboxUnreadMessages");

        public XElement GetResponseDocumentByEgekoNo(string egekoNo) => Anfrage("getResponseDocumentByEgekoNo", new XElement("EgekoNo", egekoNo));

        /// <summary>
        /// params lets callers pass elements, element sequences or nothing. XElement adds each in
        /// order and flattens sequences such as the one returned by Schreiben.
        /// </summary>
        private XElement Anfrage(string operation, params object[] inhalt)
        {
            return new XElement("egekoRequest", new XAttribute("operation", operation),
                new XAttribute("ik", _eigeneIk ?? ""), new XAttribute("softwareId", _softwareId ?? ""), inhalt);
        }

        /// <summary>
        /// das KV als templateSan mit den Dateianhängen (base64) als document-Elemente
        /// </summary>
        private XElement Vorlage(KvAntrag kva)
        {
            var vorlage = new XElement("templateSan", Schreiben(kva));
            // Files that do not exist are skipped. Each remaining file becomes a document element
            // with its name as an attribute and its content in base64.
            foreach (var fileName in kva.KvKopf.FileNames.Where(File.Exists))
            {
                var name = Path.GetFileName(fileName);
                var inhalt = File.ReadAllBytes(fileName);
                var ext = Path.GetExtension(fileName).ToUpper();
                // The extension test is case-insensitive because it is uppercased first. A
                // converted file's name gets a .pdf extension, so "scan.tif" is sent as
                // "scan.pdf".
                if (!NoDocumentConvert && (ext == ".TIF" || ext == ".TIFF"))
                {
                    inhalt = TifNachPdf.Konvertieren(fileName);
                    name = Path.ChangeExtension(name, ".pdf");
                }
                vorlage.Add(new XElement("document", new XAttribute("name", name), Convert.ToBase64String(inhalt)));
            }
            return vorlage;
        }

        #endregion

        #region Antworten

        public EgekoResultTypes ResponseType(XDocument antwort)
        {
            EgekoResultTypes typ;
            // A root name that is not an EgekoResultTypes member maps to xmlException instead of
            // throwing.
            return Enum.TryParse(antwort.Root.Name.LocalName, out typ) ? typ : EgekoResultTypes.xmlException;
        }

        /// <summary>
        /// ReadFault and ReadMail fill fresh objects. ReadDocumentTemplate writes into the passed
        /// KvAntrag and keeps properties that have no element.
        /// </summary>
        public EgekoFault ReadFault(XDocument antwort) => Lesen(antwort.Root, new EgekoFault());

        public Mail ReadMail(XDocument antwort) => Lesen(antwort.Root, new Mail());

        public KvAntrag ReadDocumentTemplate(XDocument antwort, KvAntrag kva) => Lesen(antwort.Root, kva);

        /// <summary>
        /// Returns the text of each direct Key child of the root, or an empty list if there are
        /// none.
        /// </summary>
        public List<string> ReadSearchResult(XDocument antwort) => antwort.Root.Elements("Key").Select(k => k.Value).ToList();

        /// <summary>
        /// Null when the root has no EgekoNo element.
        /// </summary>
        public string ReadEgekoNumber(XDocument antwort) => (string)antwort.Root.Element("EgekoNo");

        public void ReadResponseDocument(XDocument antwort, KvAntrag kva)
        {
            // Appends to the existing AntwortSchreiben collection, so reading the same response
            // twice adds its documents twice.
            foreach (var dokument in antwort.Root.Elements("document"))
            {
                kva.KvKopf.AntwortSchreiben.Add(new AntwortSchreiben
                {
                    DateiName = (string)dokument.Attribute("name"),
                    Inhalt = Convert.FromBase64String(dokument.Value)
                });
            }
        }

        #endregion

        #region Umwandlung Objekt <-> XML

        /// <summary>
        /// schreibt die Eigenschaften eines Objekts als Elemente (Unterobjekte und Listen verschachtelt)
        /// </summary>
        private static IEnumerable<XElement> Schreiben(object objekt)
        {
            // Null values produce no element. Enums are written by name, other simple values with
            // XElement's own formatting, and lists as one child per entry named after the entry's
            // runtime type. All other objects are written recursively.
            foreach (var p in Eigenschaften(objekt))
            {
                var wert = p.GetValue(objekt);
                if (wert == null) continue;
                if (IstEinfach(p.PropertyType))
                    yield return new XElement(p.Name, wert is Enum ? wert.ToString() : wert);
                else if (wert is IList liste)
                    yield return new XElement(p.Name, liste.Cast<object>().Select(e => new XElement(e.GetType().Name, Schreiben(e))));
                else
                    yield return new XElement(p.Name, Schreiben(wert));
            }
        }

        /// <summary>
        /// überträgt die Elemente in die gleichnamigen Eigenschaften des Objekts
        /// </summary>
        private static T Lesen<T>(XElement element, T objekt)
        {
            // Only properties with a matching child element are touched; all others keep their
            // current values.
            foreach (var p in Eigenschaften(objekt))
            {
                var e = element.Element(p.Name);
                if (e == null) continue;
                // Nullable properties are handled as their underlying type, so an int? is parsed
                // like an int.
                var typ = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                // Enums and DateTime are tested before the general IstEinfach branch. Enums are
                // parsed by name, as Schreiben writes them, and DateTime uses XmlConvert
                // round-trip mode to match XElement's date format. Other simple values use the
                // invariant culture, so "1.5" becomes decimal 1.5 under any system locale.
                if (typ.IsEnum)
                    p.SetValue(objekt, Enum.Parse(typ, e.Value));
                else if (typ == typeof(DateTime))
                    p.SetValue(objekt, XmlConvert.ToDateTime(e.Value, XmlDateTimeSerializationMode.RoundtripKind));
                else if (IstEinfach(typ))
                    p.SetValue(objekt, Convert.ChangeType(e.Value, typ, CultureInfo.InvariantCulture));
                else if (typeof(IList).IsAssignableFrom(typ))
                {
                    // The list is replaced by a new instance of the declared property type, which
                    // needs a parameterless constructor. Its first generic argument gives the
                    // entry type, so List<T> yields T.
                    var liste = (IList)Activator.CreateInstance(typ);
                    var elementTyp = typ.GetGenericArguments()[0];
                    // Every child element becomes one entry, whatever its name.
                    foreach (var eintrag in e.Elements())
                        liste.Add(Lesen(eintrag, Activator.CreateInstance(elementTyp)));
                    p.SetValue(objekt, liste);
                }
                else
                    Lesen(e, p.GetValue(objekt));
            }
            // Returns the instance it was given. Sub-objects are filled in place on the existing
            // property value.
            return objekt;
        }

        private static IEnumerable<PropertyInfo> Eigenschaften(object objekt)
        {
            // Schreiben and Lesen share this filter, so both handle the same set of public
            // read-write instance properties.
            return objekt.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.CanWrite && !_nichtUebertragen.Contains(p.Name));
        }

        private static bool IstEinfach(Type typ)
        {
            typ = Nullable.GetUnderlyingType(typ) ?? typ;
            // These types, and their nullable forms, are leaf values stored as element text.
            return typ.IsPrimitive || typ.IsEnum || typ == typeof(string) || typ == typeof(decimal) || typ == typeof(DateTime);
        }

        #endregion
    }
}
