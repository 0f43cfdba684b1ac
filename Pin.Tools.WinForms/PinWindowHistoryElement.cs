namespace Pin.Tools
{
    /// <summary>
    /// Ein geschlossenes Fenster in der Historie; über den PanelDelegate kann es wieder geöffnet werden.
    /// </summary>
    public class PinWindowHistoryElement
    {
        public int IntNo { get; set; }
        public int MenueID { get; set; }
        public string MaskeTitel { get; set; }
        public AddPanelDelegate PanelDelegate { get; set; }

        /// <summary>
        /// The title is the text shown when the element is listed in a control.
        /// </summary>
        public override string ToString()
        {
            return MaskeTitel;
        }
    }
}
