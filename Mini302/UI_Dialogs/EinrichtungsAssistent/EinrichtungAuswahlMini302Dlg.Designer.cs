namespace Pin.Mini302.UI_Dialogs.EinrichtungsAssistent
{
    partial class EinrichtungAuswahlMini302Dlg
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.cbLeereDb = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.cbImportV2 = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.cbSicherungImport = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.pbWeiter = new DevExpress.XtraEditors.SimpleButton();
            this.pbCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.cbLeereDb.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbImportV2.Properties)).BeginInit();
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
            this.labelControl1.Text = "Sie starten Mini302 zum ersten Mal auf diesem PC.\r\nWählen Sie aus, ob Sie mit ein" +
    "er leeren Datenbank beginnen oder vorhandene Daten importieren möchten.";
            // 
            // cbLeereDb
            // 
            this.cbLeereDb.Location = new System.Drawing.Point(10, 122);
            this.cbLeereDb.Name = "cbLeereDb";
            this.cbLeereDb.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.cbLeereDb.Properties.Appearance.Options.UseFont = true;
            this.cbLeereDb.Properties.Caption = "Mit leerer Datenbank beginnen";
            this.cbLeereDb.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.cbLeereDb.Properties.RadioGroupIndex = 1;
            this.cbLeereDb.Size = new System.Drawing.Size(300, 20);
            this.cbLeereDb.TabIndex = 1;
            this.cbLeereDb.TabStop = false;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl2.Location = new System.Drawing.Point(31, 146);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(453, 32);
            this.labelControl2.TabIndex = 0;
            this.labelControl2.Text = "Mini302 fragt einige Daten von Ihnen ab und erstellt daraus für Sie eine neue Da" +
    "tenbank.";
            // 
            // cbImportV2
            // 
            this.cbImportV2.Location = new System.Drawing.Point(10, 190);
            this.cbImportV2.Name = "cbImportV2";
            this.cbImportV2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.cbImportV2.Properties.Appearance.Options.UseFont = true;
            this.cbImportV2.Properties.Caption = "Daten aus Mini302 Version 2 übernehmen";
            this.cbImportV2.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.cbImportV2.Properties.RadioGroupIndex = 1;
            this.cbImportV2.Size = new System.Drawing.Size(418, 20);
            this.cbImportV2.TabIndex = 2;
            this.cbImportV2.TabStop = false;
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl3.Location = new System.Drawing.Point(31, 214);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(453, 32);
            this.labelControl3.TabIndex = 0;
            this.labelControl3.Text = "Die Daten Ihrer bisherigen Mini302-Installation (Version 2) werden in eine neue " +
    "Datenbank übernommen.";
            // 
            // cbSicherungImport
            // 
            this.cbSicherungImport.Location = new System.Drawing.Point(10, 258);
            this.cbSicherungImport.Name = "cbSicherungImport";
            this.cbSicherungImport.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.cbSicherungImport.Properties.Appearance.Options.UseFont = true;
            this.cbSicherungImport.Properties.Caption = "Daten aus einer Mini302-Sicherung importieren";
            this.cbSicherungImport.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.cbSicherungImport.Properties.RadioGroupIndex = 1;
            this.cbSicherungImport.Size = new System.Drawing.Size(418, 20);
            this.cbSicherungImport.TabIndex = 3;
            this.cbSicherungImport.TabStop = false;
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl4.Location = new System.Drawing.Point(31, 282);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(453, 32);
            this.labelControl4.TabIndex = 0;
            this.labelControl4.Text = "Wenn Sie Mini302 V3 bereits auf einem anderen PC verwendet haben, können Sie des" +
    "sen Datensicherung einspielen.";
            // 
            // pbWeiter
            // 
            this.pbWeiter.Location = new System.Drawing.Point(328, 337);
            this.pbWeiter.Name = "pbWeiter";
            this.pbWeiter.Size = new System.Drawing.Size(75, 23);
            this.pbWeiter.TabIndex = 4;
            this.pbWeiter.Text = "Weiter";
            // 
            // pbCancel
            // 
            this.pbCancel.Location = new System.Drawing.Point(409, 337);
            this.pbCancel.Name = "pbCancel";
            this.pbCancel.Size = new System.Drawing.Size(75, 23);
            this.pbCancel.TabIndex = 5;
            this.pbCancel.Text = "Abbrechen";
            // 
            // EinrichtungAuswahlMini302Dlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(496, 372);
            this.Controls.Add(this.pbCancel);
            this.Controls.Add(this.pbWeiter);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.cbSicherungImport);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.cbImportV2);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.cbLeereDb);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EinrichtungAuswahlMini302Dlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "EinrichtungAuswahlMini302Dlg";
            ((System.ComponentModel.ISupportInitialize)(this.cbLeereDb.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbImportV2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSicherungImport.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.CheckEdit cbLeereDb;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.CheckEdit cbImportV2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.CheckEdit cbSicherungImport;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.SimpleButton pbWeiter;
        private DevExpress.XtraEditors.SimpleButton pbCancel;
    }
}
