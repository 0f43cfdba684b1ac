namespace Pin.Mini302.UI_Dialogs.EinrichtungsAssistent
{
    partial class EinrichtungKostentraeger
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
            this.pbWeiter = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl1.Location = new System.Drawing.Point(12, 57);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(472, 160);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Für die Abrechnung benötigt das Programm die Kostenträgerdateien der Krankenkass" +
    "en mit den Anschriften und Datenannahmestellen.\r\n\r\nIm nächsten Schritt werden die " +
    "aktuellen Kostenträgerdateien aus dem Internet heruntergeladen und eingelesen. I" +
    "st keine Verbindung möglich, können Sie die Dateien aus einem Verzeichnis einles" +
    "en.\r\n\r\nDas Einlesen kann einige Minuten dauern.";
            // 
            // pbWeiter
            // 
            this.pbWeiter.Location = new System.Drawing.Point(409, 237);
            this.pbWeiter.Name = "pbWeiter";
            this.pbWeiter.Size = new System.Drawing.Size(75, 23);
            this.pbWeiter.TabIndex = 1;
            this.pbWeiter.Text = "Weiter";
            // 
            // EinrichtungKostentraeger
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(496, 272);
            this.Controls.Add(this.pbWeiter);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EinrichtungKostentraeger";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "EinrichtungKostentraeger";
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton pbWeiter;
    }
}
