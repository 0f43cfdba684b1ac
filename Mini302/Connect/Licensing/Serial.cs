namespace Pin.Mini302.Connect.Licensing
{
    /// <summary>
    /// Auswertung der Lizenzangaben, die der Lizenzserver zum Produktschlüssel liefert.
    /// </summary>
    public class Serial
    {
        /// <summary>
        /// Anzahl der lizenzierten Mandanten; ohne gültige Angabe ist es ein Mandant.
        /// </summary>
        public int AnzahlMandantenFromLicense(string mandantenLizenz)
        {
            int anzahl;
            // Null, empty, non-numeric, zero or negative input all give one mandant. For example,
            // "3" gives 3 and "0" gives 1.
            return int.TryParse(mandantenLizenz, out anzahl) && anzahl > 0 ? anzahl : 1;
        }
    }
}
