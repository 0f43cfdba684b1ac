/*
 * Describes one Dakota user certificate; ExtendCertFile needs exactly one entry marked Standard,
 * whose Verzeichnis holds annahme-sha256.key.
 */
using System;

namespace Pin.Pelnelix.Edifact.Dakota
{
    public class DakotaZertifikat
    {
        public int IkNummer { get; set; }
        public string AnzeigeName { get; set; }
        public string ZertifikatsName { get; set; }
        public DateTime GueltigAb { get; set; }
        public DateTime GueltigBis { get; set; }
        public string Verzeichnis { get; set; }
        public Boolean Standard { get; set; }
    }
}
