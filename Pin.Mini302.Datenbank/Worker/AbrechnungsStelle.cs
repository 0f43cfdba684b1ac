namespace Pin.Mini302.Datenbank.Worker
{
    /// <summary>
    /// Externe Abrechnungsstelle, über die ein Mandant abrechnen kann (AS Bremen)
    /// </summary>
    public class AbrechnungsStelle
    {
        public int IkNummer { get; set; }
        public string Name { get; set; }
        public string AnschriftZeile1 { get; set; }
        public string AnschriftZeile2 { get; set; }
        public string Strasse { get; set; }
        public string Plz { get; set; }
        public string Ort { get; set; }

        /// <summary>
        /// Mailadresse, an die die Abrechnungsdateien geschickt werden
        /// </summary>
        public string AbrechnungsmailAdresse { get; set; }

        /// <summary>
        /// Kennwort des Zip-Archivs mit den Abrechnungsdateien
        /// </summary>
        public string ZipKennwort { get; set; }

        /// <summary>
        /// Genehmigungsschreiben der eKVs mitschicken
        /// </summary>
        public bool SendGenehmigungsDok { get; set; }

        /// <summary>
        /// Every call builds a new instance with fixed values, so changes to it stay with that
        /// caller. IkNummer has the nine digits that IK numbers need in MandantValidator.
        /// </summary>
        public static AbrechnungsStelle GetAsBremen()
        {
            return new AbrechnungsStelle
            {
                IkNummer = 330400027,
                Name = "AS Bremen",
                AnschriftZeile1 = "AS Abrechnungsstelle für Heil-, Hilfs-",
                AnschriftZeile2 = "und Pflegeberufe AG",
                Strasse = "Am Wall 96-98",
                Plz = "28195",
                Ort = "Bremen",
                AbrechnungsmailAdresse = "abrechnung@as-bremen.de",
                ZipKennwort = "AsBremen302",
                SendGenehmigungsDok = true
            };
        }
    }
}
