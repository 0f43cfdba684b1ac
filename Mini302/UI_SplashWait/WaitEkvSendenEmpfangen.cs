using DevExpress.XtraWaitForm;

namespace Pin.Mini302.UI_SplashWait
{
    /// <summary>
    /// Wartefenster beim Senden und Empfangen der eKV.
    /// </summary>
    public class WaitEkvSendenEmpfangen : WaitForm
    {
        /// <summary>
        /// The window title is the application's product name rather than a fixed string.
        /// </summary>
        public WaitEkvSendenEmpfangen()
        {
            Text = System.Windows.Forms.Application.ProductName;
            SetCaption("Bitte warten");
            SetDescription("eKV werden gesendet und empfangen ...");
        }
    }
}
