/*
 * First-start dialog offering three setups as radio-style check edits in one radio group, with the
 * empty database preselected. Weiter turns the checked option into Auswahl and closes with OK.
 * Abbrechen sets Auswahl to Abbruch and closes with Cancel. The caller reads Auswahl after the
 * dialog closes, and the title gets "-Demo" for the demo product type.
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
    /// Dialog für die Auswahl der Einrichtung beim ersten Start (Mini302).
    /// </summary>
    public partial class EinrichtungAuswahlMini302Dlg : XtraForm
    {
        private TopTitleBarMini302 _topTitelBarMini302;

        public EinrichtungAuswahlMini302Dlg()
        {
            InitializeComponent();
            _topTitelBarMini302 = new TopTitleBarMini302 { Parent = this, Text = "Willkommen bei Mini302" };
            Text = String.Format("Mini302{0} - Erster Start", ProductOptions.ProductType == ProductType.Demo ? "-Demo" : "");
            Icon = ProductOptionsHelper.GetIconForProductBrand();
            cbLeereDb.Checked = true;

            pbWeiter.Click += PbWeiterOnClick;
            pbCancel.Click += PbCancelOnClick;
            // Pressing Enter triggers Weiter.
            AcceptButton = pbWeiter;
        }

        public EinrichtungsAuswahl Auswahl { get; set; }

        private void PbWeiterOnClick(object sender, EventArgs eventArgs)
        {
            // The options are tested from backup import down to V2 import. If neither of those is
            // checked, the result falls back to an empty database.
            if (cbSicherungImport.Checked)
            {
                Auswahl = EinrichtungsAuswahl.ImportMiniV3Sicherung;
            }
            else if (cbImportV2.Checked)
            {
                Auswahl = EinrichtungsAuswahl.ImportMiniV2;
            }
            else
            {
                Auswahl = EinrichtungsAuswahl.LeereDatenbank;
            }
            // Because the form is modal, setting DialogResult makes ShowDialog return OK to the
            // caller.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void PbCancelOnClick(object sender, EventArgs eventArgs)
        {
            // Auswahl is set explicitly so that a cancelled dialog never leaves an earlier or
            // default value for the caller.
            Auswahl = EinrichtungsAuswahl.Abbruch;
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
