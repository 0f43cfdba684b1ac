using System.Configuration;

namespace Pin.Mini302.Connect.Kostentraeger
{
    /// <summary>
    /// Download der Kostenträgerdateien: Standardadresse des Servers, solange der Lizenzserver keine andere geliefert hat
    /// (Einstellung "KostentraegerUrl" in der Anwendungskonfiguration).
    /// </summary>
    public static class XmlKt
    {
        /// <summary>
        /// The built-in address is used only when the setting is missing, not when it is present
        /// but empty.
        /// </summary>
        public static string ServerUrl => ConfigurationManager.AppSettings["KostentraegerUrl"] ?? "http://127.0.0.1:47380/kostentraeger/";
    }
}
