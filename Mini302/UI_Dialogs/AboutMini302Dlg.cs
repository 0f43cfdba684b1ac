/*
 * Builds a read-only about dialog entirely in the constructor: a title bar with the application
 * name, an icon and logo chosen by product brand, and five text fields filled from product
 * options, the application version and global settings. No handler closes it; the close button
 * acts as the cancel button and returns OK through its designer setting.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Pin.Mini302.Connect.Licensing;
using Pin.Mini302.Datenbank.Einstellungen;
using Pin.Mini302.Helper;
using Pin.Mini302.Resources;
using Pin.Mini302.UI_Elements;

namespace Pin.Mini302.UI_Dialogs
{
    /// <summary>
    /// Zeigt Produkt, Version und Lizenz des Programms an (Menü Hilfe / Über).
    /// </summary>
    public partial class AboutMini302Dlg : XtraForm
    {
        private TopTitleBarMini302 _topTitelBarMini302;

        public AboutMini302Dlg()
        {
            InitializeComponent();
            _topTitelBarMini302 = new TopTitleBarMini302 { Parent = this, Text = @"Über " + Application.ProductName };
            Text = _topTitelBarMini302.Text;
            Icon = ProductOptionsHelper.GetIconForProductBrand();
            CancelButton = pbClose;
            // Only the ASTax30 brand has its own logo, and every other brand gets the same default
            // one.
            picLogo.Image = ProductOptions.ProductBrand == ProductBrand.ASTax30 ? Icons.Logo_AS_Tax3_0 : Icons.LogoNeu_low;

            dfProdukt.Text = $"{ProductOptions.ProductBrand} {ProductOptions.ProductType}";
            dfVersion.Text = Application.ProductVersion;
            dfLizenz.Text = ProductOptions.GetProductDescription();
            dfSerienNummer.Text = ProductOptions.SerienNummer.ToString();
            dfMandanten.Text = GlobaleEinstellungen.MaxAnzahlMandanten.ToString();
        }
    }
}
