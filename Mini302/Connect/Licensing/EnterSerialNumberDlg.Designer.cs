namespace Pin.Mini302.Connect.Licensing
{
    partial class EnterSerialNumberDlg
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
            this.dfKey1 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.dfKey2 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.dfKey3 = new DevExpress.XtraEditors.TextEdit();
            this.pbFreieVersion = new DevExpress.XtraEditors.SimpleButton();
            this.pbOk = new DevExpress.XtraEditors.SimpleButton();
            this.pbCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.dfKey1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfKey2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfKey3.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl1.Location = new System.Drawing.Point(12, 57);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(412, 48);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Geben Sie Ihren Produktschlüssel ein. Er wird beim Lizenzserver geprüft; dafür wi" +
    "rd eine Verbindung zum Internet benötigt.";
            // 
            // dfKey1
            // 
            this.dfKey1.Location = new System.Drawing.Point(12, 120);
            this.dfKey1.Name = "dfKey1";
            this.dfKey1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.dfKey1.Properties.Appearance.Options.UseFont = true;
            this.dfKey1.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.dfKey1.Properties.MaxLength = 4;
            this.dfKey1.Size = new System.Drawing.Size(70, 26);
            this.dfKey1.TabIndex = 1;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(88, 126);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(4, 13);
            this.labelControl2.TabIndex = 0;
            this.labelControl2.Text = "-";
            // 
            // dfKey2
            // 
            this.dfKey2.Location = new System.Drawing.Point(100, 120);
            this.dfKey2.Name = "dfKey2";
            this.dfKey2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.dfKey2.Properties.Appearance.Options.UseFont = true;
            this.dfKey2.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.dfKey2.Properties.MaxLength = 4;
            this.dfKey2.Size = new System.Drawing.Size(70, 26);
            this.dfKey2.TabIndex = 2;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(176, 126);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(4, 13);
            this.labelControl3.TabIndex = 0;
            this.labelControl3.Text = "-";
            // 
            // dfKey3
            // 
            this.dfKey3.Location = new System.Drawing.Point(188, 120);
            this.dfKey3.Name = "dfKey3";
            this.dfKey3.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.dfKey3.Properties.Appearance.Options.UseFont = true;
            this.dfKey3.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.dfKey3.Properties.MaxLength = 4;
            this.dfKey3.Size = new System.Drawing.Size(70, 26);
            this.dfKey3.TabIndex = 3;
            // 
            // pbFreieVersion
            // 
            this.pbFreieVersion.Location = new System.Drawing.Point(12, 170);
            this.pbFreieVersion.Name = "pbFreieVersion";
            this.pbFreieVersion.Size = new System.Drawing.Size(150, 23);
            this.pbFreieVersion.TabIndex = 6;
            this.pbFreieVersion.Text = "Freie Version verwenden";
            // 
            // pbOk
            // 
            this.pbOk.Location = new System.Drawing.Point(268, 170);
            this.pbOk.Name = "pbOk";
            this.pbOk.Size = new System.Drawing.Size(75, 23);
            this.pbOk.TabIndex = 4;
            this.pbOk.Text = "OK";
            // 
            // pbCancel
            // 
            this.pbCancel.Location = new System.Drawing.Point(349, 170);
            this.pbCancel.Name = "pbCancel";
            this.pbCancel.Size = new System.Drawing.Size(75, 23);
            this.pbCancel.TabIndex = 5;
            this.pbCancel.Text = "Abbrechen";
            // 
            // EnterSerialNumberDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(436, 205);
            this.Controls.Add(this.pbCancel);
            this.Controls.Add(this.pbOk);
            this.Controls.Add(this.pbFreieVersion);
            this.Controls.Add(this.dfKey3);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.dfKey2);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.dfKey1);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EnterSerialNumberDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Produktschlüssel";
            ((System.ComponentModel.ISupportInitialize)(this.dfKey1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfKey2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfKey3.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit dfKey1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit dfKey2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit dfKey3;
        private DevExpress.XtraEditors.SimpleButton pbFreieVersion;
        private DevExpress.XtraEditors.SimpleButton pbOk;
        private DevExpress.XtraEditors.SimpleButton pbCancel;
    }
}
