using Pin.EKV;
using System;
using System.Text;
using System.Reflection;
using System.Xml.Linq;
using System.Net;
using System.IO;
using System.Collections.Generic;
using System.Linq;

namespace Pin.EKV
{
    /// <summary>
    /// liefert ein Ergebnis einer Abfrage über den eKV-Webservice der optadata
    /// </summary>
    enum EgekoResultTypes
    {
        /// <summary>
        /// Fehler bei der Antwort
        /// </summary>
        fault,
        /// <summary>
        /// Rückgabewert war eine Mail
        /// </summary>
        mail,
        /// <summary>
        /// Rückgabewert war eine Medium (z.B. PDF mit Rezeptscan OnPay oder Betraflung-Akzept)
        /// </summary>
        media,
        /// <summary>
        /// Rückgabewert war das KV (document template San)
        /// </summary>
        templateSan,
        /// <summary>
        /// Fehler beim zerlegen/lesen des XML
        /// </summary>
        xmlException,
        /// <summary>
        /// Rückgabewert war ein documentResult
        /// </summary>
        documentResult,
        /// <summary>
        /// Rückgabewert war eine searchResult
        /// </summary>
        searchResult

    }
    /// <summary>
    /// Versenden und empfangen von eKV's und Mails
    /// </summary>
    public class EgekoKvVersand
    {
        /// <summary>
        /// Logger
        /// </summary>
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(EgekoKvVersand));
        /// <summary>
        /// liefert bzw. bestimmt ob eine Überprüfung der Dateianhänge entfällt (Dateityp, Vorhandensein)
        /// </summary>
        public bool NoDocumentCheck { get; set; }
        /// <summary>
        /// liefert bzw. bestimmt, ob eine Konvertierung der TIF-Dateien in PDF erfolgt
        /// </summary>
        public bool NoDocumentConvert { get; set; }
        /// <summary>
        /// prüft die Verbindung zum eKV-Webservice
        /// </summary>
        /// <returns>Fehler des Webservice oder null, wenn die Verbindung besteht</returns>
        public EgekoFault CheckConnection()
        {
            // Only the password length is logged. Unlike the other public entry points, a fault
            // here is returned, not thrown.
            log.Info($"Prüfe Verbindung, uri={_uri}, user={_user}, länge pass={_pass.Length}");

            XDocument antwort;

            //GetVersion-Anfrage
            EgekoResultTypes ergebnisTyp = DoEgekoRequest(_xmlService.GetVersion(), out antwort);
            // Only a fault counts as failure. An xmlException or any other result type still
            // returns null, meaning reachable.
            if (ergebnisTyp == EgekoResultTypes.fault)
            {
                EgekoFault egekoFault = _xmlService.ReadFault(antwort);
                log.Fatal("CheckConnection, Fehler bei GetVersion: " + egekoFault.ToString());
                return egekoFault;
            }
            log.Debug("CheckConnection, egeko-Service bereit.");
            return null;
        }
        /// <summary>
        /// holt alle neuen Mails aus dem Posteingang des eKV-Systems der optadata ab und 
        /// gibt diese als Mail-Objekte zurück,wobei bereits bekannte Mails nicht mehr geladen werden, muss die Aufrufende Applikation festlegen, welche Mails die bereits Bekannten sind
        /// </summary>
        /// <param name="existingMailKeys">Mailkeys von bereits bekannten Mails</param>
        /// <returns>Liste von Mail-Objekten</returns>
        public List<Mail> EmpfangeMail(List<string> existingMailKeys)
        {
            log.Info($"Start EmpfangeMail, uri={_uri}, user={_user}, länge pass={_pass.Length}");

            // The property is copied onto the XML service at the start of every call, so a change
            // takes effect with the next call.
            _xmlService.NoDocumentConvert = NoDocumentConvert;
            XDocument antwort;

            //GetVersion-Anfrage
            if (DoEgekoRequest(_xmlService.GetVersion(), out antwort) == EgekoResultTypes.fault)
            {
                EgekoFault egekoFault = _xmlService.ReadFault(antwort);
                log.Fatal("EmpfangeMail, Fehler bei GetVersion: " + egekoFault.ToString());
                throw new ArgumentException(egekoFault.ToString());
            }
            log.Debug("EmpfangeMail, egeko-Service bereit.");

            log.Info("Start Mails abholen");
            // Mails abholen
            List<Mail> mailList = GetIncomingMail(false,existingMailKeys);
            log.Info("Ende Mails abholen");
            return mailList;
        }
        /// <summary>
        /// arbeitet die Listen der zu sendenden, erneut zu sendenden, zu stornierenden und abzuholenden KV's mit dem eKV-System der optadata ab
        /// </summary>
        public void SendenUndEmpfangenKvs()
        {
            // The queues are worked in a fixed order: send, resend, abandon, retrieve. Results are
            // written onto the KvAntrag objects the caller added. Entries stay in their queues
            // afterwards.
            log.Info($"Start SendenUndEmpfangenKvs, uri={_uri}, user={_user}, länge pass={_pass.Length}");

            //egeko Dokumente auslesen ?
            _xmlService.NoDocumentConvert = NoDocumentConvert;

            XDocument antwort;

            //GetVersion-Anfrage
            if (DoEgekoRequest(_xmlService.GetVersion(), out antwort) == EgekoResultTypes.fault)
            {
                EgekoFault egekoFault = _xmlService.ReadFault(antwort);
                log.Fatal("SendenUndEmpfangenKvs, Fehler bei GetVersion: " + egekoFault.ToString());
                throw new ArgumentException(egekoFault.ToString());
            }
            log.Debug("SendenUndEmpfangenKvs, egeko-Service bereit.");

            //KV's versenden
            log.Debug($"SendenUndEmpfangenKvs, WorkQueue({nameof(_sendQueue)}), {_sendQueue.Count} Einträge");
            // WorkQueue only sets NaechsteAktion to retrieve here. A KV sent in this run is
            // fetched only if the caller adds it to the retrieve queue.
            WorkQueue(_sendQueue, _xmlService.SendDocumentTemplate, EgekoOperations.sendDocumentTemplate);

            //KV's erneut senden
            log.Debug($"SendenUndEmpfangenKvs, WorkQueue({nameof(_reSendQueue)}), {_reSendQueue.Count} Einträge");
            WorkQueue(_reSendQueue,_xmlService.ResendDocumentTemplate,EgekoOperations.resendDocumentTemplate);

            //KV's stornieren
            log.Debug($"SendenUndEmpfangenKvs, WorkQueue({nameof(_abandonQueue)}), {_abandonQueue.Count} Einträge");
            WorkQueue(_abandonQueue,_xmlService.AbandonDocumentTemplate,EgekoOperations.abandonDocumentTemplate);

            //KV's/Antwort abholen
            log.Debug($"SendenUndEmpfangenKvs, WorkQueue({nameof(_retrieveQueue)}), {_retrieveQueue.Count} Einträge");
            WorkQueue(_retrieveQueue,_xmlService.GetDocumentTemplateSan,EgekoOperations.getDocumentTemplateSan);

            log.Info("Ende SendenUndEmpfangenKvs");
        }
        /// <summary>
        /// prüft, ob zur eKV-Nummer ein KV im eKV-System existiert
        /// </summary>
        /// <param name="egekoNo">egeko-Nummer des KVs</param>
        /// <returns></returns>
        public bool CheckEgekoNoExists(string egekoNo)
        {
            log.Info($"Start CheckEgekoNoExists, uri={_uri}, user={_user}, länge pass={_pass.Length}");

            //egeko Dokumente auslesen ?
            _xmlService.NoDocumentConvert = NoDocumentConvert;

            XDocument antwort;

            //GetVersion-Anfrage
            if (DoEgekoRequest(_xmlService.GetVersion(), out antwort) == EgekoResultTypes.fault)
            {
                EgekoFault egekoFault = _xmlService.ReadFault(antwort);
                log.Fatal("CheckEgekoNoExists, Fehler bei GetVersion: " + egekoFault.ToString());
                throw new ArgumentException(egekoFault.ToString());
            }
            log.Debug("CheckEgekoNoExists, egeko-Service bereit.");

            // Any result other than templateSan, including a fault or unreadable XML, gives false.
            // Network errors still surface as WebException.
            return DoEgekoRequest(_xmlService.GetDocumentTemplateSan(egekoNo),out antwort) == EgekoResultTypes.templateSan;
        }

