namespace Pin.Tools
{
    /// <summary>
    /// Maske auf Basis von PinPanelChildV2; der Maskentitel ist der Titel des Panels.
    /// </summary>
    public class PinMaskeV2 : PinPanelChildV2
    {
        public PinMaskeV2()
        {
        }

        public PinMaskeV2(int menueId) : base(menueId)
        {
        }

        /// <summary>
        /// Alias for TitleCaption; setting it refreshes the title bar like TitleText does.
        /// </summary>
        public string MaskeTitel
        {
            get { return TitleCaption; }
            set { TitleCaption = value; }
        }
    }
}
