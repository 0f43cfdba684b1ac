namespace Pin.Mini302.Datenbank.Einstellungen
{
    /// <summary>
    /// Namen der Abschnitte in den gespeicherten Einstellungen (INI)
    /// </summary>
    public static class Einstellung
    {
        public const string Abrechnung = "Abrechnung";
        /// <summary>
        /// The value is the stored section name and must stay exactly as written.
        /// </summary>
        public const string egeko = "egeko";
    }
}
