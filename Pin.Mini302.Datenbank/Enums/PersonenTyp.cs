namespace Pin.Mini302.Datenbank.Enums
{
    /// <summary>
    /// Definiert die verfügbaren Typen für Personen in Pin.Mini302
    /// </summary>
    public enum PersonenTyp
    {
        /// <summary>
        /// Der Mini302-Mandant
        /// </summary>
        Kunde = 1,
        /// <summary>
        /// Eine Krankenkasse
        /// </summary>
        Kasse = 2,
        /// <summary>
        /// Ein Lieferant (BG-Nr: BI*)
        /// </summary>
        Lieferant = 3,
        /// <summary>
        /// Ein Arzt (BG-Nr: 9*), können vom System angelegt werden
        /// </summary>
        Arzt = 4,
        /// <summary>
        /// Sonstige durch den Mandant benötigte Personen
        /// </summary>
        Sonstige = 5
    }
}
