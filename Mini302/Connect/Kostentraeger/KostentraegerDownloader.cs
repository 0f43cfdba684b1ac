/*
 * Fetches a listing file from a base address, parses it into KostentraegerInfo, then downloads
 * every file it names into a local directory and returns the parsed listing. One WebClient serves
 * both steps, and all addresses are resolved against the same base.
 */
using System;
using System.IO;
using System.Net;
using System.Xml.Serialization;

namespace Pin.Mini302.Connect.Kostentraeger
{
    /// <summary>
    /// Lädt die Kostenträgerdateien vom Server: erst das Inhaltsverzeichnis info.xml, dann jede darin genannte Datei.
    /// </summary>
    public class KostentraegerDownloader
    {
        private const string InfoDatei = "info.xml";

        public KostentraegerInfo DownloadToDirectory(string verzeichnis, string url)
        {
            var basis = new Uri(url.EndsWith("/") ? url : url + "/");
            using (var client = new WebClient())
            {
                KostentraegerInfo info;
                using (var reader = new StringReader(client.DownloadString(new Uri(basis, InfoDatei))))
                {
                    info = (KostentraegerInfo)new XmlSerializer(typeof(KostentraegerInfo)).Deserialize(reader);
                }
                foreach (var datei in info.Dateien)
                {
                    // Only the file name part of each entry is kept, so every file lands directly
                    // in the target directory and its server address is built from that escaped
                    // name.
                    var name = Path.GetFileName(datei);
                    client.DownloadFile(new Uri(basis, Uri.EscapeDataString(name)), Path.Combine(verzeichnis, name));
                }
                return info;
            }
        }
    }
}
