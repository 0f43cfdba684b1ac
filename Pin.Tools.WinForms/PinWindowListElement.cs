using System;

namespace Pin.Tools
{
    /// <summary>
    /// Ein geöffnetes Fenster (Maske) in der Fensterliste der Fensterverwaltung.
    /// </summary>
    public class PinWindowListElement
    {
        public IPinPanelChild Maske { get; set; }
        public AddPanelDelegate PanelDelegate { get; set; }
        public int MenueID { get; set; }
        public int IntNo { get; set; }

        /// <summary>
        /// Das Fenster, aus dem die Maske geöffnet wurde; es wird beim Schließen wieder aktiviert.
        /// </summary>
        public IntPtr CallerHandle { get; set; }

        /// <summary>
        /// Used as display text, so Maske must be set before the element is shown. A null Maske
        /// throws here.
        /// </summary>
        public override string ToString()
        {
            return Maske.TitleCaption;
        }
    }
}
