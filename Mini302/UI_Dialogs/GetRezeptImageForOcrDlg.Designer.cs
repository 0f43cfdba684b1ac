namespace Pin.Mini302.UI_Dialogs
{
    partial class GetRezeptImageForOcrDlg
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
            this.lbInfo = new DevExpress.XtraEditors.LabelControl();
            this.pbScannen = new DevExpress.XtraEditors.SimpleButton();
            this.pbDatei = new DevExpress.XtraEditors.SimpleButton();
            this.pbZwischenablage = new DevExpress.XtraEditors.SimpleButton();
            this.pbBild = new System.Windows.Forms.PictureBox();
            this.lbDatei = new DevExpress.XtraEditors.LabelControl();
            this.pbOk = new DevExpress.XtraEditors.SimpleButton();
            this.pbCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pbBild)).BeginInit();
            this.SuspendLayout();
            // 
            // lbInfo
            // 
            this.lbInfo.Location = new System.Drawing.Point(12, 62);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new System.Drawing.Size(500, 13);
            this.lbInfo.TabIndex = 0;
            this.lbInfo.Text = "Holen Sie das Bild des Rezepts vom Scanner, aus einer Datei oder aus der Zwischenablage.";
            // 
            // pbScannen
            // 
            this.pbScannen.Location = new System.Drawing.Point(12, 84);
            this.pbScannen.Name = "pbScannen";
            this.pbScannen.Size = new System.Drawing.Size(140, 23);
            this.pbScannen.TabIndex = 1;
            this.pbScannen.Text = "Scannen";
            this.pbScannen.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left));
            // 
            // pbDatei
            // 
            this.pbDatei.Location = new System.Drawing.Point(158, 84);
            this.pbDatei.Name = "pbDatei";
            this.pbDatei.Size = new System.Drawing.Size(140, 23);
            this.pbDatei.TabIndex = 2;
            this.pbDatei.Text = "Datei öffnen...";
            this.pbDatei.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left));
            // 
            // pbZwischenablage
            // 
            this.pbZwischenablage.Location = new System.Drawing.Point(304, 84);
            this.pbZwischenablage.Name = "pbZwischenablage";
            this.pbZwischenablage.Size = new System.Drawing.Size(140, 23);
            this.pbZwischenablage.TabIndex = 3;
            this.pbZwischenablage.Text = "Aus Zwischenablage";
            this.pbZwischenablage.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left));
            // 
            // pbBild
            // 
            this.pbBild.Location = new System.Drawing.Point(12, 116);
            this.pbBild.Name = "pbBild";
            this.pbBild.Size = new System.Drawing.Size(510, 330);
            this.pbBild.TabIndex = 4;
            this.pbBild.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.pbBild.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbBild.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // lbDatei
            // 
            this.lbDatei.Location = new System.Drawing.Point(12, 456);
            this.lbDatei.Name = "lbDatei";
            this.lbDatei.Size = new System.Drawing.Size(340, 13);
            this.lbDatei.TabIndex = 5;
            this.lbDatei.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            // 
            // pbOk
            // 
            this.pbOk.Location = new System.Drawing.Point(366, 452);
            this.pbOk.Name = "pbOk";
            this.pbOk.Size = new System.Drawing.Size(75, 23);
            this.pbOk.TabIndex = 6;
            this.pbOk.Text = "Ok";
            this.pbOk.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            // 
            // pbCancel
            // 
            this.pbCancel.Location = new System.Drawing.Point(447, 452);
            this.pbCancel.Name = "pbCancel";
            this.pbCancel.Size = new System.Drawing.Size(75, 23);
            this.pbCancel.TabIndex = 7;
            this.pbCancel.Text = "Abbrechen";
            this.pbCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            // 
            // GetRezeptImageForOcrDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(534, 487);
            this.Controls.Add(this.pbCancel);
            this.Controls.Add(this.pbOk);
            this.Controls.Add(this.lbDatei);
            this.Controls.Add(this.pbBild);
            this.Controls.Add(this.pbZwischenablage);
            this.Controls.Add(this.pbDatei);
            this.Controls.Add(this.pbScannen);
            this.Controls.Add(this.lbInfo);
            this.Name = "GetRezeptImageForOcrDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Rezept-Image für die Texterkennung";
            ((System.ComponentModel.ISupportInitialize)(this.pbBild)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl lbInfo;
        private DevExpress.XtraEditors.SimpleButton pbScannen;
        private DevExpress.XtraEditors.SimpleButton pbDatei;
        private DevExpress.XtraEditors.SimpleButton pbZwischenablage;
        private System.Windows.Forms.PictureBox pbBild;
        private DevExpress.XtraEditors.LabelControl lbDatei;
        private DevExpress.XtraEditors.SimpleButton pbOk;
        private DevExpress.XtraEditors.SimpleButton pbCancel;
    }
}
