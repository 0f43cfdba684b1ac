using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Pin.Mini302.Resources;
using Pin.Mini302.UI_Elements;
using Pin.Tools;

namespace Pin.Mini302.UI_Dialogs
{
    /// <summary>
    /// Hinweis mit Ok/Abbrechen, den der Benutzer mit "Diesen Hinweis nicht mehr anzeigen" ausblenden kann.
    /// Ein ausgeblendeter Hinweis wird nicht mehr gezeigt, ShowDialog liefert dann gleich OK.
    /// </summary>
    public partial class BaseDismissableWarningDlg : XtraForm
    {
        private const string IniSection = "Hinweise";

        private TopTitleBarMini302 _topTitelBarMini302;
        private readonly string _name;

        /// <param name="titel">Überschrift des Hinweises</param>
        /// <param name="text">Text des Hinweises</param>
        /// <param name="name">Name, unter dem das Ausblenden des Hinweises für den Benutzer gespeichert wird</param>
        public BaseDismissableWarningDlg(string titel, string text, string name)
        {
            _name = name;
            InitializeComponent();
            _topTitelBarMini302 = new TopTitleBarMini302 { Parent = this, Text = titel };
            Text = titel;
            Icon = Icon.FromHandle(new Bitmap(Icons.information).GetHicon());
            dfText.Text = text;
            AcceptButton = pbOk;
            CancelButton = pbCancel;
            // This runs only for Ok, so Abbrechen never stores the flag even when the box is
            // checked. pbOk's DialogResult.OK closes the form after this handler.
            pbOk.Click += (sender, args) =>
            {
                if (cbNichtMehrAnzeigen.Checked)
                {
                    // Stored per user under section "Hinweise" and key _name, so dialogs created
                    // with the same name share one flag.
                    TordaLia.Ini.SetIniValue(IniType.User, IniSection, _name, true);
                }
            };
        }

        /// <summary>
        /// Wahr, wenn der Benutzer den Hinweis ausgeblendet hat.
        /// </summary>
        private bool IstAusgeblendet => TordaLia.Ini.GetIniValue(IniType.User, IniSection, _name, false);

        /// <summary>
        /// `new` hides Form.ShowDialog instead of overriding it. A call through a Form or XtraForm
        /// reference shows the dialog even when it is hidden.
        /// </summary>
        public new DialogResult ShowDialog()
        {
            // A hidden warning returns OK without showing anything, so callers continue as if the
            // user had confirmed.
            return IstAusgeblendet ? DialogResult.OK : base.ShowDialog();
        }

        public new DialogResult ShowDialog(IWin32Window owner)
        {
            return IstAusgeblendet ? DialogResult.OK : base.ShowDialog(owner);
        }
    }
}
