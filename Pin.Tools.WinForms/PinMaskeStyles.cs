namespace Pin.Tools
{
    /// <summary>
    /// Definiert optische und funktionale Einstellungen einer Maske
    /// oder einer Kinddatenfensters
    /// </summary>
    public class PinMaskeStyles
    {
        public PinMaskeStyles()
        {
        }

        /// <summary>
        /// Defaults to false, since the constructor sets nothing.
        /// </summary>
        public bool StartInEditMode { get; set; }
    }
}
