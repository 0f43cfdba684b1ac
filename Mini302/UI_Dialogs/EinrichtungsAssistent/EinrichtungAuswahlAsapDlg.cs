/*
 * Offers the first-start choice between an empty database and importing from a backup, and reports
 * it through Auswahl alongside DialogResult. Both check editors share radio group 1 in the
 * designer, so checking one clears the other, and the constructor preselects the empty-database
 * option.
 */
using System;
using Pin.Mini302.Connect.Licensing;
using Pin.Mini302.Helper;
using Pin.Mini302.UI_Elements;
using Pin.Mini302.Worker;

namespace Pin.Mini302.UI_Dialogs.EinrichtungsAssistent {
  /// <summary>
  /// Dialog für die Auswahl der Einrichtung beim ersten Start.
  /// </summary>
  public partial class EinrichtungAuswahlAsapDlg : DevExpress.XtraEditors.XtraForm
  {
  #region Felder

    private TopTitleBarMini302 _topTitelBarMini302;

    #endregion

    #region Konstruktor

    public EinrichtungAuswahlAsapDlg()
    {
      InitializeComponent();

      // Initialisierung des Dialogs.
      _topTitelBarMini302 = new TopTitleBarMini302 { Parent = this, Text = "Willkommen bei " + System.Windows.Forms.Application.ProductName };

      var productName = System.Windows.Forms.Application.ProductName;
      // For the demo product type the caption becomes the product name plus "-Demo - Erster
      // Start".
      if (ProductOptions.ProductType == ProductType.Demoversion)
      {
        productName += "-Demo";
      }

      Text = productName + " - Erster Start";
      Icon = ProductOptionsHelper.GetIconForProductBrand();

      pbWeiter.Click += PbWeiterOnClick;
      pbCancel.Click += PbCancelOnClick;

      cbLeereDb.Checked = true;
      AcceptButton = pbWeiter;
    }

    
    private void PbCancelOnClick(object sender, EventArgs eventArgs)
    {
      Auswahl = EinrichtungsAuswahl.Abbruch;
      DialogResult = System.Windows.Forms.DialogResult.Cancel;
      Close();
    }

    /// <summary>
    /// Any state where the import option is not checked counts as LeereDatenbank.
    /// </summary>
    private void PbWeiterOnClick(object sender, EventArgs eventArgs)
    {
      if (cbSicherungImport.Checked)
      {
        Auswahl = EinrichtungsAuswahl.ImportMiniV3Sicherung;
      }
      else
      {
        Auswahl = EinrichtungsAuswahl.LeereDatenbank;
      }

      DialogResult = System.Windows.Forms.DialogResult.OK;
      Close();
    }

    #endregion

    #region Properties

    /// <summary>
    /// Read by the caller after closing. Only the two button handlers set it, so closing the window
    /// another way leaves the enum's default value.
    /// </summary>
    public EinrichtungsAuswahl Auswahl { get; set; }

    #endregion
  }
}
