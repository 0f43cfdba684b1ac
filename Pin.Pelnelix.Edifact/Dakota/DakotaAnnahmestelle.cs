/*
 * Holds one receiving office as written to annahmest.ini: IK number, address and contact data,
 * certificate serial number and validity period.
 */
using System;
using System.Diagnostics;
using System.Security.Cryptography.X509Certificates;

namespace Pin.Pelnelix.Edifact.Dakota
{
    /// <summary>
    /// The debugger shows each entry as its IK number, a dash and the name.
    /// </summary>
    [DebuggerDisplay("{IkNummer}-{Name}")]
    public struct DakotaAnnahmestelle
    {
        public int IkNummer;
        public string Name;
        public string Strasse;
        public string Plz;
        public string Ort;
        public string Email;
        public string SerienNr;
        public string AnsprechPartner;
        public string Telefon;
        public string Fax;
        public string Pemp;
        public DateTime GueltigAb;
        public DateTime GueltigBis;
    }
}
