namespace Pin.Mini302.UI_Forms
{
    partial class RechnungTextbausteinEditForm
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
            this.lbInfo = new DevExpress.XtraEditors.LabelControl();
            this.lbTb1 = new DevExpress.XtraEditors.LabelControl();
            this.dfTb1 = new DevExpress.XtraEditors.MemoEdit();
            this.lbTb2 = new DevExpress.XtraEditors.LabelControl();
            this.dfTb2 = new DevExpress.XtraEditors.MemoEdit();
            this.lbTb3 = new DevExpress.XtraEditors.LabelControl();
            this.dfTb3 = new DevExpress.XtraEditors.MemoEdit();
            this.lbTb4 = new DevExpress.XtraEditors.LabelControl();
            this.dfTb4 = new DevExpress.XtraEditors.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.dfTb1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfTb2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfTb3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfTb4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._panel)).BeginInit();
            this._panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _panel
            // 
            this._panel.Controls.Add(this.dfTb4);
            this._panel.Controls.Add(this.lbTb4);
            this._panel.Controls.Add(this.dfTb3);
            this._panel.Controls.Add(this.lbTb3);
            this._panel.Controls.Add(this.dfTb2);
            this._panel.Controls.Add(this.lbTb2);
            this._panel.Controls.Add(this.dfTb1);
            this._panel.Controls.Add(this.lbTb1);
            this._panel.Controls.Add(this.lbInfo);
            this._panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panel.Size = new System.Drawing.Size(600, 400);
            this._panel.TabIndex = 1;
            // 
            // lbInfo
            // 
            this.lbInfo.Location = new System.Drawing.Point(16, 68);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new System.Drawing.Size(560, 13);
            this.lbInfo.TabIndex = 0;
            this.lbInfo.Text = "Die Textbausteine werden in jede neue Privatrechnung übernommen und können dort geändert werden.";
            // 
            // lbTb1
            // 
            this.lbTb1.Location = new System.Drawing.Point(16, 92);
            this.lbTb1.Name = "lbTb1";
            this.lbTb1.Size = new System.Drawing.Size(400, 13);
            this.lbTb1.TabIndex = 1;
            this.lbTb1.Text = "Textbaustein 1 (Anrede, vor den Positionen)";
            // 
            // dfTb1
            // 
            this.dfTb1.Location = new System.Drawing.Point(16, 109);
            this.dfTb1.Name = "dfTb1";
            this.dfTb1.Size = new System.Drawing.Size(560, 50);
            this.dfTb1.TabIndex = 2;
            // 
            // lbTb2
            // 
            this.lbTb2.Location = new System.Drawing.Point(16, 166);
            this.lbTb2.Name = "lbTb2";
            this.lbTb2.Size = new System.Drawing.Size(400, 13);
            this.lbTb2.TabIndex = 3;
            this.lbTb2.Text = "Textbaustein 2 (nach den Positionen)";
            // 
            // dfTb2
            // 
            this.dfTb2.Location = new System.Drawing.Point(16, 183);
            this.dfTb2.Name = "dfTb2";
            this.dfTb2.Size = new System.Drawing.Size(560, 50);
            this.dfTb2.TabIndex = 4;
            // 
            // lbTb3
            // 
            this.lbTb3.Location = new System.Drawing.Point(16, 240);
            this.lbTb3.Name = "lbTb3";
            this.lbTb3.Size = new System.Drawing.Size(400, 13);
            this.lbTb3.TabIndex = 5;
            this.lbTb3.Text = "Textbaustein 3 (Zahlungsbedingungen)";
            // 
            // dfTb3
            // 
            this.dfTb3.Location = new System.Drawing.Point(16, 257);
            this.dfTb3.Name = "dfTb3";
            this.dfTb3.Size = new System.Drawing.Size(560, 50);
            this.dfTb3.TabIndex = 6;
            // 
            // lbTb4
            // 
            this.lbTb4.Location = new System.Drawing.Point(16, 314);
            this.lbTb4.Name = "lbTb4";
            this.lbTb4.Size = new System.Drawing.Size(400, 13);
            this.lbTb4.TabIndex = 7;
            this.lbTb4.Text = "Textbaustein 4 (Schlusstext)";
            // 
            // dfTb4
            // 
            this.dfTb4.Location = new System.Drawing.Point(16, 331);
            this.dfTb4.Name = "dfTb4";
            this.dfTb4.Size = new System.Drawing.Size(560, 50);
            this.dfTb4.TabIndex = 8;
            // 
            // RechnungTextbausteinEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._panel);
            this.Controls.Add(this._lbTitel);
            this.Name = "RechnungTextbausteinEditForm";
            this.Size = new System.Drawing.Size(600, 400);
            this.Controls.SetChildIndex(this._lbTitel, 0);
            this.Controls.SetChildIndex(this._panel, 0);
            ((System.ComponentModel.ISupportInitialize)(this._panel)).EndInit();
            this._panel.ResumeLayout(false);
            this._panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dfTb4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfTb3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfTb2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dfTb1.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl lbInfo;
        private DevExpress.XtraEditors.LabelControl lbTb1;
        private DevExpress.XtraEditors.MemoEdit dfTb1;
        private DevExpress.XtraEditors.LabelControl lbTb2;
        private DevExpress.XtraEditors.MemoEdit dfTb2;
        private DevExpress.XtraEditors.LabelControl lbTb3;
        private DevExpress.XtraEditors.MemoEdit dfTb3;
        private DevExpress.XtraEditors.LabelControl lbTb4;
        private DevExpress.XtraEditors.MemoEdit dfTb4;
    }
}
