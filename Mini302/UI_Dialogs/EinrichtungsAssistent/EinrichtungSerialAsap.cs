/*
 * Wizard page that explains the product key before the user enters it, and lets the user go on or
 * stop. Weiter closes the form with DialogResult.OK and Abbrechen closes it with
 * DialogResult.Cancel, so the caller can tell the two choices apart by the result of ShowDialog.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Pin.Mini302.Connect.Licensing;
using Pin.Mini302.Helper;
using Pin.Mini302.UI_Elements;
using Pin.Mini302.Worker;

namespace Pin.Mini302.UI_Dialogs.EinrichtungsAssistent
{
    /// <summary>
    /// Einrichtungsassistent: Hinweis vor der Eingabe des Produktschlüssels (as/Tax).
    /// </summary>
    public partial class EinrichtungSerialAsap : XtraForm
    {
        private TopTitleBarMini302 _topTitelBarMini302;

        public EinrichtungSerialAsap()
        {
            InitializeComponent();
            _topTitelBarMini302 = new TopTitleBarMini302 { Parent = this, Text = "Produktschlüssel eingeben" };
            // A demo product gives the caption "as/Tax-Demo - Erster Start", and any other product
            // type gives "as/Tax - Erster Start".
            Text = String.Format("as/Tax{0} - Erster Start", ProductOptions.ProductType == ProductType.Demo ? "-Demo" : "");
            Icon = ProductOptionsHelper.GetIconForProductBrand();

            pbWeiter.Click += PbWeiterOnClick;
            pbCancel.Click += PbCancelOnClick;
            // Only Enter is mapped to a button; no CancelButton is set, so Escape does not trigger
            // Abbrechen.
            AcceptButton = pbWeiter;
        }

        private void PbWeiterOnClick(object sender, EventArgs eventArgs)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void PbCancelOnClick(object sender, EventArgs eventArgs)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
