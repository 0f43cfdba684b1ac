/*
 * Modal login dialog for the eKV service whose Ok and Abbrechen buttons close it through their
 * preset DialogResult values; after OK the caller reads User and Pass.
 */
using System.Drawing;
using DevExpress.XtraEditors;
using Pin.Mini302.Resources;
using Pin.Mini302.UI_Elements;

namespace Pin.Mini302.UI_Dialogs
{
    /// <summary>
    /// Fragt Benutzername und Kennwort für den eKV-Service (egeko) ab.
    /// </summary>
    public partial class EkvEgekoLoginFormDlg : XtraForm
    {
        private TopTitleBarMini302 _topTitelBarMini302;

        public EkvEgekoLoginFormDlg()
        {
            InitializeComponent();
            _topTitelBarMini302 = new TopTitleBarMini302 { Parent = this, Text = @"Anmeldung am eKV-Service" };
            Text = _topTitelBarMini302.Text;
            Icon = Icon.FromHandle(new Bitmap(Icons.user).GetHicon());
            AcceptButton = pbOk;
            CancelButton = pbCancel;
        }

        /// <summary>
        /// Blanks around the user name are trimmed, but the password is returned exactly as typed.
        /// </summary>
        public string User => dfUser.Text.Trim();

        public string Pass => dfPass.Text;
    }
}
