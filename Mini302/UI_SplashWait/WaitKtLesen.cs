using DevExpress.XtraWaitForm;

namespace Pin.Mini302.UI_SplashWait
{
    /// <summary>
    /// Wartefenster beim Lesen und Herunterladen (Kostenträger, Lizenzangaben, Datenbank).
    /// </summary>
    public class WaitKtLesen : WaitForm
    {
        public WaitKtLesen()
        {
            // The window title follows the application's product name; caption and description
            // stay fixed.
            Text = System.Windows.Forms.Application.ProductName;
            SetCaption("Bitte warten");
            SetDescription("Daten werden gelesen ...");
        }
    }
}
