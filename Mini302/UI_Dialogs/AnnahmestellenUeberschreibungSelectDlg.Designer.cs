namespace Pin.Mini302.UI_Dialogs
{
    partial class AnnahmestellenUeberschreibungSelectDlg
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
            this.pbClose = new DevExpress.XtraEditors.SimpleButton();
            this.panelSelect = new DevExpress.XtraEditors.PanelControl();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            ((System.ComponentModel.ISupportInitialize)(this.panelSelect)).BeginInit();
            this.SuspendLayout();
            // 
            // pbClose
            // 
            this.pbClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pbClose.Location = new System.Drawing.Point(527, 361);
            this.pbClose.Name = "pbClose";
            this.pbClose.Size = new System.Drawing.Size(75, 23);
            this.pbClose.TabIndex = 0;
            this.pbClose.Text = "Schliessen";
            // 
            // panelSelect
            // 
            this.panelSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSelect.Location = new System.Drawing.Point(1, 91);
            this.panelSelect.Name = "panelSelect";
            this.panelSelect.Size = new System.Drawing.Size(610, 264);
            this.panelSelect.TabIndex = 1;
            // 
            // toolStrip
            // 
            this.toolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip.Location = new System.Drawing.Point(3, 63);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(43, 25);
            this.toolStrip.TabIndex = 2;
            this.toolStrip.Text = "toolStrip1";
            // 
            // AnnahmestellenUeberschreibungSelectDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(614, 396);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.panelSelect);
            this.Controls.Add(this.pbClose);
            this.Name = "AnnahmestellenUeberschreibungSelectDlg";
            this.Text = "AnnahmestellenUeberschreibungSelectDlg";
            ((System.ComponentModel.ISupportInitialize)(this.panelSelect)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.SimpleButton pbClose;
        private DevExpress.XtraEditors.PanelControl panelSelect;
        private System.Windows.Forms.ToolStrip toolStrip;
    }
}
