namespace Pin.Mini302.UI_Dialogs.EinrichtungsAssistent
{
    partial class EinrichtungSerialMini302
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
            this.pbCancel = new DevExpress.XtraEditors.SimpleButton();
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
            this.labelControl1.Text = "Für Mini302 benötigen Sie einen Produktschlüssel. Sie finden ihn auf Ihrer Lizen" +
    "zurkunde oder in der Mail, mit der Sie Mini302 bestellt haben.\r\n\r\nIm nächsten Schr" +
    "itt geben Sie den Produktschlüssel ein. Mini302 ruft damit Ihre Lizenz- und Wart" +
    "ungsinformationen vom Lizenzserver ab; dafür wird eine Verbindung zum Internet b" +
    "enötigt.\r\n\r\nOhne Produktschlüssel verwenden Sie Mini302 als freie Version.";
            // 
            // pbWeiter
            // 
            this.pbWeiter.Location = new System.Drawing.Point(328, 237);
            this.pbWeiter.Name = "pbWeiter";
            this.pbWeiter.Size = new System.Drawing.Size(75, 23);
            this.pbWeiter.TabIndex = 1;
            this.pbWeiter.Text = "Weiter";
            // 
            // pbCancel
            // 
            this.pbCancel.Location = new System.Drawing.Point(409, 237);
            this.pbCancel.Name = "pbCancel";
            this.pbCancel.Size = new System.Drawing.Size(75, 23);
            this.pbCancel.TabIndex = 2;
            this.pbCancel.Text = "Abbrechen";
            // 
            // EinrichtungSerialMini302
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(496, 272);
            this.Controls.Add(this.pbCancel);
            this.Controls.Add(this.pbWeiter);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EinrichtungSerialMini302";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "EinrichtungSerialMini302";
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton pbWeiter;
        private DevExpress.XtraEditors.SimpleButton pbCancel;
    }
}