        /// <summary>
        /// liefert das KV, welches zur übergebenen eKV-Nummer gehört
        /// </summary>
        /// <param name="egekoNo">eKV-Nummer</param>
        /// <returns></returns>
        public KvAntrag GetSingleEgekoKv(string egekoNo)
        {
            log.Info($"Start GetSingleEgekoKv, uri={_uri}, user={_user}, länge pass={_pass.Length}");

            //egeko Dokumente auslesen ?
            _xmlService.NoDocumentConvert = NoDocumentConvert;

            XDocument antwort;

            //GetVersion-Anfrage
            if (DoEgekoRequest(_xmlService.GetVersion(), out antwort) == EgekoResultTypes.fault)
            {
                EgekoFault egekoFault = _xmlService.ReadFault(antwort);
                log.Fatal("GetSingleEgekoKv, Fehler bei GetVersion: " + egekoFault.ToString());
                throw new ArgumentException(egekoFault.ToString());
            }
            log.Debug("GetSingleEgekoKv, egeko-Service bereit.");

            //KV/Antwort abholen
            if (DoEgekoRequest(_xmlService.GetDocumentTemplateSan(egekoNo), out antwort) != EgekoResultTypes.templateSan)
            {
                log.Info($"GetSingleEgekoKv, KV mit Nummer {egekoNo} nicht gefunden.");
                return null;
            }

            var kvAntrag = new KvAntrag();

            // The result is what ReadDocumentTemplate returns after filling the new KvAntrag.
            return _xmlService.ReadDocumentTemplate(antwort, kvAntrag);
        }
        /// <summary>
        /// führt eine Anfrage an den eKV-Webservice der optadata durch und gibt das Ergebnis der Anfrage als XML-Dokument zurück
        /// </summary>
        /// <param name="anfrage">XML-Anfrage an den Webservice</param>
        /// <param name="antwort">XML-Antwort vom Webservice</param>
        /// <returns>Ergebnistyp der Antwort</returns>
        private EgekoResultTypes DoEgekoRequest(XElement anfrage,out XDocument antwort)
        {           
            // Precondition: the request element must carry an operation attribute, or this line
            // throws. The value is used only in log messages.
            string operation = anfrage.Attribute("operation").ToString();

            // ServicePointManager settings are process-wide. This line and the protocol setting
            // below affect every HTTP request in the application, not just this one.
            ServicePointManager.Expect100Continue = true;

            //egeko-Webservice ist nur mit bestimmten SSL-Protokollen zu erreichen. Da die .Net-Version auf dem Rechner vom Client unbekannt ist,
            //geben wir die Protokolle TLS 1.1 und TLS 1.2 ausdrücklich an, um Konflikte zu vermeiden, die bei einigen .Net-Versionen auftreten
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

            //Request an die URL
            HttpWebRequest request = null;

            //Antwort
            WebResponse response = null;

            //Request erstellen
            request = (HttpWebRequest)WebRequest.Create(_uri);

            //http-Method setzen
            request.Method = "POST";

            //Content-Type setzen
            request.ContentType = "text/xml";

            //Verbindung offen halten
            request.KeepAlive = true; 

            //Headereintrag erstellen
            string authInfo = "Basic ";

            //eigener Eintrag
            string eigeneKennung = _user + ":" + _pass;

            //Umwandeln von Kennung und Kennwort in die notwendige base64-Form
            string eigeneKennungBase64 = Convert.ToBase64String(Encoding.UTF8.GetBytes(eigeneKennung));

            //Eintrag zusammenbauen
            authInfo += eigeneKennungBase64;

            //Headereintrag setzen
            request.Headers.Add("Authorization", authInfo);

            // The Basic header is built by hand from UTF-8 bytes, so non-ASCII credentials work.
            // Example: user "a", pass "b" gives "a:b", sent as "Basic YTpi".
            log.Debug("eKV-Abfrage mit UTF8-Auth");

            //Header muss gleich mitgeschickt werden
            request.PreAuthenticate = true;

            //XML als Request rausschicken
            log.Debug($"GetRequest für {operation}");
            StreamWriter wr;
            try
            {
                // WriteLine adds a line break after the XML. Closing the writer also closes the
                // request stream, which completes the body.
                wr = new StreamWriter(request.GetRequestStream());
                wr.WriteLine(anfrage.ToString());
                wr.Flush();
                wr.Close();
                wr.Dispose();
            }
            catch (WebException webex)
            {
                log.Fatal($"Fehler bei GetRequest für {operation}:", webex);
                // Only WebException is logged here; other exceptions propagate without this log
                // entry.
                throw;
            }

            //Result
            try
            {
                // GetResponse throws WebException for HTTP error status codes. A fault body sent
                // with such a status is therefore not parsed into a fault result; it ends the
                // calling run.
                response = request.GetResponse();
            }
            catch (WebException webex)
            {
                log.Fatal($"Fehler bei GetResponse für {operation}:", webex);
                throw;
            }

            // Without an explicit encoding, StreamReader decodes as UTF-8 unless a byte order mark
            // says otherwise.
            StreamReader reader = new StreamReader(response.GetResponseStream());
            string result = reader.ReadToEnd();
            reader.Close();
            reader.Dispose();

            try
            {
                // A body that cannot be parsed does not throw. antwort becomes null and
                // xmlException is returned, so callers must not read antwort in that case.
                antwort = XDocument.Parse(result);
            }
            catch (System.Xml.XmlException ex)
            {
                log.Fatal("Fehler bei GetRequest XDocument.Parse, xmlException:", ex);
                log.Fatal($"Fehler bei GetRequest XDocument.Parse, Länge Result = {result.Length}");
                antwort = null;
                return EgekoResultTypes.xmlException;
            }
            // Classification is left to the XML service. fault means the service answered with a
            // fault document, not that the transport failed.
            return _xmlService.ResponseType(antwort);
        }


