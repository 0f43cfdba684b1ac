/*
 * Dialog that takes a 12-character product key from three 4-character fields and checks it against
 * the license server through LicenseWorker. Only when that check succeeds does it store the key
 * and derive brand, product type and serial number from it. The free-version button closes with OK
 * without any key, and Cancel closes with Cancel. An accepted key and the free version therefore
 * both reach the caller as DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Pin.Mini302.Einstellungen;
using Pin.Mini302.Helper;
using Pin.Mini302.UI_Elements;
using Pin.Mini302.Worker;

namespace Pin.Mini302.Connect.Licensing
{
    /// <summary>
    /// Eingabe des Produktschlüssels. Der Schlüssel gilt erst, wenn der Lizenzserver dazu die Kundeninformation liefert;
    /// dann wird er gespeichert und Marke, Produktstufe und Seriennummer werden daraus gesetzt.
    /// In der freien Version kann ohne Schlüssel weitergearbeitet werden.
    /// </summary>
    public partial class EnterSerialNumberDlg : XtraForm
    {
        private TopTitleBarMini302 _topTitelBarMini302;

        public EnterSerialNumberDlg()
        {
            InitializeComponent();
            _topTitelBarMini302 = new TopTitleBarMini302 { Parent = this, Text = "Produktschlüssel eingeben" };
            Text = Application.ProductName + " - Produktschlüssel";
            Icon = ProductOptionsHelper.GetIconForProductBrand();

            // The free-version button is shown only when the current product type is already Free,
            // so other installations must either enter a confirmed key or cancel.
            pbFreieVersion.Visible = ProductOptions.ProductType == ProductType.Free;

            pbOk.Click += PbOkOnClick;
            pbCancel.Click += PbCancelOnClick;
            pbFreieVersion.Click += PbFreieVersionOnClick;
            AcceptButton = pbOk;
            CancelButton = pbCancel;
        }

        private void PbOkOnClick(object sender, EventArgs eventArgs)
        {
            // Each field takes at most four characters, so only three full fields give length 12.
            // For example, ABCD + EFGH + IJ gives 10 and is rejected before any server call.
            var key = (dfKey1.Text + dfKey2.Text + dfKey3.Text).Trim().ToUpperInvariant();
            if (key.Length != 12)
            {
                MessageBox.Show("Der Produktschlüssel besteht aus drei Gruppen zu je vier Zeichen.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Only a non-null result lets the key go on to be saved and applied. Otherwise the
            // dialog stays open with the fields unchanged.
            if (LicenseWorker.ReadLicenseFileToIni(key, false) == null)
            {
                MessageBox.Show("Der Produktschlüssel wurde vom Lizenzserver nicht bestätigt und wird nicht übernommen.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The key is saved before the product options are derived from it, and both happen
            // before the dialog closes with OK.
            GespeicherteEinstellungen.SystemProductKey = key;
            ProductOptions.SetProductBrandAndTypeFromProductKey(key);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void PbFreieVersionOnClick(object sender, EventArgs eventArgs)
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
