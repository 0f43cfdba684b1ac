using DevExpress.XtraEditors;

namespace Pin.Mini302.UI_Dialogs.EinrichtungsAssistent
{
  partial class EinrichtungAuswahlAsapDlg
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EinrichtungAuswahlAsapDlg));
      this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
      this.cbLeereDb = new DevExpress.XtraEditors.CheckEdit();
      this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
      this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
      this.cbSicherungImport = new DevExpress.XtraEditors.CheckEdit();
      this.pbWeiter = new DevExpress.XtraEditors.SimpleButton();
      this.pbCancel = new DevExpress.XtraEditors.SimpleButton();
      ((System.ComponentModel.ISupportInitialize)(this.cbLeereDb.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbSicherungImport.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // labelControl1
      // 
      this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
      this.labelControl1.Appearance.Options.UseFont = true;
      this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.labelControl1.Location = new System.Drawing.Point(12, 57);
      this.labelControl1.Name = "labelControl1";
      this.labelControl1.Size = new System.Drawing.Size(472, 48);
      this.labelControl1.TabIndex = 0;
      this.labelControl1.Text = "Sie starten as/Tax zum ersten Mal auf diesem PC. \r\nWählen Sie aus, ob Sie mit ein" +
    "er leeren Datenbank beginnen oder vorhandene Daten importieren möchten.";
      // 
      // cbLeereDb
      // 
      this.cbLeereDb.Location = new System.Drawing.Point(10, 132);
      this.cbLeereDb.Name = "cbLeereDb";
      this.cbLeereDb.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
      this.cbLeereDb.Properties.Appearance.Options.UseFont = true;
      this.cbLeereDb.Properties.Caption = "Mit leerer Datenbank beginnen";
      this.cbLeereDb.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
      this.cbLeereDb.Properties.RadioGroupIndex = 1;
      this.cbLeereDb.Size = new System.Drawing.Size(231, 20);
      this.cbLeereDb.TabIndex = 0;
      this.cbLeereDb.TabStop = false;
      // 
      // labelControl2
      // 
      this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
      this.labelControl2.Appearance.Options.UseFont = true;
      this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.labelControl2.Location = new System.Drawing.Point(31, 159);
      this.labelControl2.Name = "labelControl2";
      this.labelControl2.Size = new System.Drawing.Size(453, 32);
      this.labelControl2.TabIndex = 0;
      this.labelControl2.Text = "as/Tax fragt einige Daten von Ihnen ab und erstellt daraus für Sie eine neue Dat" +
    "enbank. ";
      // 
      // labelControl4
      // 
      this.labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
      this.labelControl4.Appearance.Options.UseFont = true;
      this.labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.labelControl4.Location = new System.Drawing.Point(31, 251);
      this.labelControl4.Name = "labelControl4";
      this.labelControl4.Size = new System.Drawing.Size(453, 32);
      this.labelControl4.TabIndex = 0;
      this.labelControl4.Text = "Wenn Sie in as/Tax bereits Daten erfasst haben, können Sie diese Daten weiterver" +
    "wenden.";
      // 
      // cbSicherungImport
      // 
      this.cbSicherungImport.Location = new System.Drawing.Point(12, 225);
      this.cbSicherungImport.Name = "cbSicherungImport";
      this.cbSicherungImport.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
      this.cbSicherungImport.Properties.Appearance.Options.UseFont = true;
      this.cbSicherungImport.Properties.Caption = "Daten aus einer as/Tax-Sicherung importieren";
      this.cbSicherungImport.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
      this.cbSicherungImport.Properties.RadioGroupIndex = 1;
      this.cbSicherungImport.Size = new System.Drawing.Size(418, 20);
      this.cbSicherungImport.TabIndex = 2;
      this.cbSicherungImport.TabStop = false;
      // 
      // pbWeiter
      // 
      this.pbWeiter.Location = new System.Drawing.Point(328, 337);
      this.pbWeiter.Name = "pbWeiter";
      this.pbWeiter.Size = new System.Drawing.Size(75, 23);
      this.pbWeiter.TabIndex = 3;
      this.pbWeiter.Text = "Weiter";
      // 
      // pbCancel
      // 
      this.pbCancel.Location = new System.Drawing.Point(409, 337);
      this.pbCancel.Name = "pbCancel";
      this.pbCancel.Size = new System.Drawing.Size(75, 23);
      this.pbCancel.TabIndex = 4;
      this.pbCancel.Text = "Abbrechen";
      // 
      // EinrichtungAuswahlAsapDlg
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(496, 372);
      this.Controls.Add(this.pbCancel);
      this.Controls.Add(this.pbWeiter);
      this.Controls.Add(this.cbSicherungImport);
      this.Controls.Add(this.labelControl4);
      this.Controls.Add(this.cbLeereDb);
      this.Controls.Add(this.labelControl2);
      this.Controls.Add(this.labelControl1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "EinrichtungAuswahlAsapDlg";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "EinrichtungAuswahlDlg";
      ((System.ComponentModel.ISupportInitialize)(this.cbLeereDb.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbSicherungImport.Properties)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion
    private LabelControl labelControl1;
    private CheckEdit cbLeereDb;
    private LabelControl labelControl2;
    private LabelControl labelControl4;
    private CheckEdit cbSicherungImport;
    private DevExpress.XtraEditors.SimpleButton pbWeiter;
    private DevExpress.XtraEditors.SimpleButton pbCancel;
  }
}
