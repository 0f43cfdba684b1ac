/*
 * Contract for panel content that supplies its control, caption and info window and handles
 * activation and closing.
 */
using System.Windows.Forms;

namespace Pin.Tools
{
    public interface IPinPanelChild
    {
        string TitleCaption { get; set; }
        Control GetControl();
        PinPanelChildV2 InfoWindow { get; }
        bool Close();
        void OnActivatePanel();
        void OnFirstActivatePanel();
    }
}
