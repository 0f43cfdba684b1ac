using System;
using System.IO;
using System.Net;
using System.Xml.Serialization;

namespace Pin.Mini302.Connect.KundenInfo
{
    /// <summary>
    /// Liest die Kundeninformation zu einem Produktschlüssel vom Lizenzserver: GET {url}/{Produktschlüssel}.xml.
    /// Kennt der Server den Schlüssel nicht, antwortet er mit einem HTTP-Fehler (WebException).
    /// </summary>
    public class KundenInfoReader
    {
        public KundenInfo GetKundenInfoFromProductKey(string productKey, string url)
        {
            // Trailing slashes are stripped before the single "/" is added, and the key is trimmed
            // and escaped. For example, key " ABCD " is requested as "ABCD.xml" under the base
            // address.
            var adresse = url.TrimEnd('/') + "/" + Uri.EscapeDataString(productKey.Trim()) + ".xml";
            using (var client = new WebClient())
            {
                var xml = client.DownloadString(adresse);
                using (var reader = new StringReader(xml))
                {
                    // A response that is not a KundenInfo document makes the serializer throw an
                    // InvalidOperationException.
                    return (KundenInfo)new XmlSerializer(typeof(KundenInfo)).Deserialize(reader);
                }
            }
        }
    }
}
