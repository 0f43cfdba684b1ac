namespace Pin.Mini302.Datenbank.Enums
{
    /// <summary>
    /// Definiert die verschiedenen Arten einer für das Mini-302 relevanten Zuzahlungsart.
    /// </summary>
    public enum ZuzahlungsArt
    {
        /// <summary>
        /// Keine has value 0, so an unset ZuzahlungsArt means no co-payment. The rest follow as 1
        /// to 4, and reordering members changes their numeric values.
        /// </summary>
        Keine,
        /// <summary>
        /// Eine prozentuale Zuzahlung mit einer Obergrenze
        /// </summary>
        Prozentual,
        /// <summary>
        /// Die Zuzahlung reicht bis zu einer vorher festgelegten Grenze.
        /// Sinkt diese Grenze unter den Wert, gibt es keinen Zuzahlung mehr
        /// </summary>
        Grenzbetrag,
        /// <summary>
        /// Prozentuale Zuzahlung innerhalb eines vorher festgelegten Verbrauchszeitraumes
        /// </summary>
        VerbrauchszeitraumProzentual,
        /// <summary>
        /// Die Zuzahlung reicht bis zu einer vorher festgelegten Grenze innerhalb eines Verbrauchszeitraumes
        /// </summary>
        VerbrauchszeitraumGrenzbetrag
    }
}
