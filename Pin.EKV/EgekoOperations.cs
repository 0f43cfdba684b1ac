namespace Pin.EKV
{
    // ..............................................................
    /// <summary>
    /// Operationen des eKV-Webservice; die Werte werden ueber EgekoKvOps als int in der Datenbank gespeichert
    /// </summary>
    public enum EgekoOperations
    {
        /// <summary>
        /// Values are explicit so that reordering or inserting members leaves the existing numbers
        /// unchanged.
        /// </summary>
        getVersion = 0,
        sendDocumentTemplate = 1,
        resendDocumentTemplate = 2,
        getDocumentTemplateSan = 3,
        abandonDocumentTemplate = 4,
        fertig = 5
    }
}
