namespace Pin.Mini302.Datenbank.Enums
{
    /// <summary>
    /// Values start at 1, so an unset field (0) matches no named target, not even KeinVersand.
    /// </summary>
    public enum VersandZiel
    {
        /// <summary>
        /// Es wird kein Versand der Personen-Daten an entsprechende Stelle(n) ausgeführt
        /// </summary>
        KeinVersand = 1,
        /// <summary>
        /// Hinterlegen der Kassen-Daten zum Versand an Dakota
        /// </summary>
        KasseDakota = 2,
        /// <summary>
        /// Versand der Arzt-Daten per Mail an AS-Bremen
        /// </summary>
        AsBremenMail = 3
    }
}
