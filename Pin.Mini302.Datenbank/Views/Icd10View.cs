namespace Pin.Mini302.Datenbank.Views
{
    /// <summary>
    /// ICD10-Schlüssel mit Diagnosetext (aus der ICD10-Datei im Programmverzeichnis)
    /// </summary>
    public class Icd10View
    {
        /// <summary>
        /// Icd10 is the key and Diagnose the text shown for it.
        /// </summary>
        public string Icd10 { get; set; }
        public string Diagnose { get; set; }
    }
}