        /// <summary>
        /// liest Emails aus dem eKV-Postfach ein und gibt diese als Liste von Email-Objekten zurück
        ///  -> wichtige Tipps: https://docs.optadata.net/ekv/infos4dev/18001
        /// </summary>
        /// <param name="unreadOnly">nur die ungelesenen Nachrichten aus dem Postfach laden ?</param>
        /// <param name="existingMailKeys">Mailkeys von bereits bekannten Mails, diese werden nicht erneut geladen</param>
        /// <returns></returns>
        private List<Mail> GetIncomingMail(bool unreadOnly, List<string> existingMailKeys)
        {
            // A fault while listing the inbox only yields an empty key list, so this method then
            // returns no mail instead of throwing.
            List<string> messageKeys = GetInboxMessageKeys(unreadOnly);

            log.Debug($"GetIncomingMail, Anzahl Nachrichten: {messageKeys.Count}, nur ungelesene laden:{unreadOnly}");

            //vermeide das erneute abholen bereits bekannter Mails
            List<string> recievedMessageKeys = messageKeys.Except(existingMailKeys).ToList();

            log.Debug($"GetIncomingMail, Anzahl bereits bekannter Nachrichten: {existingMailKeys.Count}, noch abzuholend: {recievedMessageKeys.Count}");

            //lege Liste an für die Mails
            var mailList = new List<Mail>(messageKeys.Count);

            //Liste zurücksetzen
            mailList.Clear();

            var receiveNo = 0;

            //für jeden Nachrichtenschlüssel hole die zugehörige Nachricht vom Server
            foreach (var key in recievedMessageKeys)
            {
                // receiveNo counts every attempted key, faulted ones included, against the
                // filtered total. Example: 3 keys with the second faulting raises events 1/3 and
                // 3/3.
                receiveNo++;

                //hole Nachricht (GetMessageByKey-Operation mit aktuellem Key)
                XDocument antwort;
                var ergebnisTyp = DoEgekoRequest(_xmlService.GetMessageByKey(key), out antwort);
                if (ergebnisTyp == EgekoResultTypes.fault)
                {
                    EgekoFault egekoFault = _xmlService.ReadFault(antwort);
                    log.Debug($"GetMessageByKey, Fehler in Antwort auf GetMessageByKey. Messagekey \"{key}\", Fehler \"{egekoFault}\"");
                }
                else if (ergebnisTyp == EgekoResultTypes.mail)
                {
                    // The event is raised only for mail results and before ReadMail. Faulted keys
                    // are logged at Debug level and are absent from the returned list.
                    MailReceiving?.Invoke(this, new MailEventArgs(receiveNo, recievedMessageKeys.Count));

                    //und mache aus der Antwort ein Mail-Objekt, das Mail-Objekt legt die egeko-Messages ab
                    mailList.Add(_xmlService.ReadMail(antwort));
                }
            }
            return mailList;
        }

