namespace Pin.Mini302.UI_Dialogs
{
    partial class BaseDismissableWarningDlg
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
            this.dfText = new DevExpress.XtraEditors.MemoEdit();
            this.cbNichtMehrAnzeigen = new DevExpress.XtraEditors.CheckEdit();
            this.pbOk = new DevExpress.XtraEditors.SimpleButton();
            this.pbCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.dfText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbNichtMehrAnzeigen.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // dfText
            // 
            this.dfText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dfText.Location = new System.Drawing.Point(12, 63);
            this.dfText.Name = "dfText";
            this.dfText.Properties.ReadOnly = true;
            this.dfText.Properties.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dfText.Size = new System.Drawing.Size(426, 184);
            this.dfText.TabIndex = 3;
            this.dfText.TabStop = false;
            // 
            // cbNichtMehrAnzeigen
            // 
            this.cbNichtMehrAnzeigen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbNichtMehrAnzeigen.Location = new System.Drawing.Point(10, 256);
            this.cbNichtMehrAnzeigen.Name = "cbNichtMehrAnzeigen";
            this.cbNichtMehrAnzeigen.Properties.Caption = "Diesen Hinweis nicht mehr anzeigen";
            this.cbNichtMehrAnzeigen.Size = new System.Drawing.Size(250, 19);
            this.cbNichtMehrAnzeigen.TabIndex = 2;
            // 
            // pbOk
            // 
            this.pbOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pbOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.pbOk.Location = new System.Drawing.Point(282, 254);
            this.pbOk.Name = "pbOk";
            this.pbOk.Size = new System.Drawing.Size(75, 23);
            this.pbOk.TabIndex = 0;
            this.pbOk.Text = "Ok";
            // 
            // pbCancel
            // 
            this.pbCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pbCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.pbCancel.Location = new System.Drawing.Point(363, 254);
            this.pbCancel.Name = "pbCancel";
            this.pbCancel.Size = new System.Drawing.Size(75, 23);
            this.pbCancel.TabIndex = 1;
            this.pbCancel.Text = "Abbrechen";
            // 
            // BaseDismissableWarningDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(450, 289);
            this.Controls.Add(this.pbCancel);
            this.Controls.Add(this.pbOk);
            this.Controls.Add(this.cbNichtMehrAnzeigen);
            this.Controls.Add(this.dfText);
            this.Name = "BaseDismissableWarningDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "BaseDismissableWarningDlg";
            ((System.ComponentModel.ISupportInitialize)(this.dfText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbNichtMehrAnzeigen.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.MemoEdit dfText;
        private DevExpress.XtraEditors.CheckEdit cbNichtMehrAnzeigen;
        private DevExpress.XtraEditors.SimpleButton pbOk;
        private DevExpress.XtraEditors.SimpleButton pbCancel;
    }
}
