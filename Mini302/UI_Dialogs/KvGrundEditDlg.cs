/*
 * Lets the user edit the Diagnose text of a given Kopf in a memo bound through bsKopf, so typing
 * writes straight into that object. The Textbaustein button hands the form to TextbausteinHelper,
 * and Schliessen only closes the form.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Helper;
using Pin.Mini302.Resources;
using Pin.Mini302.UI_Elements;

namespace Pin.Mini302.UI_Dialogs
{
    public partial class KvGrundEditDlg : XtraForm
    {
        private TopTitleBarMini302 _topTitelBarMini302;

        public KvGrundEditDlg(Kopf kopf)
        {
            InitializeComponent();
            _topTitelBarMini302 = new TopTitleBarMini302();
            _topTitelBarMini302.Parent = this;
            _topTitelBarMini302.Text = @"Informationen für KV bearbeiten";
            Text = _topTitelBarMini302.Text;
            Icon = Icon.FromHandle(new Bitmap(Icons.layout).GetHicon());
            // Replaces the designer's type placeholder with the passed instance so edits land on
            // it. This form saves nothing itself.
            bsKopf.DataSource = kopf;

            pbClose.Click += (sender, args) => Close();

            pbText.Image = Icons.font_add;
            pbText.ImageLocation = ImageLocation.TopCenter;

            pbText.Click += (sender, args) => { TextbausteinHelper.InsertTextbaustein(this); }; 
        }
    }
}