        /// <summary>
        /// liefert die Posteingangsschlüssel
        /// </summary>
        /// <param name="unreadOnly">nur die ungelesenen Nachrichten aus dem Postfach zurückgeben ?</param>
        /// <returns></returns>
        private List<string> GetInboxMessageKeys(bool unreadOnly)
        {
            List<string> searchInboxResultList = new List<string>();
            XDocument antwort;

            // Only a searchResult fills the list. A fault, xmlException or any other type returns
            // an empty list.
            EgekoResultTypes ergebnisTyp = DoEgekoRequest(unreadOnly ? _xmlService.GetInboxUnreadMessages() : _xmlService.GetInboxMessages(),
                out antwort);
            if (ergebnisTyp == EgekoResultTypes.fault)
            {
                EgekoFault egekoFault = _xmlService.ReadFault(antwort);
                log.Debug("GetInboxUnreadMessages, Fehler in Antwort auf GetInboxUnreadMessages" + egekoFault.ToString());
            }
            else if (ergebnisTyp == EgekoResultTypes.searchResult)
            {
                log.Debug("GetInboxUnreadMessages, Antwort auf GetInboxUnreadMessages ist SearchResult");
                searchInboxResultList = _xmlService.ReadSearchResult(antwort);
            }
            return searchInboxResultList;
        }

