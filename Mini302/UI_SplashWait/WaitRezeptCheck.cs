using DevExpress.XtraWaitForm;

namespace Pin.Mini302.UI_SplashWait
{
    /// <summary>
    /// Wartefenster bei der Prüfung der Rezepte vor der Abrechnung.
    /// </summary>
    public class WaitRezeptCheck : WaitForm
    {
        public WaitRezeptCheck()
        {
            Text = System.Windows.Forms.Application.ProductName;
            SetCaption("Bitte warten");
            // This is only the default text, since CreatePrivatRechnung and SaveRechnung replace
            // it with "Erstelle Rechnung...".
            SetDescription("Rezepte werden geprüft ...");
        }
    }
}
