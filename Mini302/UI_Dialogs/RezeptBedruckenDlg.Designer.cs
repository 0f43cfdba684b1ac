namespace Pin.Mini302.UI_Dialogs
{
    partial class RezeptBedruckenDlg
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
            this.components = new System.ComponentModel.Container();
            this.lbRezept = new DevExpress.XtraEditors.LabelControl();
            this.pbVorschau = new System.Windows.Forms.PictureBox();
            this.lbDrucker = new DevExpress.XtraEditors.LabelControl();
            this.cmbDrucker = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lbLinks = new DevExpress.XtraEditors.LabelControl();
            this.dfLinks = new DevExpress.XtraEditors.SpinEdit();
            this.lbOben = new DevExpress.XtraEditors.LabelControl();
            this.dfOben = new DevExpress.XtraEditors.SpinEdit();
            this.pbDrucken = new DevExpress.XtraEditors.SimpleButton();
            this.pbCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pbVorschau)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDrucker.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfLinks.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfOben.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lbRezept
            // 
            this.lbRezept.Location = new System.Drawing.Point(12, 62);
            this.lbRezept.Name = "lbRezept";
            this.lbRezept.Size = new System.Drawing.Size(400, 13);
            this.lbRezept.TabIndex = 0;
            this.lbRezept.Text = "Rezept";
            // 
            // pbVorschau
            // 
            this.pbVorschau.Location = new System.Drawing.Point(12, 82);
            this.pbVorschau.Name = "pbVorschau";
            this.pbVorschau.Size = new System.Drawing.Size(444, 315);
            this.pbVorschau.TabIndex = 1;
            this.pbVorschau.BackColor = System.Drawing.Color.White;
            this.pbVorschau.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // lbDrucker
            // 
            this.lbDrucker.Location = new System.Drawing.Point(470, 85);
            this.lbDrucker.Name = "lbDrucker";
            this.lbDrucker.Size = new System.Drawing.Size(60, 13);
            this.lbDrucker.TabIndex = 2;
            this.lbDrucker.Text = "Drucker";
            // 
            // cmbDrucker
            // 
            this.cmbDrucker.Location = new System.Drawing.Point(470, 104);
            this.cmbDrucker.Name = "cmbDrucker";
            this.cmbDrucker.Size = new System.Drawing.Size(200, 20);
            this.cmbDrucker.TabIndex = 3;
            this.cmbDrucker.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // lbLinks
            // 
            this.lbLinks.Location = new System.Drawing.Point(470, 140);
            this.lbLinks.Name = "lbLinks";
            this.lbLinks.Size = new System.Drawing.Size(110, 13);
            this.lbLinks.TabIndex = 4;
            this.lbLinks.Text = "Versatz links (mm)";
            // 
            // dfLinks
            // 
            this.dfLinks.Location = new System.Drawing.Point(590, 137);
            this.dfLinks.Name = "dfLinks";
            this.dfLinks.Size = new System.Drawing.Size(80, 20);
            this.dfLinks.TabIndex = 5;
            this.dfLinks.Properties.MinValue = new decimal(new int[] {50, 0, 0, -2147483648});
            this.dfLinks.Properties.MaxValue = new decimal(new int[] {50, 0, 0, 0});
            // 
            // lbOben
            // 
            this.lbOben.Location = new System.Drawing.Point(470, 166);
            this.lbOben.Name = "lbOben";
            this.lbOben.Size = new System.Drawing.Size(110, 13);
            this.lbOben.TabIndex = 6;
            this.lbOben.Text = "Versatz oben (mm)";
            // 
            // dfOben
            // 
            this.dfOben.Location = new System.Drawing.Point(590, 163);
            this.dfOben.Name = "dfOben";
            this.dfOben.Size = new System.Drawing.Size(80, 20);
            this.dfOben.TabIndex = 7;
            this.dfOben.Properties.MinValue = new decimal(new int[] {50, 0, 0, -2147483648});
            this.dfOben.Properties.MaxValue = new decimal(new int[] {50, 0, 0, 0});
            // 
            // pbDrucken
            // 
            this.pbDrucken.Location = new System.Drawing.Point(514, 374);
            this.pbDrucken.Name = "pbDrucken";
            this.pbDrucken.Size = new System.Drawing.Size(75, 23);
            this.pbDrucken.TabIndex = 8;
            this.pbDrucken.Text = "Drucken";
            this.pbDrucken.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            // 
            // pbCancel
            // 
            this.pbCancel.Location = new System.Drawing.Point(595, 374);
            this.pbCancel.Name = "pbCancel";
            this.pbCancel.Size = new System.Drawing.Size(75, 23);
            this.pbCancel.TabIndex = 9;
            this.pbCancel.Text = "Abbrechen";
            this.pbCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            // 
            // RezeptBedruckenDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(682, 409);
            this.Controls.Add(this.pbCancel);
            this.Controls.Add(this.pbDrucken);
            this.Controls.Add(this.dfOben);
            this.Controls.Add(this.lbOben);
            this.Controls.Add(this.dfLinks);
            this.Controls.Add(this.lbLinks);
            this.Controls.Add(this.cmbDrucker);
            this.Controls.Add(this.lbDrucker);
            this.Controls.Add(this.pbVorschau);
            this.Controls.Add(this.lbRezept);
            this.Name = "RezeptBedruckenDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Rezept bedrucken";
            ((System.ComponentModel.ISupportInitialize)(this.dfOben.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfLinks.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDrucker.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbVorschau)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl lbRezept;
        private System.Windows.Forms.PictureBox pbVorschau;
        private DevExpress.XtraEditors.LabelControl lbDrucker;
        private DevExpress.XtraEditors.ComboBoxEdit cmbDrucker;
        private DevExpress.XtraEditors.LabelControl lbLinks;
        private DevExpress.XtraEditors.SpinEdit dfLinks;
        private DevExpress.XtraEditors.LabelControl lbOben;
        private DevExpress.XtraEditors.SpinEdit dfOben;
        private DevExpress.XtraEditors.SimpleButton pbDrucken;
        private DevExpress.XtraEditors.SimpleButton pbCancel;
    }
}