        /// <summary>
        /// arbeitet die Queue ab (per Delegate übergebene Operation wird für die übergebenen KVA's ausgeführt)
        /// </summary>
        /// <param name="queue"></param>
        /// <param name="del"></param>
        /// <param name="egekoOperation"></param>
        private void WorkQueue(List<KvAntrag> queue, EgekoOpDelegate del,EgekoOperations egekoOperation)
        {
            // Each KVA is handled on its own: a fault is stored on the KVA and the loop continues.
            // A WebException from DoEgekoRequest ends the whole run and leaves later entries
            // untouched.
            for (int i=0; i<queue.Count;i++)
            {
                KvAntrag kva = queue[i];
                XDocument antwort;
                EgekoResultTypes ergebnisTyp = DoEgekoRequest(del(kva),out antwort);
                if (ergebnisTyp == EgekoResultTypes.fault)
                {
                    EgekoFault egekoFault = _xmlService.ReadFault(antwort);
                    log.Debug("WorkQueue, Fehler in Antwort auf KVA " + egekoFault.ToString());
                    kva.EgekoFault = egekoFault;
                }
                else if (ergebnisTyp ==EgekoResultTypes.documentResult)
                {
                    log.Debug("WorkQueue, Antwort auf KVA ist egeko-Nummer");
                    kva.EgekoNo = _xmlService.ReadEgekoNumber(antwort);
                }

                else if (ergebnisTyp ==EgekoResultTypes.templateSan)
                {
                    log.Debug("WorkQueue, Antwort auf KVA ist KVA");
                    _xmlService.ReadDocumentTemplate(antwort,kva);
                }
                // XmlText is overwritten whatever the outcome. It is null after an xmlException.
                kva.XmlText = antwort?.ToString();
                // LetzteAktion and its timestamp are set even when the answer was a fault.
                kva.VersandStatus.LetzteAktion = egekoOperation;
                kva.VersandStatus.LetzteAktionDatum = DateTime.Now;

                // NaechsteAktion: send and resend lead to retrieve; abandon leads to fertig.
                // Retrieve repeats while the status is Offen, otherwise it fetches the response
                // document and moves to fertig. This is set even after a fault.
                switch (egekoOperation)
                {
                    case EgekoOperations.getVersion:
                        //wird nie in die Queue der KVA's aufgenommen
                        break;
                    case EgekoOperations.sendDocumentTemplate:
                        kva.VersandStatus.NaechsteAktion = EgekoOperations.getDocumentTemplateSan;
                        break;
                    case EgekoOperations.getDocumentTemplateSan:
                        //Service kann eine Antwort noch nicht senden weil sie nicht fertig ist
                        if (kva.KvKopf.Status==EgekoKvStatus.Offen)
                        {
                            kva.VersandStatus.NaechsteAktion = EgekoOperations.getDocumentTemplateSan;
                            break;
                        }
                        // GetResponseDocument never throws for service-side errors; it only logs.
                        // NaechsteAktion still becomes fertig afterwards.
                        GetResponseDocument(kva);
                        kva.VersandStatus.NaechsteAktion = EgekoOperations.fertig;
                        break;
                    case EgekoOperations.abandonDocumentTemplate:
                        kva.VersandStatus.NaechsteAktion = EgekoOperations.fertig;
                        break;
                    case EgekoOperations.resendDocumentTemplate:
                        kva.VersandStatus.NaechsteAktion = EgekoOperations.getDocumentTemplateSan;
                        break;
                 
                }

            }
           
        }
        /// <summary>
        /// Ergebnisdokument des KV's abholen
        /// </summary>
        /// <param name="kva"></param>
        private void GetResponseDocument(KvAntrag kva)
        {
            log.Info($"Start GetResponseDocument, uri={_uri}, user={_user}, länge pass={_pass.Length}");

            XDocument antwort;
            var ergebnisTyp = DoEgekoRequest(_xmlService.GetResponseDocumentByEgekoNo(kva.EgekoNo), out antwort);

            // Nothing here throws or returns early. Every non-media result is logged by the final
            // check as well, and the caller carries on.
            if (ergebnisTyp == EgekoResultTypes.xmlException)
            {
                log.Fatal($"GetResponseDocument, XML-Fehler bei GetResponseDocumentByEgekoNo, egeko-Nummer {kva.EgekoNo}");
            }
            if (ergebnisTyp == EgekoResultTypes.fault)
            {
                EgekoFault egekoFault = _xmlService.ReadFault(antwort);
                log.Fatal("GetResponseDocument, Fehler bei GetResponseDocumentByEgekoNo: " + egekoFault.ToString());
            }
            if (ergebnisTyp == EgekoResultTypes.media)
            {
                // The response document is written into kva; only a media result reaches it.
                _xmlService.ReadResponseDocument(antwort, kva);
            }
            else
            {
                log.Fatal($"GetResponseDocument, Ergebnistyp \"media\" erwartet, aber {ergebnisTyp} bekommen.");
            }
        }


