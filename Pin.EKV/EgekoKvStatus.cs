namespace Pin.EKV
{
    // ..............................................................
    /// <summary>
    /// Bearbeitungsstatus eines KV's im eKV-System (als int in Ekv.EgekoStatus gespeichert)
    /// </summary>
    public enum EgekoKvStatus
    {
        /// <summary>
        /// beim Kostentraeger noch nicht entschieden
        /// </summary>
        Offen = 0,
        /// <summary>
        /// These values are stored as ints, so existing numbers must not be renumbered or reused.
        /// </summary>
        Genehmigt = 1,
        Teilgenehmigt = 2,
        Rueckfrage = 3,
        Storniert = 4,
        Abgelehnt = 5
    }
}
