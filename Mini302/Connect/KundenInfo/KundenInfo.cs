/*
 * Plain data holder that XmlSerializer fills from the license server response in KundenInfoReader.
 * Each public property with a setter maps by name to an element of the XML. It bundles the
 * customer number and name, the end date and price of maintenance, and the licensed client count.
 * It also holds follow-up addresses for downloads and manuals, the highest allowed versions and
 * the mail server settings.
 */
using System;

namespace Pin.Mini302.Connect.KundenInfo
{
    /// <summary>
    /// Kunden-, Lizenz- und Wartungsangaben, die der Lizenzserver zu einem Produktschlüssel liefert (XML).
    /// </summary>
    public class KundenInfo
    {
        public string KundeNr { get; set; }
        public string KundeName { get; set; }
        /// <summary>
        /// XmlSerializer leaves a missing element at its default, so an absent date arrives as
        /// DateTime.MinValue.
        /// </summary>
        public DateTime WartungBis { get; set; }
        public double PreisWvJahrNetto { get; set; }
        public string MailAdresseWartung { get; set; }
        public string FaxNummerWvBestellung { get; set; }
        /// <summary>
        /// Serial.AnzahlMandantenFromLicense takes a string form of such a count; there, a value
        /// below one or one that cannot be parsed counts as one client.
        /// </summary>
        public int MandantenLizenz { get; set; }

        /// <summary>Adresse, unter der die Lizenzangaben künftig abzurufen sind (leer: unverändert)</summary>
        public string RedirectUrl { get; set; }
        public string KostentraegerUrl { get; set; }
        public string SetupUrl { get; set; }
        public string HandbuchUrl { get; set; }
        public int MaxVersionMajor { get; set; }
        public int MaxVersionMinor { get; set; }
        public int MaxVersionPatch { get; set; }

        public string DakotaSetupUrl { get; set; }
        public int DakotaVersionMajor { get; set; }
        public int DakotaVersionMinor { get; set; }
        public int DakotaVersionPatch { get; set; }
        public int DakotaVersionBuild { get; set; }

        public string PinMailSmtpServer { get; set; }
        public int PinMailPort { get; set; }
        public bool PinMailUseSsl { get; set; }
        public string PinMailUser { get; set; }
        public string PinMailPass { get; set; }
    }
}