        /// <summary>
        /// Liste der KVA's, die versendet werden sollen
        /// </summary>
        private List<KvAntrag> _sendQueue = new List<KvAntrag>();
        /// <summary>
        /// Liste der KVA's, die erneut versendet werden sollen
        /// </summary>
        private List<KvAntrag> _reSendQueue = new List<KvAntrag>();
        /// <summary>
        /// Liste der KVA's, die storniert werden sollen
        /// </summary>
        private List<KvAntrag> _abandonQueue = new List<KvAntrag>();
        /// <summary>
        /// Liste der KVA's, die abgefragt werden sollen
        /// </summary>
        private List<KvAntrag> _retrieveQueue = new List<KvAntrag>();
        /// <summary>
        /// Liste der Mails, die versendet werden sollen
        /// </summary>
        private List<Mail> _outgoingMail = new List<Mail>();
        /// <summary>
        /// eigene IK-Nummer
        /// </summary>
        private string _eigeneIk = "";
        /// <summary>
        /// ID der verwendeten Software
        /// </summary>
        private string _softwareId = "";
        /// <summary>
        /// URI zum Service
        /// </summary>
        private string _uri = "";
        /// <summary>
        /// Benutzername zum Service
        /// </summary>
        private string _user = "";
        /// <summary>
        /// Passwort zum Service
        /// </summary>
        private string _pass = "";
        /// <summary>
        /// baut die Webserivce-Schnittstelle von optadata auf
        /// </summary>
        EgekoXMLService _xmlService;
        /// <summary>
        /// Serviceklasse
        /// </summary>
        /// <param name="eigeneIk">8-stellige IK-Nummer des Leistungserbringers</param>
        /// <param name="softwareId">einmalig vergebene 5-stellige Software-Nr, die vom Datenbanken-Dienst der Spectrum K Software GmbH vergeben wird</param>
        /// <param name="uri">wenn leer, wird die Live-URI gesetzt, ungleich leer bedeutet Demomodus</param>
        /// <param name="user">eKV-Benutzername</param>
        /// <param name="pass">eKV-Kennwort</param>
        public EgekoKvVersand(string eigeneIk, string softwareId, string uri, string user, string pass)
        {
            // Configure() with no arguments loads the log4net section of the application config,
            // and does so on every construction.
            log4net.Config.XmlConfigurator.Configure();

            log.Debug($"{typeof(EgekoKvVersand).Assembly.GetName()} initialisert, eigeneIk={eigeneIk}, softwareId={softwareId}");
            //wenn die URI nicht angegeben ist, dann die als Live-URI vorschlagen
            if (string.IsNullOrEmpty(uri))
            {
                uri = "https://ws.optadata.com/egeko-service-v2/xmlservice";
            }
            // Only user and pass are required. eigeneIk and softwareId are passed on unchecked.
            if (string.IsNullOrEmpty(user))
            {
                throw new ArgumentNullException("user", "kein Benutzername angegeben");
            }
            if (string.IsNullOrEmpty(pass))
            {
                throw new ArgumentNullException("pass", "kein Kennwort angegeben");
            }

            _eigeneIk = eigeneIk;
            _softwareId = softwareId;
            _uri = uri;
            _user = user;
            _pass = pass;

            // The XML service is built once with IK and software id. Changing either needs a new
            // instance.
            _xmlService = new EgekoXMLService(_eigeneIk, _softwareId);
        }
        /// <summary>
        /// fügt ein KVA der Liste der zu versendenden KVA's hinzu
        /// </summary>
        /// <param name="kva"></param>
        public void AddKvToSendQueue(KvAntrag kva)
        {
            // ValidateKv throws one ArgumentException listing all problems. In that case the KVA
            // is not queued.
            ValidateKv(kva);
            _sendQueue.Add(kva);
        }
        /// <summary>
        /// fügt ein KVA der Liste der zu erneut zu versendenden KVA's hinzu
        /// </summary>
        /// <param name="kva"></param>
        public void AddKvToResendQueue(KvAntrag kva)
        {
            // A resend needs both a valid KV and the egeko number assigned by an earlier send.
            ValidateKv(kva);
            if (string.IsNullOrEmpty(kva.EgekoNo))
            {
                throw new ArgumentException("Egeko-Nummer darf bei einem erneut zu sendenden KV nicht leer sein.");
            }
            _reSendQueue.Add(kva);
        }
        /// <summary>
        /// fügt ein KVA der Liste der zu stornierenden KVA's hinzu
        /// </summary>
        /// <param name="kva"></param>
        public void AddKvToAbandonQueue(KvAntrag kva)
        {
            // Abandon and retrieve skip ValidateKv; only the egeko number is required. The same
            // KVA added twice is processed twice.
            if (string.IsNullOrEmpty(kva.EgekoNo))
            {
                throw new ArgumentException("Egeko-Nummer darf bei einem zu stornierenden KV nicht leer sein.");
            }
            _abandonQueue.Add(kva);
        }
        /// <summary>
        /// fügt ein KVA der Liste der abzufragenden KVA's hinzu
        /// </summary>
        /// <param name="kva"></param>
        public void AddKvToRetrieveQueue(KvAntrag kva)
        {
            if (string.IsNullOrEmpty(kva.EgekoNo))
            {
                throw new ArgumentException("Egeko-Nummer darf bei einem abzuholenden KV nicht leer sein.");
            }
            _retrieveQueue.Add(kva);
        }
        /// <summary>
        /// validiert das Kv
        /// </summary>
        /// <param name="kva"></param>
        private void ValidateKv(KvAntrag kva)
        {
            // Problems are collected instead of stopping at the first, so the caller gets the
            // complete list in one exception.
            StringBuilder sb = new StringBuilder(2048);
            string thema;

            //prüfen Anhänge
            if (!NoDocumentCheck)
            {

                // NoDocumentCheck skips only the attachment checks. Provider, insured person,
                // payer and positions are always validated.
                thema = "Dateianhänge: ";

                //mindestens ein Datei muss angehängt sein, auch beim bestücken kva
                if (kva.KvKopf.FileNames.Count == 0)
                {
                    sb.AppendLine(thema + "Keine Dateianhänge (Rezept-Scan) vorhanden");
                }

                //prüfe die angehängten Dateien
                foreach (var fileName in kva.KvKopf.FileNames)
                {
                    var validationResult = ValidateFile(fileName);
                    if (!string.IsNullOrEmpty(validationResult))
                    {
                        sb.AppendLine(thema + $"Datei \"{fileName}\": " + validationResult);
                    }
                }
            }

            thema = "Leistungserbringer: ";
            var le = kva.KvKopf.Leistungserbringer;
            if (string.IsNullOrEmpty(le.IkNummer))
            {
                sb.AppendLine(thema + "IK-Nr. fehlt");
            }
            if (string.IsNullOrEmpty(le.Ort))
            {
                sb.AppendLine(thema + "Ort. fehlt");
            }
            if (string.IsNullOrEmpty(le.Strasse))
            {
                sb.AppendLine(thema + "Strasse fehlt");
            }
            if (string.IsNullOrEmpty(le.Plz))
            {
                sb.AppendLine(thema + "Plz fehlt");
            }
            if (string.IsNullOrEmpty(le.Name))
            {
                sb.AppendLine(thema + "Name fehlt");
            }

            thema = "Versicherter: ";
            var kunde = kva.KvKopf.Kunde;
            if (string.IsNullOrEmpty(kunde.VorName))
            {
                sb.AppendLine(thema + "Vorname fehlt");
            }
            if (string.IsNullOrEmpty(kunde.NachName))
            {
                sb.AppendLine(thema + "Nachname fehlt");
            }
            if (string.IsNullOrEmpty(kunde.VersNummer))
            {
                sb.AppendLine(thema + "Vers.Nr. fehlt");
            }
            if (string.IsNullOrEmpty(kunde.VersStatus))
            {
                sb.AppendLine(thema + "Vers.Status fehlt");
            }
            if (string.IsNullOrEmpty(kunde.Ort))
            {
                sb.AppendLine(thema + "Ort. fehlt");
            }
            if (string.IsNullOrEmpty(kunde.Strasse))
            {
                sb.AppendLine(thema + "Strasse fehlt");
            }
            if (string.IsNullOrEmpty(kunde.Plz))
            {
                sb.AppendLine(thema + "Plz fehlt");
            }

            thema = "Kasse: ";
            var kasse = kva.KvKopf.Kasse;
            if (string.IsNullOrEmpty(kasse.IkNummer))
            {
                sb.AppendLine(thema + "IK-Nr. fehlt");
            }
            if (string.IsNullOrEmpty(kasse.Name))
            {
                sb.AppendLine(thema + "Name fehlt");
            }
            if (string.IsNullOrEmpty(le.Plz))
            {
                sb.AppendLine(thema + "Plz fehlt");
            }

            // An empty Positionen list passes. Only a value of exactly 0 is rejected for quantity
            // and prices; negative values pass.
            foreach(var pos in kva.KvKopf.Positionen)
            {
                thema = "Position: " + pos.PosNo.ToString();

                if(string.IsNullOrEmpty(pos.HimiNummer) & string.IsNullOrEmpty(pos.Pzn))
                {
                    sb.AppendLine(thema + "weder Hilfsmittelnummer noch PZN angegeben");
                }
                if (pos.Menge==0)
                {
                    sb.AppendLine(thema + "Menge ist 0");
                }
                if (pos.EinzelPreisNetto == 0)
                {
                    sb.AppendLine(thema + "Nettopreis ist 0");
                }
                if (pos.EinzelPreisBrutto == 0)
                {
                    sb.AppendLine(thema + "Bruttopreis ist 0");
                }
                if (pos.Menge == 0)
                {
                    sb.AppendLine(thema + "Menge ist 0");
                }
            }
            // The exception message holds one line per problem.
            if (sb.Length > 0)
            {
                throw new System.ArgumentException(sb.ToString());
            }
        }
        /// <summary>
        /// es ist möglich Dateien an ein KV anzuhängen. Diese Anhänge werden mit dieser Funktion geprüft.
        /// Parameter:  fileName = Dateiname eines Anhangs (PDF, TIF, TIFF oder JPG)
        /// </summary>
        /// <param name="fileName"></param>
        private string ValidateFile(string fileName)
        {
            StringBuilder sb = new StringBuilder(1024);

            // The extension is compared in upper case, so ".pdf" and ".Pdf" pass, while ".jpeg"
            // does not.
            var extensions = new List<string>(new string[] { ".PDF", ".TIF", ".TIFF", ".JPG" });
            if (!extensions.Contains(Path.GetExtension(fileName).ToUpper()))
            {
                sb.AppendLine("Als Dateityp darf nur " + string.Join(",", extensions.ToArray()) + " verwendet werden.");
            }

            //Die Datei sollte auf dem System vorhanden sein
            if (!File.Exists(fileName))
            {
                sb.AppendLine("Datei wurde nicht gefunden.");
            }

            //Wenn ein leerer Text zurückgegeben wird, ist die Datei in Ordnung
            if (sb.Length == 0) return "";

            //ansonsten wird die Liste der Fehlermeldungen zurückgegeben
            return sb.ToString();
        }

        /// <summary>
        /// The signature matches the request builders of the XML service, so WorkQueue can run any
        /// of them per KVA.
        /// </summary>
        private delegate XElement EgekoOpDelegate(KvAntrag kva);

        public delegate void MailReceivingHandler(object sender, MailEventArgs mailEventArgs);

        /// <summary>
        /// Raised synchronously on the calling thread, once per fetched mail, before that mail is
        /// parsed.
        /// </summary>
        public event MailReceivingHandler MailReceiving;
    }

}
