namespace Pin.Mini302.UI_Dialogs
{
    partial class DisplayDemoLimitations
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
            this.dfEinschraenkungen = new DevExpress.XtraEditors.MemoEdit();
            this.lblVorgaenge = new DevExpress.XtraEditors.LabelControl();
            this.progressVorgaenge = new System.Windows.Forms.ProgressBar();
            this.pbClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.dfEinschraenkungen.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // dfEinschraenkungen
            // 
            this.dfEinschraenkungen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dfEinschraenkungen.Location = new System.Drawing.Point(12, 63);
            this.dfEinschraenkungen.Name = "dfEinschraenkungen";
            this.dfEinschraenkungen.Properties.ReadOnly = true;
            this.dfEinschraenkungen.Size = new System.Drawing.Size(446, 150);
            this.dfEinschraenkungen.TabIndex = 1;
            this.dfEinschraenkungen.TabStop = false;
            // 
            // lblVorgaenge
            // 
            this.lblVorgaenge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblVorgaenge.Location = new System.Drawing.Point(12, 222);
            this.lblVorgaenge.Name = "lblVorgaenge";
            this.lblVorgaenge.Size = new System.Drawing.Size(300, 13);
            this.lblVorgaenge.TabIndex = 2;
            this.lblVorgaenge.Text = "Bisher angelegt";
            // 
            // progressVorgaenge
            // 
            this.progressVorgaenge.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressVorgaenge.Location = new System.Drawing.Point(12, 241);
            this.progressVorgaenge.Name = "progressVorgaenge";
            this.progressVorgaenge.Size = new System.Drawing.Size(446, 18);
            this.progressVorgaenge.TabIndex = 3;
            // 
            // pbClose
            // 
            this.pbClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pbClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.pbClose.Location = new System.Drawing.Point(383, 271);
            this.pbClose.Name = "pbClose";
            this.pbClose.Size = new System.Drawing.Size(75, 23);
            this.pbClose.TabIndex = 0;
            this.pbClose.Text = "Schliessen";
            // 
            // DisplayDemoLimitations
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(470, 306);
            this.Controls.Add(this.pbClose);
            this.Controls.Add(this.progressVorgaenge);
            this.Controls.Add(this.lblVorgaenge);
            this.Controls.Add(this.dfEinschraenkungen);
            this.Name = "DisplayDemoLimitations";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DisplayDemoLimitations";
            ((System.ComponentModel.ISupportInitialize)(this.dfEinschraenkungen.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.MemoEdit dfEinschraenkungen;
        private DevExpress.XtraEditors.LabelControl lblVorgaenge;
        private System.Windows.Forms.ProgressBar progressVorgaenge;
        private DevExpress.XtraEditors.SimpleButton pbClose;
    }
}
