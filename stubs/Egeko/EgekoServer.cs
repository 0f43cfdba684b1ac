// Stand-in for the Egeko eKV XML service of optadata (default https://ws.optadata.com/egeko-service-v2/xmlservice):
// takes the XML requests built by Pin.EKV.EgekoXMLService (HTTP POST, Basic auth) on http://127.0.0.1:<port>/,
// keeps the submitted cost estimates and the inbox in memory and answers from them.
namespace EgekoStandIn
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading;
    using System.Xml;
    using System.Xml.Linq;

    public class EgekoServer : IDisposable
    {
        public static readonly string[] Status = { "Offen", "Genehmigt", "Teilgenehmigt", "Rueckfrage", "Storniert", "Abgelehnt" };

        private readonly HttpListener _listener = new HttpListener();
        private readonly string _anmeldung;
        private readonly Dictionary<string, XElement> _kvs = new Dictionary<string, XElement>();
        private readonly List<XElement> _postfach = new List<XElement>();
        private readonly HashSet<string> _gelesen = new HashSet<string>();
        private int _nummer;

        /// <summary>Service-URI fuer die eKV-Einstellungen (EgekoXmlServiceUri)</summary>
        public Uri Adresse { get; }

        /// <param name="port">0 = freien Port auf 127.0.0.1 waehlen</param>
        public EgekoServer(int port, string user, string pass)
        {
            if (port == 0)
            {
                var frei = new TcpListener(IPAddress.Loopback, 0);
                frei.Start();
                port = ((IPEndPoint)frei.LocalEndpoint).Port;
                frei.Stop();
            }
            _anmeldung = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(user + ":" + pass));
            Adresse = new Uri("http://127.0.0.1:" + port + "/egeko-service-v2/xmlservice");
            _listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            _listener.Start();
            new Thread(Annehmen) { IsBackground = true }.Start();
        }

        public void Dispose() => _listener.Close();

        /// <summary>Entscheidung des Kostentraegers zu einem eingegangenen KV</summary>
        public void Entscheiden(string egekoNo, string status, string bemerkung)
        {
            lock (_kvs)
            {
                if (!_kvs.ContainsKey(egekoNo) || !Status.Contains(status))
                    throw new ArgumentException("unbekannter KV oder Status: " + egekoNo + " " + status);
                var kv = _kvs[egekoNo];
                kv.Element("KvKopf").SetElementValue("Status", status);
                kv.SetElementValue("BemerkungEntscheidung", bemerkung);
                var summe = kv.Element("KvKopf").Element("Positionen")?.Elements()
                    .Sum(p => ((decimal?)p.Element("Menge") ?? 0) * ((decimal?)p.Element("EinzelPreisBrutto") ?? 0)) ?? 0;
                kv.SetElementValue("KtGenehmigungsWertBrutto", status == "Genehmigt" ? summe : 0);
                if (status == "Genehmigt" || status == "Teilgenehmigt") // Genehmigungskennzeichen (A1 bzw. A2), -nummer und -datum der Kasse
                {
                    kv.Element("KvKopf").Element("Kasse")?.SetElementValue("GenehmigungsKennzeichen", status == "Genehmigt" ? "A1" : "A2");
                    kv.Element("KvKopf").Element("Kasse")?.SetElementValue("GenehimgungsDatum", XmlConvert.ToString(DateTime.Today, XmlDateTimeSerializationMode.Unspecified));
                    kv.SetElementValue("KtIdentNummer", "G" + egekoNo);
                }
                Melden(egekoNo, "Entscheidung des Kostentraegers");
            }
        }

        private void Annehmen()
        {
            while (true)
            {
                HttpListenerContext context;
                try { context = _listener.GetContext(); }
                catch (Exception) { return; } // Listener geschlossen
                try { Beantworten(context); }
                catch (Exception ex) { Console.Error.WriteLine(ex); context.Response.Abort(); }
            }
        }

        private void Beantworten(HttpListenerContext context)
        {
            var response = context.Response;
            if (context.Request.Headers["Authorization"] != _anmeldung)
            {
                response.StatusCode = 401;
                response.AddHeader("WWW-Authenticate", "Basic realm=\"egeko\"");
                response.Close();
                return;
            }
            XElement antwort;
            using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
            {
                try { antwort = Bearbeiten(XElement.Parse(reader.ReadToEnd())); }
                catch (XmlException ex) { antwort = Fehler("xml", "100", "", ex.Message); }
            }
            var daten = Encoding.UTF8.GetBytes(antwort.ToString());
            response.ContentType = "text/xml; charset=utf-8";
            response.ContentLength64 = daten.Length;
            response.OutputStream.Write(daten, 0, daten.Length);
            response.Close();
        }

        /// <summary>beantwortet eine Anfrage &lt;egekoRequest operation="..."&gt;</summary>
        private XElement Bearbeiten(XElement anfrage)
        {
            lock (_kvs)
            {
                var operation = (string)anfrage.Attribute("operation");
                var egekoNo = (string)anfrage.Element("EgekoNo") ?? "";
                XElement kv;
                _kvs.TryGetValue(egekoNo, out kv);
                switch (operation)
                {
                    case "getVersion":
                        return new XElement("documentResult", new XElement("Version", "2.0"));
                    case "sendDocumentTemplate":
                        return Ablegen("EG" + (_nummer + 1).ToString("D8"), anfrage.Element("templateSan"), "KV eingegangen");
                    case "resendDocumentTemplate":
                        if (kv == null) return NichtGefunden(egekoNo);
                        if (StatusVon(kv) == "Storniert") return Fehler("state", "203", "EgekoNo", "KV " + egekoNo + " ist storniert");
                        return Ablegen(egekoNo, anfrage.Element("templateSan"), "KV erneut eingegangen");
                    case "abandonDocumentTemplate":
                        if (kv == null) return NichtGefunden(egekoNo);
                        kv.Element("KvKopf").SetElementValue("Status", "Storniert");
                        Melden(egekoNo, "KV storniert");
                        return new XElement("documentResult", new XElement("EgekoNo", egekoNo));
                    case "getDocumentTemplateSan":
                        return kv == null ? NichtGefunden(egekoNo) : new XElement(kv);
                    case "getResponseDocumentByEgekoNo":
                        if (kv == null) return NichtGefunden(egekoNo);
                        if (StatusVon(kv) == "Offen") return Fehler("state", "204", "EgekoNo", "KV " + egekoNo + " ist noch nicht entschieden");
                        var brief = "Antwortschreiben zum eKV " + egekoNo + "\r\nStatus: " + StatusVon(kv) + "\r\nBemerkung: " +
                                    (string)kv.Element("BemerkungEntscheidung") + "\r\nGenehmigter Betrag: " + (string)kv.Element("KtGenehmigungsWertBrutto") +
                                    "\r\nGenehmigungsnummer: " + (string)kv.Element("KtIdentNummer");
                        return new XElement("media", new XElement("document", new XAttribute("name", "Antwort_" + egekoNo + ".txt"),
                            Convert.ToBase64String(Encoding.UTF8.GetBytes(brief))));
                    case "getInboxMessages":
                    case "getInboxUnreadMessages":
                        return new XElement("searchResult", _postfach.Select(m => (string)m.Element("Key"))
                            .Where(k => operation == "getInboxMessages" || !_gelesen.Contains(k)).Select(k => new XElement("Key", k)));
                    case "getMessageByKey":
                        var key = (string)anfrage.Element("Key");
                        var mail = _postfach.FirstOrDefault(m => (string)m.Element("Key") == key);
                        if (mail == null) return Fehler("notFound", "202", "Key", "keine Nachricht " + key);
                        _gelesen.Add(key);
                        return new XElement(mail);
                    default:
                        return Fehler("operation", "101", "operation", "unbekannte Operation " + operation);
                }
            }
        }

        private XElement Ablegen(string egekoNo, XElement vorlage, string titel)
        {
            if (vorlage?.Element("KvKopf") == null) return Fehler("validation", "102", "templateSan", "kein KV in der Anfrage");
            if (!_kvs.ContainsKey(egekoNo)) _nummer++;
            var kv = new XElement(vorlage);
            kv.SetElementValue("EgekoNo", egekoNo);
            kv.Element("KvKopf").SetElementValue("Status", "Offen");
            _kvs[egekoNo] = kv;
            Melden(egekoNo, titel);
            return new XElement("documentResult", new XElement("EgekoNo", egekoNo));
        }

        private void Melden(string egekoNo, string titel)
        {
            var kv = _kvs[egekoNo];
            _postfach.Add(new XElement("mail",
                new XElement("Key", "M" + (_postfach.Count + 1).ToString("D6")),
                new XElement("EgekoNo", egekoNo),
                new XElement("EgekoType", "KV"),
                new XElement("Sender", "egeko"),
                new XElement("Receiver", (string)kv.Element("KvKopf").Element("Leistungserbringer")?.Element("IkNummer") ?? ""),
                new XElement("SentAt", DateTime.Now),
                new XElement("Title", titel),
                new XElement("Text", titel + ": eKV " + egekoNo + ", Status " + StatusVon(kv))));
        }

        private static string StatusVon(XElement kv) => (string)kv.Element("KvKopf").Element("Status");

        private static XElement NichtGefunden(string egekoNo) => Fehler("notFound", "201", "EgekoNo", "kein KV mit Nummer " + egekoNo);

        private static XElement Fehler(string typ, string code, string feld, string text)
        {
            return new XElement("fault", new XElement("Typ", typ), new XElement("Code", code), new XElement("Feld", feld), new XElement("Fehler", text));
        }
    }
}
