using System.Configuration;
using System.Drawing;

namespace Pin.Tools
{
    /// <summary>
    /// Der Abschnitt "PinConfig" der Anwendungskonfiguration.
    /// Fehlt er, schreibt TordaLia ihn mit den Standardwerten.
    /// </summary>
    public class PinAppConfig : ConfigurationSection
    {
        /// <summary>
        /// Gibt an, ob der IP-Server (Sperrserver) verwendet wird.
        /// </summary>
        [ConfigurationProperty("UseIpServer", DefaultValue = false)]
        public bool UseIpServer
        {
            // The indexer key must match the name in the ConfigurationProperty attribute exactly.
            // A mismatch is only detected at runtime, not by the compiler.
            get { return (bool)this["UseIpServer"]; }
            set { this["UseIpServer"] = value; }
        }

        /// <summary>
        /// Die Datei mit der Menüdefinition (PinAnwendungen).
        /// </summary>
        [ConfigurationProperty("MenuFile", DefaultValue = "")]
        public string MenuFile
        {
            get { return (string)this["MenuFile"]; }
            set { this["MenuFile"] = value; }
        }

        /// <summary>
        /// The empty default means no application name is configured. Callers that build text from
        /// it get no name part.
        /// </summary>
        [ConfigurationProperty("AppName", DefaultValue = "")]
        public string AppName
        {
            get { return (string)this["AppName"]; }
            set { this["AppName"] = value; }
        }

        /// <summary>
        /// Farben der Fenstertitel; ohne Angabe (keine bekannte Farbe) gelten die Standardfarben der Masken.
        /// </summary>
        [ConfigurationProperty("WinTitelStartColor", DefaultValue = "")]
        public Color WinTitelStartColor
        {
            // The getter casts the stored value to Color, so a value stored under this key by
            // other means must already be a Color.
            get { return (Color)this["WinTitelStartColor"]; }
            set { this["WinTitelStartColor"] = value; }
        }

        [ConfigurationProperty("WinTitelEndColor", DefaultValue = "")]
        public Color WinTitelEndColor
        {
            get { return (Color)this["WinTitelEndColor"]; }
            set { this["WinTitelEndColor"] = value; }
        }

        [ConfigurationProperty("WinTitelFontColor", DefaultValue = "")]
        public Color WinTitelFontColor
        {
            get { return (Color)this["WinTitelFontColor"]; }
            set { this["WinTitelFontColor"] = value; }
        }
    }
}
