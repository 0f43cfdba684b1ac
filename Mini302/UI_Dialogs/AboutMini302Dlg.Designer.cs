namespace Pin.Mini302.UI_Dialogs
{
    partial class AboutMini302Dlg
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
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.dfProdukt = new DevExpress.XtraEditors.TextEdit();
            this.dfVersion = new DevExpress.XtraEditors.TextEdit();
            this.dfLizenz = new DevExpress.XtraEditors.TextEdit();
            this.dfSerienNummer = new DevExpress.XtraEditors.TextEdit();
            this.dfMandanten = new DevExpress.XtraEditors.TextEdit();
            this.pbClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfProdukt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfVersion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfLizenz.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfSerienNummer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfMandanten.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // picLogo
            // 
            this.picLogo.Location = new System.Drawing.Point(12, 63);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(120, 120);
            this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picLogo.TabIndex = 11;
            this.picLogo.TabStop = false;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(145, 66);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(38, 13);
            this.labelControl1.TabIndex = 6;
            this.labelControl1.Text = "Produkt";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(145, 92);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(35, 13);
            this.labelControl2.TabIndex = 7;
            this.labelControl2.Text = "Version";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(145, 118);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(32, 13);
            this.labelControl3.TabIndex = 8;
            this.labelControl3.Text = "Lizenz";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(145, 144);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(62, 13);
            this.labelControl4.TabIndex = 9;
            this.labelControl4.Text = "Seriennummer";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(145, 170);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(95, 13);
            this.labelControl5.TabIndex = 10;
            this.labelControl5.Text = "Lizenzierte Mandanten";
            // 
            // dfProdukt
            // 
            this.dfProdukt.Location = new System.Drawing.Point(270, 63);
            this.dfProdukt.Name = "dfProdukt";
            this.dfProdukt.Properties.ReadOnly = true;
            this.dfProdukt.Size = new System.Drawing.Size(185, 20);
            this.dfProdukt.TabIndex = 1;
            // 
            // dfVersion
            // 
            this.dfVersion.Location = new System.Drawing.Point(270, 89);
            this.dfVersion.Name = "dfVersion";
            this.dfVersion.Properties.ReadOnly = true;
            this.dfVersion.Size = new System.Drawing.Size(185, 20);
            this.dfVersion.TabIndex = 2;
            // 
            // dfLizenz
            // 
            this.dfLizenz.Location = new System.Drawing.Point(270, 115);
            this.dfLizenz.Name = "dfLizenz";
            this.dfLizenz.Properties.ReadOnly = true;
            this.dfLizenz.Size = new System.Drawing.Size(185, 20);
            this.dfLizenz.TabIndex = 3;
            // 
            // dfSerienNummer
            // 
            this.dfSerienNummer.Location = new System.Drawing.Point(270, 141);
            this.dfSerienNummer.Name = "dfSerienNummer";
            this.dfSerienNummer.Properties.ReadOnly = true;
            this.dfSerienNummer.Size = new System.Drawing.Size(185, 20);
            this.dfSerienNummer.TabIndex = 4;
            // 
            // dfMandanten
            // 
            this.dfMandanten.Location = new System.Drawing.Point(270, 167);
            this.dfMandanten.Name = "dfMandanten";
            this.dfMandanten.Properties.ReadOnly = true;
            this.dfMandanten.Size = new System.Drawing.Size(185, 20);
            this.dfMandanten.TabIndex = 5;
            // 
            // pbClose
            // 
            this.pbClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pbClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.pbClose.Location = new System.Drawing.Point(380, 205);
            this.pbClose.Name = "pbClose";
            this.pbClose.Size = new System.Drawing.Size(75, 23);
            this.pbClose.TabIndex = 0;
            this.pbClose.Text = "Schliessen";
            // 
            // AboutMini302Dlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(467, 240);
            this.Controls.Add(this.pbClose);
            this.Controls.Add(this.dfMandanten);
            this.Controls.Add(this.dfSerienNummer);
            this.Controls.Add(this.dfLizenz);
            this.Controls.Add(this.dfVersion);
            this.Controls.Add(this.dfProdukt);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.picLogo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutMini302Dlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "AboutMini302Dlg";
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfProdukt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfVersion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfLizenz.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfSerienNummer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfMandanten.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox picLogo;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit dfProdukt;
        private DevExpress.XtraEditors.TextEdit dfVersion;
        private DevExpress.XtraEditors.TextEdit dfLizenz;
        private DevExpress.XtraEditors.TextEdit dfSerienNummer;
        private DevExpress.XtraEditors.TextEdit dfMandanten;
        private DevExpress.XtraEditors.SimpleButton pbClose;
    }
}
